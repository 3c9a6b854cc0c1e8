/*
 * Logs through SelsaBex.Logger when a stopwatch has run longer than expected.
 */
using System.Diagnostics;
using Microsoft.Extensions.Logging;
using TorroZo;

namespace TorroZo;

public static class PerformanceUtils
{
    public static void CheckAndAlertPerformance(this Stopwatch sw,
        string eventName, int expectedMilliseconds = 5000, LogLevel logLevel = LogLevel.Debug)
    {
        // A null stopwatch makes the comparison false; with the default 5000, 5001 ms logs and
        // 5000 ms does not.
        if (sw?.ElapsedMilliseconds > 0
            && sw.ElapsedMilliseconds > expectedMilliseconds)
        {
            SelsaBex.Logger.Log(logLevel,
                $"Performance Check: [{eventName}]  took {sw.ElapsedMilliseconds}ms longer than expected {expectedMilliseconds}ms");
        }
    }
}
