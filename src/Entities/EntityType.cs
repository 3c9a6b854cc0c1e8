/*
 * Declares enums for the kind of custom entity, the kind of system entity a record belongs to, and
 * how two entities are associated. EntityType groups related kinds in value bands, such as website
 * items from 50 to 59 and sales records from 80 to 86, with CustomEntity set apart at 1000.
 */
using System;

namespace TorroZo.Common.Entities
{
    [Flags]
    public enum CustomEntityType
    {
        Unknown,
        CustomEntity = 1,

        /// <summary>
        /// Theme template kinds step by ten from 10 to 60, each template kind followed by its
        /// archive kind: posts 10 and 20, pages 30 and 40, products 50 and 60.
        /// </summary>
        SiteThemeTemplatePostEntity = 10,
        SiteThemeTemplatePostArchiveEntity = 20,
        SiteThemeTemplatePageEntity = 30,
        SiteThemeTemplatePageArchiveEntity = 40,
        SiteThemeTemplateProductEntity = 50,
        SiteThemeTemplateProductArchiveEntity = 60,
        
        CustomerEntity = 70,

        ProductTemplateEntity = 100
    }

    /// <summary>
    /// Unknown is 0, so an unset EntityType reads as Unknown; values have gaps, so the next kind
    /// cannot be found by adding one.
    /// </summary>
    public enum EntityType
    {
        Unknown = 0,
        CustomEntity = 1000,
        
        TorroZoUser = 10,
        TorroZoAccount = 20,
        CustomerGroup = 30,
        Customer = 31,
        Contact = 40,

        Website = 50,

        WebsitePageCategory = 51,
        WebsitePostCategory = 52,
        WebsiteContent = 53,
        WebsiteThemeTemplateSettings = 54,
        WebsiteNavigation = 55,
        WebsiteMenu = 56,
        
        WebsiteSettings = 59,

        Product = 60,
        ProductAttribute = 61,
        ProductVariant = 62,

        InventoryLocation = 65,

       
        SiteProduct = 70,

        SalesOrder = 80,
        Opportunity = 81,
        Lead = 82,
        Quote = 83,
        Invoice = 85,
        OpportunityStage = 86,
        MarketingCampaign = 90,

        PaymentTransaction = 100,
    }
}

namespace TorroZo.Common
{
    public enum EntityAssociationType
    {
        /// <summary>
        /// Associated takes 0 by position and is therefore the default association.
        /// </summary>
        Associated,
        AssignedTo = 10
    }
}
