using Microsoft.Extensions.Logging;

namespace TorroZo;

/// <summary>
/// The library's own error: a code and a name beside the message. With createLog the error is also
/// logged through SelsaBex.
/// </summary>
public class TorroZoException : Exception
{
    public int TorroZoErrorCode { get; set; }
    public string TorroZoErrorName { get; set; }

    public TorroZoException(bool createLog) : this(null, null, createLog)
    {
    }

    public TorroZoException(string message, bool createLog = false) : this(message, null, createLog)
    {
    }

    public TorroZoException(string message, Exception innerException, bool createLog = false)
        : base(message, innerException)
    {
        if (createLog)
            SelsaBex.LogError(SelsaBex.Presets.LogEventIds.General.GENERAL_ERROR, innerException, Message);
    }
}

/// <summary>
/// A check that guards a payment or access rule failed.
/// </summary>
public class TorroZoSecurityException(string message) : TorroZoException(message);
