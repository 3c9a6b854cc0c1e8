/*
 * Classifies app types. IsWebApplication is true for the seven types with their own identifier
 * plus GeneralWebApp and GeneralWebApi. Console, mobile and any other value give false.
 */
namespace TorroZo.Common.Infrastructure;

public static class OeAppTypeExtensions
{
    public static bool IsWebApplication(this OeAppType appType)
    {
        return appType switch
        {
            OeAppType.Platform => true,
            OeAppType.Kortex => true, 
            OeAppType.GeneralWebApp => true,
            OeAppType.GeneralWebApi => true,
            OeAppType.Orion => true,
            OeAppType.Apex => true,
            OeAppType.Obelisk => true,
            OeAppType.OeSterling => true,
            OeAppType.OriginAuth => true,
            _ => false
        };
    }
    
    /// <summary>
    /// Same set as IsWebApplication except GeneralWebApp, which is web but not API.
    /// </summary>
    public static bool IsApiApplication(this OeAppType appType)
    {
        return appType switch
        {
            OeAppType.Platform => true,
            OeAppType.Kortex => true,
            OeAppType.GeneralWebApi => true,
            OeAppType.Orion => true,
            OeAppType.Apex => true,
            OeAppType.Obelisk => true,
            OeAppType.OeSterling => true,
            OeAppType.OriginAuth => true,
            _ => false
        };
    }
}
