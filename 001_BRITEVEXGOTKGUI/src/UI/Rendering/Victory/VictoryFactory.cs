/*
 * Builds the victory screen content: a "Victory!" header in the menu font and a block of closing
 * text in the button font. Each is wrapped in a delegate that redraws the text whenever the
 * chained renderable is rendered. The header spans the full window width at y 200; the body starts
 * at y 300 with a BODY_WIDTH margin on both sides.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.Configuration;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Victory
{
    internal static class VictoryFactory
    {
        internal static IRenderable Create(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            var headerRenderable = new DelegateRendererRenderable(() => TextRenderingUtilities.RenderPlainText(textures.Fonts.Menu, spriteBatch, Color.Black, new Rectangle(0, 200, Screen.WINDOW_WIDTH, 50), "Victory!", true));

            // Line breaks are built into the string, so line lengths are fixed here. The
            // space-padded final line pushes the signature toward the right.
            var bodyText = "After countless months of travel, you decide to rest \n" +
                "and look back upon your exploits. You are now known in \n" +
                "all kingdoms, where you hold more influence than any \n" +
                "other merchant. \n" +
                "\n" +
                "Kings and queens are scrambling to become your allies \n" +
                "and acquaintances, while bards across the realm sing \n" +
                "songs of the one who made it through to the \n" +
                "gold of the kingdoms.\n" +
                "\n" +
                "\n" +
                "\n" +
                "Thank you for playing.\n" +
                "                                                                       Aldric";
            // Used as both the left edge and the side margin. For example, a 1024-wide window
            // would give a 424-wide body from x 300.
            const int BODY_WIDTH = 300;
            var bodyRenderable = new DelegateRendererRenderable(
                () => TextRenderingUtilities.RenderPlainText(textures.Fonts.ButtonText, spriteBatch, Color.Black, new Rectangle(BODY_WIDTH, 300, Screen.WINDOW_WIDTH - 2 * BODY_WIDTH, 300), bodyText, true));

            return new ChainedRenderable(new[] { headerRenderable, bodyRenderable });
        }
    }
}
