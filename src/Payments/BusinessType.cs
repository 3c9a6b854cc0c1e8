/*
 * Business kinds with no 0 member, so a default value matches neither name.
 */
namespace TorroZo.Common.Payments;

public enum BusinessType
{
    Individual = 10,
    Company = 20
}
