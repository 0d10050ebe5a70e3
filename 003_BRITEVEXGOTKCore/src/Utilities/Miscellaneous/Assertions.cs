/*
 * Guard helpers that throw ArgumentException with the caller's message, used verbatim, when a
 * value breaks the stated rule, and return silently otherwise.
 */
using System;

namespace BRITEVEX.GOTK.Core.Utilities.Miscellaneous
{
    public static class Assertions
    {
        /// <summary>
        /// Zero fails here; AssertNonNegative is the variant that allows zero.
        /// </summary>
        public static void AssertPositive(int input, string exceptionMessage)
        {
            if (input <= 0)
                throw new ArgumentException(exceptionMessage);
        }

        public static void AssertNonNegative(int input, string exceptionMessage)
        {
            if (input < 0)
                throw new ArgumentException(exceptionMessage);
        }

        public static void AssertNonNegative(decimal input, string exceptionMessage)
        {
            if (input < 0m)
                throw new ArgumentException(exceptionMessage);
        }

        public static void AssertOne(int input, string exceptionMessage)
        {
            if (input != 1)
                throw new ArgumentException(exceptionMessage);
        }

        public static void AssertZero(int input, string exceptionMessage)
        {
            if (input != 0)
                throw new ArgumentException(exceptionMessage);
        }

        /// <summary>
        /// Null is reported as ArgumentException rather than ArgumentNullException, so a handler
        /// that catches only ArgumentNullException will not see it.
        /// </summary>
        public static void AssertNotNull(object input, string exceptionMessage)
        {
            if (input == null)
                throw new ArgumentException(exceptionMessage);
        }
    }
}
