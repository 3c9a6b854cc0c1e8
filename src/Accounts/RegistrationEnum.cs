/*
 * Declares enums for how a user was created, the outcome of a user action, password checks, site
 * registration activation modes and layered navigation parameter kinds, split over two namespaces.
 */
using System;

namespace TorroZo.Common.Accounts
{
    [Flags]
    public enum UserCreationType
    {
        /// <summary>
        /// Unspecified takes 0 and BySystem takes 1 by position.
        /// </summary>
        Unspecified,
        BySystem,
        BySelf = 10,
        ByTorroZoAccount = 20,
    }

    [Flags]
    public enum UserActionResultDescriber
    {
        /// <summary>
        /// GeneralFailure is 0, so an unset result reads as a failure, never as Success.
        /// </summary>
        GeneralFailure = 0,
        Success = 100,
        
        DuplicatedEmail = 10,
        DuplicatedUsername = 11,
        
        InvalidEmail = 20,
        InvalidUsername = 21,

        DoesNotExist = 30
    }
}

namespace TorroZo
{
    public enum PasswordVerificationResult
    {
        Failed,
        Success,
        SuccessRehashNeeded
    }

    public enum SiteUserRegistrationType
    {
        NoActivationRequired = 0,
        EmailActivation = 1,
        ManualActivation = 2,
    }

    public enum SiteLayeredNavigationParamType {
        SystemDefined = 0,
        ProductAttribute = 10
    }
}
