/*
 * Holds static presets: a fixed array of predefined platform account identifiers and a divider
 * string for console output.
 */
namespace TorroZo.Common.Global;

public class SelsaBexConfig
{
    public class Presets
    {
        public class Platform
        {
            public static readonly RestmeObjectId[] PredefinedPlatformAccountIds =
            [
                new("68e15c45eccc15c6b35f84c0")
            ];
        }

        public class Dev
        {
            public const string ConsoleDivider = "=============================================";
        }
    }
}
