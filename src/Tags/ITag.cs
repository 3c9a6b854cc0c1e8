/*
 * Declares the contract for a tag entry: its name, its tag id and a decimal weight.
 */
#region


#endregion

namespace TorroZo.Common.Tags;

public interface ITag
{
    string Name { get; set; }
    long TagId { get; set; }
    decimal Weight { get; set; }
}
