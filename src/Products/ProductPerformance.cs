using System;
using TorroZo.Restme;

namespace TorroZo.Common.Products;

/// <summary>
/// Engagement and sales totals for one product on one sales channel and site.
/// </summary>
[RestmeDbCollection("product_performance")]
public class ProductPerformance : BaseEntity
{
    /// <summary>
    /// Rows are broken down by product, channel and site, so product totals need a sum across rows.
    /// </summary>
    [DbColumn]
    public long ProductId { get; set; }

    [DbColumn]
    public long SalesChannelId { get; set; }

    [DbColumn]
    public long SiteId { get; set; }

    /// <summary>
    /// Web View Count is used to keep track of how many person have viewed the product from
    /// the web browser. This is particularly useful in conducting marketing analytics and
    /// will be improved with time to keep track of distinctive visits.
    /// </summary>
    [DbColumn]
    public int WebViewCount { get; set; }

    /// <summary>
    /// The last time when the webview count has been entered
    /// </summary>
    [DbColumn]
    public DateTime LastWebViewOnUtc { get; set; }

    /// <summary>
    /// Meaning either the website has re-directed the user to the native shop or a user
    /// had launched the contact form to get additional details from the merchant
    /// </summary>
    [DbColumn]
    public int EnquiryCount { get; set; }

    /// <summary>
    /// The last time when an enquiry for the product happened. either through the link
    /// or by launching the external contact form
    /// </summary>
    [DbColumn]
    public DateTime LastEnquiryOnUtc { get; set; }

    /// <summary>
    /// Meaning this product has been purchased either with a promocode
    /// or without a promotion code through online website or from a mobile app, or from a physical shop
    /// This vlaue is will be populated after the order has been collected and after the retention time is
    /// about to pass
    /// </summary>
    [DbColumn]
    public int SalesCount { get; set; }

    /// <summary>
    /// The last time when the sales has taken place.
    /// </summary>
    [DbColumn]
    public DateTime LastSaleOnUtc { get; set; }

    /// <summary>
    /// This will be populated only by the advertising module, when the advert is being
    /// edited by the merchant to set their maximum cost associated
    /// </summary>
    [DbColumn]
    public decimal AdvertTotal { get; set; }

    /// <summary>
    /// The last time when the advert cost has been updated.
    /// </summary>
    [DbColumn]
    public DateTime LastAdvertCostUpdateOnUtc { get; set; }
    /// <summary>
    /// Same explanation as the sales count, but nothing is going to be returned
    /// </summary>
    [DbColumn]
    public decimal SalesTotal { get; set; }

    /// <summary>
    /// Total number of reviews for this product
    /// </summary>
    [DbColumn]
    public int TotalReviews { get; set; }

    /// <summary>
    /// The avergae stars for this product from the reviews.
    /// </summary>
    [DbColumn]
    public int AverageStars { get; set; }


    /// <summary>
    /// This rate is calculated by a mathematical formula
    /// that takes into account the following factors for measurement
    /// Webview Count, Last Webview On butes per unit time
    /// Enquiry Count, Last Enquiry On bytes per unit time
    /// Sales Count, Last Sales On bytes per unit time
    /// Google Business Reviews count, bytes per unit time
    /// Amazon Business Reviews count, bytes per unit time
    /// Bing Business Reviews count, 
    /// Ebay Business Reviews count, 
    /// Yelp Business Reviews count,
    /// Manufacturer Provided Reviews count (by claim validation)
    /// Aggregate Ratings (Yet to be implemented)
    /// AdvertTotal ROI Count by product against (profits) and the rest of the time (yet to be implemented)
    /// </summary>
    [DbColumn]
    public int PerformanceRate { get; set; }
}

public class ProductPerformanceCollection : BaseEntityCollection<ProductPerformance>
{
}
