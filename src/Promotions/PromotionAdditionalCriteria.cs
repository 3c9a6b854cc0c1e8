/*
 * PromotionCriterion.AdditionalCriteria stores this as JSON. It holds lists of excluded customer
 * IDs, limited-to customer IDs and excluded product IDs.
 */
using System.Collections.Generic;

namespace TorroZo.Common.Promotions;

public class PromotionAdditionalCriteria
{
    public required List<long> ExcludedCustomerIds { get; set; }
    public required List<long> LimitedToCustomerIds { get; set; }
    public required List<long> ExcludedProductIds { get; set; }
}
