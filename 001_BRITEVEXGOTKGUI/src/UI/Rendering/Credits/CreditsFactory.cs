/*
 * Builds the credits screen as one chained renderable made of four text columns and a picture.
 * Each Create helper turns its entry list into positioned text renderables plus a heading and
 * wraps them in a ChainedRenderable. The rectangles are fixed when the factory runs, while the
 * delegates draw through the shared sprite batch and fonts each time the chain renders. Music
 * occupies a column at x 20. Graphics, Sounds and Third Party Tools share a column at x 400,
 * stacked at fixed y offsets.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using BRITEVEX.GOTK.GUI.Configuration;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Credits
{
    internal static class CreditsFactory
    {
        internal static IRenderable Create(
            ILimitedSpriteBatch spriteBatch,
            AllTextures textures)
        {
            var music = CreateMusic(spriteBatch, textures);
            var graphics = CreateGraphics(spriteBatch, textures);
            var sounds = CreateSounds(spriteBatch, textures);
            var bear = CreateBear(spriteBatch, textures);
            var thirdParty = CreateThirdParty(spriteBatch, textures);

            // Chain order differs from construction order: the third-party column is placed before
            // the bear picture.
            return new ChainedRenderable(music, graphics, sounds, thirdParty, bear);
        }

        private static IRenderable CreateBear(
            ILimitedSpriteBatch spriteBatch,
            AllTextures textures)
        {
            var th = 120;
            // A 120-pixel square placed 20 pixels in from the right edge and 50 up from the bottom
            // of the window.
            var bearPosition = new Rectangle(Screen.WINDOW_WIDTH - th - 20, Screen.WINDOW_HEIGHT - th - 50, th, th);
            var bearRenderable = new DelegateRendererRenderable(() => spriteBatch.Draw(
                textures.Landscapes.Bear,
                bearPosition,
                Color.White));

            var th2 = 60;
            // The 60-pixel building is centred under the picture and nudged 5 pixels left. Its top
            // is 35 pixels above the picture's bottom, so it overlaps the picture's lower part and
            // extends 25 pixels below it.
            var housePosition = new Rectangle(
                bearPosition.Left + (bearPosition.Width / 2) - (th2 / 2) - 5,
                bearPosition.Bottom - 35,
                th2,
                th2);
            var houseRenderable = new DelegateRendererRenderable(() => spriteBatch.Draw(
                textures.Kingdoms.Buildings[2],
                housePosition,
                Color.White));

            return new ChainedRenderable(bearRenderable, houseRenderable);
        }

        private static IRenderable CreateMusic(
            ILimitedSpriteBatch spriteBatch,
            AllTextures textures)
        {
            var th = 50;
            var width = 900;
            var font = textures.Fonts.Credits;

            var renderables = new List<IRenderable>();
            for (var i = 0; i < Entries.Music.Length; i++)
            {
                // Rows are 50 tall with a 10-pixel gap, so entry i starts at 50 + 60i: the third
                // entry (i = 2) sits at y 170, under the heading at y 20.
                var position = new Rectangle(20, 50 + ((th + 10) * i), width, th);
                // position and breakLines are declared inside the loop body, so each lambda
                // captures its own copy. Declaring them outside the loop would make every entry
                // draw the last entry's values.
                var breakLines = Entries.Music[i];
                var entryRenderable = new DelegateRendererRenderable(() => TextRenderingUtilities.RenderPlainText(
                    font,
                    spriteBatch,
                    Color.Black,
                    position,
                    breakLines));
                renderables.Add(entryRenderable);
            }

            // The heading uses the Scroll font rather than the Credits font used for entries, and
            // it is added after the entries in the list.
            var titleRenderable = new DelegateRendererRenderable(() => TextRenderingUtilities.RenderPlainText(
                textures.Fonts.Scroll,
                spriteBatch,
                Color.Black,
                new Rectangle(20, 20, 200, 30),
                "Music"));
            renderables.Add(titleRenderable);

            return new ChainedRenderable(renderables);
        }

        private static IRenderable CreateGraphics(
            ILimitedSpriteBatch spriteBatch,
            AllTextures textures)
        {
            var th = 40;
            var width = 900;
            var font = textures.Fonts.Credits;

            var renderables = new List<IRenderable>();
            for (var i = 0; i < Entries.Graphics.Length; i++)
            {
                // Entries here are 40 tall with a 10-pixel gap, so row i starts at 50 + 50i, in
                // the column beside the music list.
                var position = new Rectangle(400, 50 + ((th + 10) * i), width, th);
                var breakLines = Entries.Graphics[i];
                var entryRenderable = new DelegateRendererRenderable(() => TextRenderingUtilities.RenderPlainText(
                    font,
                    spriteBatch,
                    Color.Black,
                    position,
                    breakLines));
                renderables.Add(entryRenderable);
            }

            var titleRenderable = new DelegateRendererRenderable(() => TextRenderingUtilities.RenderPlainText(
                textures.Fonts.Scroll,
                spriteBatch,
                Color.Black,
                new Rectangle(400, 20, 200, 30),
                "Graphics"));
            renderables.Add(titleRenderable);

            return new ChainedRenderable(renderables);
        }

        private static IRenderable CreateSounds(
            ILimitedSpriteBatch spriteBatch,
            AllTextures textures)
        {
            var th = 40;
            var width = 900;
            var font = textures.Fonts.Credits;

            var renderables = new List<IRenderable>();
            for (var i = 0; i < Entries.Sounds.Length; i++)
            {
                // Sounds begin at y 500 under a heading at 470; with the 50-pixel step, the second
                // entry sits at 550.
                var position = new Rectangle(400, 500 + ((th + 10) * i), width, th);
                var breakLines = Entries.Sounds[i];
                var entryRenderable = new DelegateRendererRenderable(() => TextRenderingUtilities.RenderPlainText(
                    font,
                    spriteBatch,
                    Color.Black,
                    position,
                    breakLines));
                renderables.Add(entryRenderable);
            }

            var titleRenderable = new DelegateRendererRenderable(() => TextRenderingUtilities.RenderPlainText(
                textures.Fonts.Scroll,
                spriteBatch,
                Color.Black,
                new Rectangle(400, 470, 200, 30),
                "Sounds"));
            renderables.Add(titleRenderable);

            return new ChainedRenderable(renderables);
        }

        private static IRenderable CreateThirdParty(
            ILimitedSpriteBatch spriteBatch,
            AllTextures textures)
        {
            var th = 40;
            var width = 900;
            var font = textures.Fonts.Credits;

            var renderables = new List<IRenderable>();
            for (var i = 0; i < Entries.ThirdParty.Length; i++)
            {
                // Third-party rows start at y 590 and step by 50, below a heading at 560 in the
                // same x 400 column as Sounds.
                var position = new Rectangle(400, 590 + ((th + 10) * i), width, th);
                var breakLines = Entries.ThirdParty[i];
                var entryRenderable = new DelegateRendererRenderable(() => TextRenderingUtilities.RenderPlainText(
                    font,
                    spriteBatch,
                    Color.Black,
                    position,
                    breakLines));
                renderables.Add(entryRenderable);
            }

            var titleRenderable = new DelegateRendererRenderable(() => TextRenderingUtilities.RenderPlainText(
                textures.Fonts.Scroll,
                spriteBatch,
                Color.Black,
                new Rectangle(400, 560, 200, 30),
                "Third Party Tools"));
            renderables.Add(titleRenderable);

            return new ChainedRenderable(renderables);
        }
    }
}
