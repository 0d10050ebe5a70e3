/*
 * Runs the main game screen one frame at a time. The constructor builds an economy, twenty
 * kingdoms placed inside the world minus a border, a caravan with starting food and gold, and the
 * scrolling world view. Frame first checks for victory. Otherwise it picks exactly one state to
 * render, in this priority: upgrades, event outcome, travelling, kingdom interior, idle world.
 * Three lambdas built in the constructor open an overlay view and set its "last frame" flag, and
 * each overlay's close callback clears that flag, so the next Frame falls through to a
 * lower-priority state. While an overlay is open, the world view is still drawn beneath it with
 * input suppressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.Core.Kingdoms.Locations;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using BRITEVEX.GOTK.GUI.UI.Transformation;
using BRITEVEX.GOTK.GUI.Configuration;
using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans.Initialization;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.Views;
using BRITEVEX.GOTK.GUI.UI.Actions;
using BRITEVEX.GOTK.GUI.UI.Bounding;

namespace BRITEVEX.GOTK.GUI.Controllers.Implementations
{
    /// <summary>
    /// Frame is called once per game frame and returns either Continue or a transition to the
    /// Victory controller.
    /// </summary>
    internal sealed class GameController : IController
    {
        ControllerType IController.Type
        {
            get { return ControllerType.Game; }
        }

        /// <summary>
        /// Starting stock handed to the caravan's food/gold store at construction.
        /// </summary>
        private const int INITIAL_GOLD = 1200;
        private const int INITIAL_FOOD = 200;

        private const int NUM_KINGDOMS = 20;

        private const float WORLD_WIDTH = 2000;
        private const float WORLD_HEIGHT = 1600;
        /// <summary>
        /// Integer version of the world size, built by casting the float dimensions, and given to
        /// the world view.
        /// </summary>
        private static readonly Rectangle WORLD = new Rectangle(0, 0, (int)WORLD_WIDTH, (int)WORLD_HEIGHT);

        private readonly ContentManager m_content;
        private readonly IEconomy m_economy;
        private readonly IFreeRangeCaravan m_caravan;
        private readonly List<IVisibleKingdom> m_kingdoms;

        private readonly IView m_worldView;

        private readonly Action m_enterKingdom;
        /// <summary>
        /// Rebuilt on every kingdom entry and kept only while m_isInsideLastFrame is true.
        /// </summary>
        private IView m_insideKingdomView;
        /// <summary>
        /// Set when a kingdom is entered and cleared by that view's close callback; it also stops
        /// CaravanIsStatic from reopening the interior every frame.
        /// </summary>
        private bool m_isInsideLastFrame;

        private readonly Action m_generateEventAndShowOutcome;
        private IView m_eventOutcomeView;
        private bool m_isEventOutcomeOpenLastFrame;

        private readonly Action m_enterUpgrades;
        private IView m_upgradesView;
        private bool m_isUpgradesOpenLastFrame;

        private readonly ISoundPlayer m_soundPlayer;

        internal GameController(
            IFrameContextFactory frameContextFactory,
            ContentManager content,
            IGOTKSpriteBatch spriteBatch,
            AllTextures textures,
            IMouseStateProvider mouseStateProvider,
            ISoundPlayer soundPlayer)
        {
            m_content = content;
            m_soundPlayer = soundPlayer;
            m_economy = EconomyFactory.Create();

            // Half the kingdom radius is kept clear on every side, e.g. a margin of 50 gives
            // placement limits from (50,50) to (1950,1550).
            var kingdomBorder = Constants.KINGDOM_RADIUS / 2.0;
            var kingdomLimits = new Area(new Location(kingdomBorder, kingdomBorder), new Location(WORLD_WIDTH - kingdomBorder, WORLD_HEIGHT - kingdomBorder));
            var visibleKingdomFactory = VisibleKingdomFactoryFactory.Create(kingdomLimits, m_economy);
            var kingdoms = new List<IVisibleKingdom>();
            for (var i = 0; i < NUM_KINGDOMS; i++)
            {
                kingdoms.Add(visibleKingdomFactory.Create());
            }
            m_kingdoms = kingdoms;

            var foodGoldStore = FoodGoldStoreFactory.Create(INITIAL_FOOD, INITIAL_GOLD);

            m_caravan = FreeRangeCaravanFactory.Create(foodGoldStore, m_kingdoms, m_economy, new InitialKingdomSelector((int)WORLD_WIDTH, (int)WORLD_HEIGHT));
            // The upgrades action is wrapped in a lambda because m_enterUpgrades is only assigned
            // further down; the field is read when the action fires, not now.
            var actionFactory = new ActionFactory(m_caravan, () => m_enterUpgrades(), soundPlayer);
            m_worldView = new WorldView(WORLD, kingdoms, content, spriteBatch, textures, new BoundingBoxProvider(spriteBatch, textures), mouseStateProvider, m_caravan, TransformationProviderFactory.Create((int)WORLD_WIDTH, (int)WORLD_HEIGHT), frameContextFactory, actionFactory, soundPlayer);

            // Each entry creates a fresh InsideKingdomView. Its close callback resets both the
            // caravan's IsInsideCurrentKingdom and the local flag; without the first reset,
            // CaravanIsStatic would reopen the kingdom on the next idle frame.
            m_enterKingdom = () =>
                {
                    m_isInsideLastFrame = true;
                    m_insideKingdomView = new InsideKingdomView(content, spriteBatch, textures, mouseStateProvider, () =>
                        {
                            m_caravan.IsInsideCurrentKingdom = false;
                            m_isInsideLastFrame = false;
                        }, m_caravan, m_kingdoms, frameContextFactory, soundPlayer);
                };

            // Invoked by the caravan while it travels. If EventFactory produces no event, nothing
            // changes and travel continues. Otherwise the outcome view opens and outranks
            // travelling in Frame until it is closed.
            m_generateEventAndShowOutcome = () =>
                {
                    IEvent theEvent;
                    var didGenerateEvent = EventFactory.TryCreateEvent(m_caravan, m_economy, m_kingdoms, out theEvent);
                    if (!didGenerateEvent)
                    {
                        return;
                    }

                    m_isEventOutcomeOpenLastFrame = true;
                    m_eventOutcomeView = new EventOutcomeView(theEvent, content, spriteBatch, textures, mouseStateProvider, () => m_isEventOutcomeOpenLastFrame = false, m_caravan, frameContextFactory, soundPlayer);
                };

            m_enterUpgrades = () =>
                {
                    m_isUpgradesOpenLastFrame = true;
                    m_upgradesView = new CaravanUpgradesView(content, spriteBatch, textures, mouseStateProvider, () => m_isUpgradesOpenLastFrame = false, m_caravan, frameContextFactory, soundPlayer);
                };
        }

        /// <summary>
        /// Branch order matters: the upgrades and event overlays are checked before IsTravelling,
        /// so a journey pauses while either is open because Run is not called.
        /// </summary>
        ControllerFrameResult IController.Frame()
        {
            // Only active kingdoms count. With no active kingdoms, All returns true and the game
            // is won at once.
            var won = m_kingdoms.Where(x => x.IsActive).All(x => x.IsInfluenced);

            if (won)
            {
                return ControllerFrameResult.CompletedAndThenTransitionTo(ControllerType.Victory);
            }
            else if (m_isUpgradesOpenLastFrame)
            {
                UpgradesIsOpen();
                return ControllerFrameResult.Continue;
            }
            else if (m_isEventOutcomeOpenLastFrame)
            {
                AnEventOccurred();
                return ControllerFrameResult.Continue;
            }
            else if (m_caravan.IsTravelling)
            {
                CaravanIsTravelling();
                return ControllerFrameResult.Continue;
            }
            else if (m_isInsideLastFrame)
            {
                InsideKingdom();
                return ControllerFrameResult.Continue;
            }
            else
            {
                CaravanIsStatic();
                return ControllerFrameResult.Continue;
            }
        }

        private void UpgradesIsOpen()
        {
            m_worldView.Render(true, true);
            m_upgradesView.Render(false, false);
        }

        private void AnEventOccurred()
        {
            m_worldView.Render(true, true);
            m_eventOutcomeView.Render(false, false);
        }

        /// <summary>
        /// Run advances the caravan and may fire the event lambda. The world is drawn with input
        /// suppressed but not disabled.
        /// </summary>
        private void CaravanIsTravelling()
        {
            m_caravan.Run(m_generateEventAndShowOutcome);
            m_worldView.Render(true, false);
        }

        private void InsideKingdom()
        {
            m_worldView.Render(true, true);
            m_insideKingdomView.Render(false, false);
        }

        /// <summary>
        /// Kingdoms are entered only from here: once the caravan has stopped, reports being inside,
        /// and no interior view is open yet.
        /// </summary>
        private void CaravanIsStatic()
        {
            m_worldView.Render(false, false);
            if (!m_isInsideLastFrame && m_caravan.IsInsideCurrentKingdom)
            {
                m_enterKingdom();
            }
        }
    }
}
