/*
 * Builds and draws the scrolling world map with its kingdoms, travelling caravan and screen-fixed
 * overlays. The constructor creates shared renderers and factories and one renderable per visible
 * kingdom. It also builds the caravan, the scrolling overlay, the landscape and a caravan
 * inventory overlay, then scrolls so the caravan sits near screen point (500, 400). Each frame
 * runs two sprite-batch passes. The world pass uses the transformation provider's current matrix,
 * so it scrolls, while the overlay pass uses a zero translation, so overlays stay put. Each pass
 * gets its own frame context, whose post-render actions run before that pass's End.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.Actions;
using BRITEVEX.GOTK.GUI.UI.Bounding;
using BRITEVEX.GOTK.GUI.UI.Rendering;
using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;
using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodGold;
using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Inventory;
using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.World;
using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.World.Overlay;
using BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs;
using BRITEVEX.GOTK.GUI.UI.Rendering.Goods;
using BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms;
using BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.World;
using BRITEVEX.GOTK.GUI.UI.Rendering.Landscapes;
using BRITEVEX.GOTK.GUI.UI.Rendering.Quantities;
using BRITEVEX.GOTK.GUI.UI.Rendering.Scrolling;
using BRITEVEX.GOTK.GUI.UI.Rendering.Shim;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using BRITEVEX.GOTK.GUI.UI.Transformation;
using BRITEVEX.GOTK.GUI.Utilities;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.GUI.Views
{
    internal sealed class WorldView : IView
    {
        /// <summary>
        /// All kingdom renderables chained into one, drawn in the world pass.
        /// </summary>
        private readonly IRenderable m_renderableKingdoms;
        private readonly IRenderable m_caravanRenderable;
        private readonly IRenderable m_scrollingOverlay;
        private readonly IRenderable m_landscape;
        private readonly IRenderable m_caravanInventoryOverlay;
        /// <summary>
        /// Drawn in place of the scrolling overlay whenever the view is disabled.
        /// </summary>
        private readonly IRenderable m_shim;
        /// <summary>
        /// Shared state. The scrolling overlay receives it and CentreOnCaravan scrolls it, while
        /// RenderWorld reads its matrix each frame.
        /// </summary>
        private readonly ITransformationProvider m_transformationProvider;
        private readonly IGOTKSpriteBatch m_spriteBatch;
        private readonly IFrameContextFactory m_frameContextFactory;

        internal WorldView(Rectangle world, IEnumerable<IVisibleKingdom> kingdoms, ContentManager content, IGOTKSpriteBatch spriteBatch,
            AllTextures textures, IBoundingBoxProvider boundingBoxProvider, IMouseStateProvider mouseStateProvider, IFreeRangeCaravan caravan,
            ITransformationProvider transformationProvider, IFrameContextFactory frameContextFactory, IActionFactory actionFactory, ISoundPlayer soundPlayer) 
        {
            m_transformationProvider = transformationProvider;
            m_spriteBatch = spriteBatch;
            m_frameContextFactory = frameContextFactory;
            
            m_shim = ShimFactory.Create(textures, m_spriteBatch);

            LayoutRenderer layoutRenderer = new LayoutRenderer(m_spriteBatch, textures);
            CrestRenderer crestRenderer = new CrestRenderer(m_spriteBatch, textures);
            ScrollRenderer scrollRenderer = new ScrollRenderer(m_spriteBatch, textures);
            ScrollingOverlayRenderer overlayRenderer = new ScrollingOverlayRenderer(m_spriteBatch, textures);
            PathRenderer pathRenderer = new PathRenderer(m_spriteBatch, textures);
            DialogRenderer dialogRenderer = new DialogRenderer(m_spriteBatch, textures);
            QuantityRenderer quantityRenderer = new QuantityRenderer(m_spriteBatch, textures);
            // The food-cost renderer draws its numbers through the quantity renderer created just
            // above.
            FoodCostToTravelRenderer foodCostRenderer = new FoodCostToTravelRenderer(m_spriteBatch, textures, quantityRenderer);
            GoodRenderer goodRenderer = new GoodRenderer(spriteBatch, textures);

            IButtonFactory buttonFactory = new ButtonFactory(m_spriteBatch, textures, mouseStateProvider, soundPlayer);
            // One dialog factory serves the kingdoms, the goods and food/gold factories, and the
            // inventory overlay.
            IDialogFactory dialogFactory = new DialogFactory(mouseStateProvider, buttonFactory, dialogRenderer);

            List<IRenderable> kingdomRenderables = new List<IRenderable>();
            // Creates one renderable per kingdom in the sequence's order, all sharing the same
            // renderers, factories and caravan.
            foreach (IVisibleKingdom kingdom in kingdoms)
            {
                IRenderable kingdomRenderable = WorldKingdomFactory.Create(boundingBoxProvider, kingdom, layoutRenderer, crestRenderer, scrollRenderer, mouseStateProvider, caravan, pathRenderer, dialogFactory, foodCostRenderer, actionFactory, goodRenderer);
                kingdomRenderables.Add(kingdomRenderable);
            }
            m_renderableKingdoms = new ChainedRenderable(kingdomRenderables);

            // The click action is created once; the lambda below performs that same action on
            // every caravan click.
            IAction onCaravanClicked = actionFactory.CreateWorldCaravanClicked();
            // The map caravan gets its own TravellingCaravanRenderer. A separate instance is
            // created later for the inventory panel.
            m_caravanRenderable = new WorldCaravan(caravan, 
                                                   new TravellingCaravanRenderer(m_spriteBatch, textures), 
                                                   boundingBoxProvider, 
                                                   mouseStateProvider,
                                                   () => onCaravanClicked.Perform());

            // Receives the transformation provider, so it works with the same scroll state the
            // world pass reads.
            m_scrollingOverlay = new ScrollingOverlay(overlayRenderer, mouseStateProvider, m_transformationProvider);

            // Centre on the caravan as it travels
            CentreOnCaravan(caravan);

            LandscapeRenderer landscapeRenderer = new LandscapeRenderer(spriteBatch, textures);
            // The landscape covers the whole world rectangle passed to the constructor.
            m_landscape = new Landscape(landscapeRenderer, world);

            // Set up everything that we need for expanding & seeing what's in the caravan into a panel
            TextRectangleRenderer textRectangleRenderer = new TextRectangleRenderer(m_spriteBatch, textures);
            TravellingCaravanRenderer caravanItemRenderer = new TravellingCaravanRenderer(m_spriteBatch, textures);
            InventoryLabelRenderer inventoryLabelRenderer = new InventoryLabelRenderer(m_spriteBatch, textures);
            FoodGoldRenderer foodGoldRenderer = new FoodGoldRenderer(m_spriteBatch, textures);
            IGoodFactory goodFactory = new GoodFactory(textRectangleRenderer, goodRenderer, mouseStateProvider, dialogFactory);
            IInventoryFactory inventoryFactory = new InventoryFactory(goodFactory, inventoryLabelRenderer, caravanItemRenderer);
            IFoodGoldFactory foodGoldFactory = new FoodGoldFactory(foodGoldRenderer, dialogFactory, mouseStateProvider, textRectangleRenderer);
            // Combines the dialog, inventory and food/gold factories with the caravan and kingdoms
            // into one screen-fixed overlay.
            m_caravanInventoryOverlay = OverlayFactory.Create(dialogFactory, inventoryFactory, caravan, foodGoldFactory, textRectangleRenderer, kingdoms);
        }

        void IView.Render(bool suppressInput, bool isDisabled)
        {
            // The world is drawn first, in its own batch, so the overlay batch that follows draws
            // on top of it.
            RenderWorld(suppressInput);
            RenderOverlays(suppressInput, isDisabled);
        }

        private void RenderWorld(bool suppressInput)
        {
            // Read fresh every frame, so scrolling done in an earlier frame moves the world in
            // this one.
            Matrix transformation = m_transformationProvider.Transformation;

            IFullFrameContext frameContext = m_frameContextFactory.Create();
            m_spriteBatch.Begin(transformation);
            // Order sets layering: landscape at the bottom, then kingdoms, then the caravan on
            // top.
            m_landscape.Render(transformation, suppressInput, frameContext);
            m_renderableKingdoms.Render(transformation, suppressInput, frameContext);
            m_caravanRenderable.Render(transformation, suppressInput, frameContext);
            frameContext.PerformPostRenderActions();
            m_spriteBatch.End();
        }

        private void RenderOverlays(bool suppressInput, bool isDisabled)
        {
            Matrix transformation = MatrixUtilities.ZeroTranslation;

            IFullFrameContext frameContext = m_frameContextFactory.Create();
            m_spriteBatch.Begin(transformation);
            m_caravanInventoryOverlay.Render(transformation, suppressInput, frameContext);

            // The inventory overlay is drawn in both cases, before the shim. When disabled, the
            // shim replaces the scrolling overlay and is drawn over the inventory overlay.
            if (isDisabled)
            {
                m_shim.Render(transformation, suppressInput, frameContext);
            }
            else
            {
                m_scrollingOverlay.Render(transformation, suppressInput, frameContext);
            }

            frameContext.PerformPostRenderActions();
            m_spriteBatch.End();
        }

        private void CentreOnCaravan(IFreeRangeCaravan caravan)
        {
            // Scrolls by the gap between the target point (500, 400) and the caravan's location. A
            // caravan at (1200, 900) gives ScrollBy(-700, -500, true).
            int x = 500;
            int y = 400;

            m_transformationProvider.ScrollBy(x - caravan.TravellingLocation.X,
                                              y - caravan.TravellingLocation.Y, true);
        }
    }
}
