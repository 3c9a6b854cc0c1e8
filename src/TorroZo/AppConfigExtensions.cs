/*
 * Adds logging shortcuts to any IAppConfig. Each method forwards its message, arguments and
 * optional exception to the matching ILogger extension on appConfig.Logger. Each does nothing when
 * Logger is null. Messages are message templates, so args fill the placeholders in order.
 */
using Microsoft.Extensions.Logging;
using TorroZo.Common.Platform;

namespace TorroZo;

public static class AppConfigExtensions
{
    #region Logger

    /// <summary>
    /// Only Logger is null-checked, so calling any of these on a null appConfig throws
    /// NullReferenceException. The params array is still allocated even when nothing is logged.
    /// </summary>
    public static void LogCritical(this IAppConfig appConfig, string message, params object?[] args)
    {
        appConfig.Logger?.LogCritical(message, args);
    }

    /// <summary>
    /// This overload and the exception overload of LogInformation accept a null exception and
    /// message; both are passed to the logger as given.
    /// </summary>
    public static void LogCritical(this IAppConfig appConfig, Exception? exception, string? message, params object?[] args)
    {
        appConfig.Logger?.LogCritical(exception, message, args);
    }

    /// <summary>
    /// Exception overloads take the exception first, matching the ILogger extension signatures they
    /// call.
    /// </summary>
    public static void LogDebug(this IAppConfig appConfig, Exception exception, string message, params object?[] args)
    {
        appConfig.Logger?.LogDebug(exception, message, args);
    }

    public static void LogDebug(this IAppConfig appConfig, string message, params object?[] args)
    {
        appConfig.Logger?.LogDebug(message, args);
    }

    public static void LogError(this IAppConfig appConfig, string message, params object?[] args)
    {
        appConfig.Logger?.LogError(message, args);
    }

    public static void LogError(this IAppConfig appConfig, Exception exception, string message, params object?[] args)
    {
        appConfig.Logger?.LogError(exception, message, args);
    }

    public static void LogInformation(this IAppConfig appConfig, string message, params object?[] args)
    {
        appConfig.Logger?.LogInformation(message, args);
    }

    public static void LogInformation(this IAppConfig appConfig, Exception? exception, string? message, params object?[] args)
    {
        appConfig.Logger?.LogInformation(exception, message, args);
    }

    public static void LogTrace(this IAppConfig appConfig, string message, params object?[] args)
    {
        appConfig.Logger?.LogTrace(message, args);
    }

    public static void LogTrace(this IAppConfig appConfig, Exception exception, string message, params object?[] args)
    {
        appConfig.Logger?.LogTrace(exception, message, args);
    }

    public static void LogWarning(this IAppConfig appConfig, string message, params object?[] args)
    {
        appConfig.Logger?.LogWarning(message, args);
    }

    /// <summary>
    /// Like the other exception overloads, the exception is handed to the logger alongside the
    /// formatted message, not folded into it.
    /// </summary>
    public static void LogWarning(this IAppConfig appConfig, Exception exception, string message, params object?[] args)
    {
        appConfig.Logger?.LogWarning(exception, message, args);
    }

    #endregion

}
