/*
 * Runs an event provider's TryProvide up to 100000 times to judge whether it sometimes, never, or
 * not always supplies an event.
 */
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.Core.Events.Implementations;

namespace BRITEVEX.GOTK.Tests.TestHelpers
{
    internal static class EventProviderChecker
    {
        internal static void AssertDoesNotAlwaysProvide(IEventProvider provider)
        {
            int iterations = 100000;
            IEvent eventProvided;

            for (int i = 0; i < iterations; i++)
            {
                if (!provider.TryProvide(out eventProvided))
                {
                    // Assert.Pass throws to end the whole calling test as passed, so nothing after
                    // the helper call in that test runs.
                    Assert.Pass();
                    return;
                }
            }
            // Reached only when all 100000 calls returned true.
            Assert.Fail();
        }

        internal static void AssertSometimesProvides(IEventProvider provider)
        {
            int iterations = 100000;
            IEvent eventProvided;

            for (int i = 0; i < iterations; i++)
            {
                if (provider.TryProvide(out eventProvided))
                {
                    Assert.Pass();
                    return;
                }
            }
            Assert.Fail();
        }

        internal static void AssertNeverProvides(IEventProvider provider)
        {
            int iterations = 100000;
            IEvent eventProvided;

            for (int i = 0; i < iterations; i++)
            {
                // Unlike the other two helpers, this one fails at the first event supplied and
                // otherwise returns normally.
                Assert.IsFalse(provider.TryProvide(out eventProvided));
            }
        }
    }
}
