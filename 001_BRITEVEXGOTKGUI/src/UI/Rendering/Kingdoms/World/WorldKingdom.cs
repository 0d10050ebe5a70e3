/*
 * Handles a kingdom shown on the world map. While the cursor is over it, it draws a bounding box
 * and queues a dialog listing the kingdom's traded goods. If the caravan has a reachable route to
 * the kingdom, it also queues the travel path. A finished click inside the kingdom runs the click
 * action. Both the path and the dialog are queued on the frame context as post-render actions and
 * are not drawn immediately.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using BRITEVEX.GOTK.Core.Caravans.Routes;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;
using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms;
using BRITEVEX.GOTK.GUI.CoreExtensions.Utilities;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.UI.Bounding;
using BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs;
using BRITEVEX.GOTK.GUI.UI.Rendering.Goods;
using BRITEVEX.GOTK.GUI.UI.Rendering.Goods.GoodsSet;
using System.Linq;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.World
{
	internal sealed partial class WorldKingdom : IRenderable
	{
		readonly IBoundingBoxProvider m_boundingBoxProvider;
		readonly IVisibleKingdom m_kingdom;
		readonly LayoutRenderer m_layoutRenderer;
		readonly CrestRenderer m_crestRenderer;
		readonly ScrollRenderer m_scrollRenderer;

		readonly Rectangle m_position;
		readonly IMouseStateProvider m_mouseStateProvider;
		readonly Action m_onClick;

		readonly IFreeRangeCaravan m_caravan;

		readonly PathRenderer m_pathRenderer;

		readonly IDialogFactory m_dialogFactory;

		readonly FoodCostToTravelRenderer m_foodCostToTravelRenderer;

		readonly IGoodFactory m_goodFactory;

		internal WorldKingdom(IBoundingBoxProvider boundingBoxProvider, IVisibleKingdom kingdom, LayoutRenderer layoutRenderer, CrestRenderer crestRenderer, ScrollRenderer scrollRenderer, Rectangle position, IMouseStateProvider mouseStateProvider, Action onClick, IFreeRangeCaravan caravan, PathRenderer pathRenderer, IDialogFactory dialogFactory, FoodCostToTravelRenderer foodCostToTravelRenderer, IGoodFactory goodFactory)
		{
			m_boundingBoxProvider = boundingBoxProvider;
			m_kingdom = kingdom;
			m_layoutRenderer = layoutRenderer;
			m_crestRenderer = crestRenderer;
			m_position = position;
			m_mouseStateProvider = mouseStateProvider;
			m_onClick = onClick;
			
			m_scrollRenderer = scrollRenderer;
			
			m_caravan = caravan;

			m_pathRenderer = pathRenderer;
			
			m_dialogFactory = dialogFactory;
			
			m_foodCostToTravelRenderer = foodCostToTravelRenderer;

			m_goodFactory = goodFactory;
		}

		private void ShowPath(IFrameContext frameContext)
		{
			// The path runs from the caravan's travelling location offset by (93, 27) to the
			// kingdom's location; for example, a caravan at (100, 200) starts it at (193, 227).
			// Location and frame count are read when the queued action runs.
			frameContext.AddPostRenderAction(() => m_pathRenderer.Render(new Vector2(m_caravan.TravellingLocation.X + 93, m_caravan.TravellingLocation.Y + 27), new Vector2((float)m_kingdom.Location.X, (float)m_kingdom.Location.Y), frameContext.FrameCount), true);
		}

		/// <summary>
		/// showPath is passed in, not called directly; it runs only while the kingdom is hovered
		/// and reachable.
		/// </summary>
		private void HandleInput(Matrix transformation, Action showPath, IFrameContext frameContext)
		{
			MouseState mouseState;
			if (m_mouseStateProvider.TryGetState(out mouseState))
			{
				if (mouseState.IsInside(m_position, transformation))
				{
					m_boundingBoxProvider.Draw(m_position, transformation);
					// Each frame in which the cursor hovers the kingdom advances the shared random
					// generator's step value.
					GOTKRandom.Instance.IncrementStepValue();

					// Width is 4 plus 28 per traded commodity, so 3 commodities give 88 px; the
					// dialog is 30 px tall and sits 8 px below the kingdom.
					Rectangle tradedDialogPosition = new Rectangle(m_position.Left, m_position.Bottom + 8, 4 + 28 * m_kingdom.TradedCommodities.Count(), 30);
					IRenderable tradedDialog = m_dialogFactory.Create(DialogStyle.StandardThinBorder, tradedDialogPosition);

					int border = 3;
					// Goods are inset 3 px on each side, so an 88×30 dialog holds an 82×24 goods
					// area.
					Rectangle goodsPosition = new Rectangle(tradedDialogPosition.Left + border,tradedDialogPosition.Top + border, tradedDialogPosition.Width - 2 * border, tradedDialogPosition.Height - 2 * border);
					// Null entries from the reordering are dropped, and every quantity is passed
					// as 0.
					IRenderable tradedCommodities = GoodsSetFactory.Create(m_goodFactory, goodsPosition, CoreExtensions.Utilities.Utilities.RearrangeKingdomCommoditiesToMatchCaravan(m_caravan, m_kingdom).Where(x => x != null), x => x.Good, x => 0);

					frameContext.AddPostRenderAction(() =>
					                                              {
						                                              // The dialog renders before the goods, so the goods
						                                              // are drawn after their backing; neither suppresses
						                                              // input.
						                                              tradedDialog.Render(transformation, false, frameContext);
																	  tradedCommodities.Render(transformation, false, frameContext);
					                                              }, false);

					IEnumerable<IRoute> reachable = m_caravan.Travelling.GetReachableRoutes();
					if (reachable.Any(x => x.Destination.Equals(m_kingdom)))
					{
						showPath();
					}
				}

				// Click detection runs whenever a mouse state is available, whether or not the
				// hover branch ran.
				if (m_mouseStateProvider.HasFinishedClickingInside(m_position, transformation, true))
				{
					m_onClick();
				}
			}
		}
	}
}
