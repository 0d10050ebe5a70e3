/*
 * Chooses how to depict an event by asking a fixed list of depiction renderers, in order, whether
 * they can render it. The first one that accepts the event is wrapped in a renderable. An
 * unmatched event gets the shared null renderable, which draws nothing.
 */
using System.Collections.Generic;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.GUI.UI.Rendering;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using BRITEVEX.GOTK.GUI.Textures;
using Microsoft.Xna.Framework;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Outcomes.Depictions
{
    internal static class DepictionFactory
    {
        internal static IRenderable Create(Rectangle where, IEvent theEvent, ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            // A fresh list is built on every call. Its order is the priority order: if two
            // renderers accept the same event, the earlier one wins.
            var renderers = new List<IDepictionRenderer>
                {
                    new UnicornRenderer(spriteBatch, textures),
                    new AssassinsMurderRenderer(spriteBatch, textures),
                    new BanditAmbushRenderer(spriteBatch, textures),
                    new ArmedGuardsStopCaravanRenderer(spriteBatch, textures),
                    new KingdomIsDisabledRenderer(spriteBatch, textures),
                    new PopularityIncreaseRenderer(spriteBatch, textures),
                    new PopularityDecreaseRenderer(spriteBatch, textures),
                    new ScoundrelsStealRenderer(spriteBatch, textures),
                    new WolfAttackRenderer(spriteBatch, textures)
                };

            foreach (var renderer in renderers)
            {
                if (renderer.CanRender(theEvent))
                {
                    // The closure captures the chosen renderer, the position and the event, so
                    // every later Render draws the same depiction.
                    return new DelegateRendererRenderable(() => renderer.Render(where, theEvent));
                }
            }

            return NullRenderable.Instance;
        }
    }
}
