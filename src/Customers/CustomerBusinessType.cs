/*
 * Declares the business kinds a customer can be, with Unknown as the zero default.
 */
using System;

namespace TorroZo.Common.Customers;

[Flags]
public enum CustomerBusinessType
{
    Unknown,
    
    Individual = 1,
    
    LimitedCompany = 10,
    
    SoleTrader = 90,
    SystemGeneratedCustomer = 98,
    Other = 99,
}
