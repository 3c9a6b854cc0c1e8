/*
 * Holds fixed strings for user token validation: a provider name and purpose builders that join a
 * fixed prefix with the given values. For example, ForgetPassword(42, email) yields
 * forget-password:userId:42:email: followed by the email, so a different user id or email gives a
 * different purpose string.
 */
namespace TorroZo.Common.Security
{
    public class TorroZoTokens
    {
        public TorroZoTokens()
        {
        }

        public class User
        {
            public const string ValidationProvider = "oe:user:validation";

            public static class Purpose
            {
                public static string EmailActivation(string email) => "activation:email:" + email;
                public static string ForgetPassword(long userId, string email) => $"forget-password:userId:{userId}:email:{email}";
                public static string PhoneVerification(long userId, string phoneNumber) => $"phone-verify:userId:{userId}:phone:{phoneNumber}";
            }
            public User()
            {
            }
        }
    }
}
