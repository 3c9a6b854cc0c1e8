/*
 * Declares a non-generic enumerable collection contract that also carries a settable total record
 * count.
 */
using System.Collections;
using System.Collections.Generic;

namespace TorroZo;

public interface IBaseEntityCollection : IEnumerable
{
    int TotalRecordsCount { get; set; }
}
