/*
 * Priority levels where Normal is 0, the default, and Low sits numerically between Normal and
 * High.
 */
namespace TorroZo
{
    public enum GeneralPriority
    {
        Normal = 0,
        Low = 10,
        High = 20
    }
}
