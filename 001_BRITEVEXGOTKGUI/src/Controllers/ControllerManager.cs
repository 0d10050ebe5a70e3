/*
 * Switches between screen controllers. Each call runs one frame of the current controller, and
 * when that frame reports completion a new controller of the requested kind is built from a table
 * of factory lambdas. The lambdas capture the constructor's arguments, so every controller created
 * shares the same frame context factory, content manager, sprite batch, textures, mouse provider
 * and sound player.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using BRITEVEX.GOTK.GUI.Controllers.Implementations;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.Controllers
{
    internal sealed class ControllerManager : IControllerManager
    {
        /// <summary>
        /// Maps each controller kind to a factory. Each call of an entry builds a new instance, so
        /// a screen shown again starts from a fresh object, not its earlier state.
        /// </summary>
        private readonly IDictionary<ControllerType, Func<IController>> m_generators;

        internal ControllerManager(IFrameContextFactory frameContextFactory,
            ContentManager content,
            IGOTKSpriteBatch spriteBatch,
            AllTextures textures,
            IMouseStateProvider mouseStateProvider,
            Action exitGame,
            ISoundPlayer soundPlayer)
        {
            // Only the menu controller is given the exitGame action.
            m_generators = new Dictionary<ControllerType, Func<IController>>
            {
                {
                    ControllerType.Game,
                    () => new GameController(frameContextFactory, content, spriteBatch, textures, mouseStateProvider, soundPlayer)
                },
                {
                    ControllerType.Menu,
                    () => new MenuController(frameContextFactory, content, spriteBatch, textures, mouseStateProvider, exitGame, soundPlayer)
                },
                {
                    ControllerType.Credits,
                    () => new CreditsController(frameContextFactory, content, spriteBatch, textures, mouseStateProvider, soundPlayer)
                },
                {
                    ControllerType.Victory,
                    () => new VictoryController(frameContextFactory, content, spriteBatch, textures, mouseStateProvider, soundPlayer)
                },
                {
                    ControllerType.Hints,
                    () => new HintsController(frameContextFactory, content, spriteBatch, textures, mouseStateProvider, soundPlayer)
                }
            };
        }

        /// <summary>
        /// If the current controller has not completed, the same instance is returned and keeps
        /// running next frame. Otherwise the controller for result.NextType is created. A NextType
        /// with no entry in the table makes the indexer throw KeyNotFoundException.
        /// </summary>
        IController IControllerManager.ExecuteAndReturn(IController current)
        {
            var result = current.Frame();

            if (result.HasCompleted)
            {
                var next = m_generators[result.NextType]();
                return next;
            }

            return current;
        }
    }
}
