namespace TorroZo.Common.Users;

/// <summary>
/// Zero is Implicit, so a client with no consent type set consents on all scopes.
/// </summary>
public enum AppClientConsentType
{
    Implicit = 0, // consent on all 
    Explicit = 10, // consent on explicit scopes
    External = 20, // User needs to enter username / password to be authenticated (With implicitly scope checking) to be authenticated
    Systematic = 30 // For System access only that doesn't require any user authentication
}
