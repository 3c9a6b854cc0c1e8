namespace TorroZo.Common.Infrastructure;

/// <summary>
/// The kinds of folder an app reads and writes; each maps to a development and a production path.
/// </summary>
public enum TorroZoPathType
{
    Data,
    Logs,
    Temp,
    Uploads,
    Templates
}

/// <summary>
/// Turns a path type and a relative path into a full path on this machine.
/// </summary>
public interface IOElitePathResolver
{
    string ResolvePath(TorroZoPathType pathType, string relativePath = "");
    string EnsureDirectory(TorroZoPathType pathType, string relativePath = "");
    bool FileExists(TorroZoPathType pathType, string relativePath);
}

/// <summary>
/// Resolves through the mapping of each path type: its production path in production, its
/// development path otherwise. An unmapped type resolves against the working directory.
/// </summary>
public class TorroZoPathResolver(Dictionary<TorroZoPathType, TorroZoPathMapping> mappings, bool isProduction)
    : IOElitePathResolver
{
    public string ResolvePath(TorroZoPathType pathType, string relativePath = "")
    {
        var root = mappings.TryGetValue(pathType, out var mapping)
            ? isProduction ? mapping.ProductionPath : mapping.DevelopmentPath
            : System.IO.Directory.GetCurrentDirectory();
        return Path.GetFullPath(Path.Combine(root, relativePath ?? string.Empty));
    }

    /// <summary>
    /// Creates the resolved directory when it is missing and returns its path.
    /// </summary>
    public string EnsureDirectory(TorroZoPathType pathType, string relativePath = "")
    {
        var path = ResolvePath(pathType, relativePath);
        System.IO.Directory.CreateDirectory(path);
        return path;
    }

    public bool FileExists(TorroZoPathType pathType, string relativePath)
    {
        return File.Exists(ResolvePath(pathType, relativePath));
    }
}
