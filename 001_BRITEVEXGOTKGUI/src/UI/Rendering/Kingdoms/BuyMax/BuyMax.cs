/*
 * Provides a Buy Max button for one commodity. CanBuyAtLeastOne serves as the button's condition:
 * it checks that the caravan has gold for one unit and that at least one unit is available. The
 * button's action buys as many units as both gold and supply allow.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.BuyMax
{
	internal sealed class BuyMax : IRenderable
	{
		private readonly IInventoryItem m_inventory;
		private readonly ICommodity m_commodity;
		private readonly ICaravan m_caravan;
		private readonly Rectangle m_position;
		private readonly IRenderable m_button;

		internal BuyMax(IInventoryItem inventory, ICommodity commodity, ICaravan caravan, Rectangle position, IButtonFactory buttonFactory)
		{
			m_inventory = inventory;
			m_commodity = commodity;
			m_caravan = caravan;
			m_position = position;
			m_button = buttonFactory.Create(position, "Buy Max", BuyMaximum, ButtonStyle.Buy, CanBuyAtLeastOne, ButtonSound.Default);
		}

		void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
		{
			m_button.Render(transformation, suppressInput, frameContext);
		}

		private bool CanBuyAtLeastOne()
		{
			int costPerUnit = m_commodity.CalculatePriceForQuantity(1);
			bool enoughGold = costPerUnit <= m_caravan.FoodGoldStore.Gold;
			if (!enoughGold)
			{
				return false;
			}

			int quantityAvailable = m_commodity.Quantity.CurrentValue;
			bool enoughAvailable = quantityAvailable >= 1;
			return enoughAvailable;
		}

		private void BuyMaximum()
		{
			int numberToBuy = 0;

			// The price is requested for the whole quantity rather than multiplied per unit, so
			// any quantity-dependent pricing applies.
			Func<int, bool> canAfford = x => m_caravan.FoodGoldStore.Gold >= m_commodity.CalculatePriceForQuantity(x);
			Func<int, bool> enoughAvailable = x => m_commodity.Quantity.CurrentValue >= x;
			// Counts upward one unit at a time until the next unit is unaffordable or unavailable.
			// For example, with 10 gold, 3 gold for each unit and 5 available, the count stops at
			// 3.
			while (canAfford(numberToBuy + 1) && enoughAvailable(numberToBuy + 1))
			{
				numberToBuy++;
			}

			// When not even one unit qualifies, no trade is made.
			if (numberToBuy > 0)
			{
				m_caravan.Trading.Buy(m_commodity, numberToBuy);
			}
		}
	}
}
