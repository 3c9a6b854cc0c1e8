/*
 * Numeric job queue codes, grouped in hundreds: generic job lookups, order work, payment,
 * site/theme/content field values, then messaging.
 */
namespace TorroZo.Common.Jobs
{
    public enum JobQueueType
    {
        JobByObject = 0,
        JobById = 10,
        OrderImmediateWorkflow = 100,
        OrderPdfConfirmation = 101,
        OrderPdfInvoice = 102,
        OrderPdfPackingSlip = 103,
        PaymentImmediateWorkflow = 200,
        SiteSettingEntityFieldValues = 300,
        ThemeSettingEntityFieldValues = 301,
        SiteContentEntityFieldValues = 302,

        TorroZoMessageDispatcher = 400,

        TorroZoMessageSpamMailReport = 410,
    }
}
