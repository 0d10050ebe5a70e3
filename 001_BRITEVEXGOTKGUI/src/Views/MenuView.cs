/*
 * Builds the main menu screen once and redraws it every frame. The constructor assembles a tiled
 * tree background, three centred menu items, and two drop-shadow title lines into one chained
 * renderable. Render wraps each frame in a sprite-batch Begin/End. It runs the chain with a fresh
 * frame context, then performs that context's deferred actions before End so they draw on top.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;
using BRITEVEX.GOTK.GUI.Configuration;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.Orientations;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using BRITEVEX.GOTK.GUI.UI.Rendering;
using BRITEVEX.GOTK.GUI.UI.Rendering.Menus;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using BRITEVEX.GOTK.GUI.Utilities;

namespace BRITEVEX.GOTK.GUI.Views
{
    internal sealed class MenuView : IView
    {
        private readonly IRenderable m_rootContainer;
        private readonly IGOTKSpriteBatch m_spriteBatch;
        private readonly IFrameContextFactory m_frameContextFactory;

        internal MenuView(
            ContentManager content,
            IGOTKSpriteBatch spriteBatch,
            AllTextures textures,
            IMouseStateProvider mouseStateProvider,
            IFrameContextFactory frameContextFactory,
            Action startAction,
            Action creditsAction,
            Action exitAction,
            ISoundPlayer soundPlayer)
        {
            m_spriteBatch = spriteBatch;
            m_frameContextFactory = frameContextFactory;

            var textRenderer = new TextRectangleRenderer(spriteBatch, textures);
            IMenuItemFactory menuItemFactory = new MenuItemFactory(mouseStateProvider, textRenderer, soundPlayer);
            int menuItemWidth = 400;
            // Each item is 400×50 and centred horizontally, with the given value as its top. The
            // three items sit 100 pixels apart, at 270, 370 and 470.
            var toRectangle = new Func<int, Rectangle>(l => new Rectangle((Screen.WINDOW_WIDTH - menuItemWidth) / 2, l, menuItemWidth, 50));
            var start = menuItemFactory.Create(toRectangle(270), "Start Game", startAction);
            var credits = menuItemFactory.Create(toRectangle(370), "Credits", creditsAction);
            var exit = menuItemFactory.Create(toRectangle(470), "Exit", exitAction);
            // The title is centred in the 50-pixel band starting at y=50, in the large menu font.
            Action titleAction = () =>
            {
                TextRenderingUtilities.RenderDropShadowText(textures.Fonts.Menu, spriteBatch, Color.White, new Rectangle(0,50,Screen.WINDOW_WIDTH,50), "Gold of the Kingdoms");
            };
            var title = new DelegateRendererRenderable(titleAction);
            // A second, smaller line is centred in the band just below the title.
            Action nameAction = () =>
            {
                TextRenderingUtilities.RenderDropShadowText(textures.Fonts.Quantity, spriteBatch, Color.White, new Rectangle(0,100,Screen.WINDOW_WIDTH,50), "Written by Alex Carver, 2014");
            };
            var name = new DelegateRendererRenderable(nameAction);

            // Tree textures are picked once, so the background looks the same every frame instead
            // of flickering.
            var trees = new int[2000];
            for (int i = 0; i < trees.Length; i++)
            {
                trees[i] = GOTKRandom.Instance.Next(textures.Landscapes.Trees.Length);
            }

            Action backgroundAction = () =>
                {
                    // The counter restarts every frame, so the tiles take the same trees in the
                    // same order. DrawTiled must ask for no more than 2000 tiles, or the index
                    // runs past the array.
                    int current = -1;
                    Func<Texture2D> nextTree = () =>
                    {
                        current++;
                        return textures.Landscapes.Trees[trees[current]];
                    };
                    spriteBatch.DrawTiled(nextTree, Screen.Bounds, Color.White, new Vector2(20f, 20f));
                };

            var background = new DelegateRendererRenderable(backgroundAction);

            // Items render in array order: the background first, then the menu items, then the
            // title lines on top.
            m_rootContainer = new ChainedRenderable(new IRenderable[] { background, start, credits, exit, title, name });
        }

        void IView.Render(bool suppressInput, bool isDisabled)
        {
            var transformation = MatrixUtilities.ZeroTranslation;
            // A new frame context each frame keeps deferred actions from one frame out of the
            // next.
            var frameContext = m_frameContextFactory.Create();
            m_spriteBatch.Begin(transformation);
            m_rootContainer.Render(transformation, suppressInput, frameContext);
            frameContext.PerformPostRenderActions();
            m_spriteBatch.End();
        }
    }
}
