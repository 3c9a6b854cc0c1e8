/*
 * Lists the core apps whose names select per-app configuration keys.
 */
namespace TorroZo.Common.Platform;

public enum CoreApp
{
    Platform = 0,
    Kortex = 10,
    Obelisk = 20,
    OeSterling = 30
}
