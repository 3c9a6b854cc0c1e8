/*
 * Declares approval states for a promoter's product, with Pending as the zero default.
 */
namespace TorroZo.Common.Sales;

public enum PromoterProductApprovalStatus
{
    Pending,
    UnderReview = 10,
    Approved = 20,
    Rejected = 30,
    PermanentRejection = 40
}
