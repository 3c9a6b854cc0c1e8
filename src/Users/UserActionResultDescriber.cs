/*
 * GeneralFailure is 0, so an unset result reads as failure, not Success.
 */
namespace TorroZo.Common.Users;

public enum UserActionResultDescriber
{
    GeneralFailure = 0,
    Success = 100,

    DuplicatedEmail = 10,
    DuplicatedUsername = 11,
    
    InvalidEmail = 20,
    InvalidUsername = 21,

    DoesNotExist = 30,
}
