// Stand-in for the Telerik Testing Framework: ArtOfTest.Common's waits, comparisons and click offsets.
using System;
using System.Diagnostics;
using System.Threading;

namespace ArtOfTest.Common
{
    public static class Wait
    {
        // Polls the condition until it holds (or, inverted, fails); throws when the timeout (ms) passes first.
        public static void For<T>(Func<T, bool> condition, T target, bool invertCondition, int timeout)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (condition(target) == invertCondition)
            {
                if (watch.ElapsedMilliseconds > timeout)
                {
                    throw new TimeoutException("The condition did not hold within " + timeout + " ms");
                }
                Thread.Sleep(50);
            }
        }
    }

    public static class CompareUtils
    {
        public static bool NumberCompare(double actual, double expected, NumberCompareType compareType)
        {
            return actual == expected;
        }
    }

    public enum NumberCompareType
    {
        Equals
    }

    public enum OffsetReference
    {
        TopLeftCorner
    }

    public enum ActionPointUnitType
    {
        Pixel,
        Percentage
    }
}
