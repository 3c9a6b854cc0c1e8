namespace TorroZo.Common.Restme;

/// <summary>
/// Legacy alias of <see cref="DenormalizedFieldAttribute"/> for field-based denormalization.
/// </summary>
[Obsolete("Use DenormalizedFieldAttribute or DenormalizedCollectionAttribute instead")]
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
public class DenormalizedAttribute : DenormalizedFieldAttribute
{
    /// <inheritdoc/>
    public DenormalizedAttribute(string fromCollection, string fromField = null, bool isDenormalizedKey = false)
        : base(fromCollection, fromField, isDenormalizedKey)
    {
    }
}

/// <summary>
/// Marks a collection property (e.g., List&lt;T&gt;) for array-based denormalization retrieval.
/// Supports two distinct denormalization approaches:
///
/// 1. **Query-Based (PRIMARY)**: Direct denormalization with explicit query
///    - Example: [DenormalizedCollection("Examples", query: "enabled = true AND deleted = false", limit: 3)]
///    - Query with property substitution in {propertyname} format is supported for both Query and OrderBy strings
///    - Use when you need custom filtering logic independent of the entity being enriched
///
/// 2. **Property-Based (SECONDARY)**: Reference-based denormalization with ReferenceExtraQuery
///    - Example: [DenormalizedCollection("Examples", nameof(CategoryId), referenceExtraQuery: "enabled = true", limit: 2)]
///    - Filters the foreign collection by the value of referencedByProperty
///    - ReferenceExtraQuery adds further conditions to that filter
///    - Use when you need to enrich based on relationships to other entities
///
/// A collection has either a Query (Query-Based) or a ReferencedByProperty (Property-Based);
/// when Query is set it takes precedence.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
public class DenormalizedCollectionAttribute : Attribute
{
    /// <summary>
    /// Gets the foreign collection name to query (e.g., "users", "products", "orders").
    /// </summary>
    public string FromCollection { get; set; } = string.Empty;

    /// <summary>
    /// [PROPERTY-BASED ONLY]
    /// Gets the property name in the current entity used to filter the foreign collection.
    /// Example: If set to "categoryId", filters by the entity's categoryId value.
    /// </summary>
    public string? ReferencedByProperty { get; set; }

    /// <summary>
    /// [PROPERTY-BASED ONLY]
    /// Gets or sets an additional query expression to apply when retrieving collection items in the foreign collection.
    /// Only meaningful when ReferencedByProperty is specified.
    /// </summary>
    public string? ReferenceExtraQuery { get; set; }

    /// <summary>
    /// [QUERY-BASED ONLY]
    /// Gets or sets the full query expression to use for retrieving collection items.
    /// Query can reference properties with {propertyname} substitution syntax.
    /// </summary>
    public string? Query { get; set; }

    /// <summary>
    /// [BOTH APPROACHES]
    /// Gets or sets the maximum number of items to retrieve from the collection.
    /// </summary>
    public int Limit { get; set; } = 10;

    /// <summary>
    /// [BOTH APPROACHES]
    /// Gets or sets the ordering/sorting to apply to retrieved data.
    /// Example: "{propertyname} DESC" or "createdOnUtc ASC"
    /// Supports property substitution with {propertyname} format for dynamic sorting.
    /// </summary>
    public string? OrderBy { get; set; }


    /// <summary>
    /// Gets a value indicating whether this collection uses Query-Based denormalization (PRIMARY).
    /// True if Query property is set and non-empty.
    /// </summary>
    public bool IsQueryBased => !string.IsNullOrWhiteSpace(Query);

    /// <summary>
    /// Gets a value indicating whether this collection uses Property-Based denormalization (SECONDARY).
    /// True if Query is empty AND ReferencedByProperty is set.
    /// </summary>
    public bool IsPropertyBased => !IsQueryBased && !string.IsNullOrWhiteSpace(ReferencedByProperty);

    /// <summary>
    /// Gets the processed query with quotes normalised and whitespace collapsed.
    /// The original Query property is preserved unchanged.
    /// </summary>
    public string? ProcessedQuery => ProcessQuery(Query);

    /// <summary>
    /// Gets the processed orderBy with quotes normalised and whitespace collapsed.
    /// The original OrderBy property is preserved unchanged.
    /// </summary>
    public string? ProcessedOrderBy => ProcessQuery(OrderBy);

    /// <summary>
    /// Gets the processed reference extra query with quotes normalised and whitespace collapsed.
    /// The original ReferenceExtraQuery property is preserved unchanged.
    /// </summary>
    public string? ProcessedReferenceExtraQuery => ProcessQuery(ReferenceExtraQuery);

    /// <summary>
    /// [DEPRECATED - For backward compatibility only]
    /// Gets the processed ExtraQuery. This property maps to ProcessedReferenceExtraQuery.
    /// Use ProcessedReferenceExtraQuery instead.
    /// </summary>
    public string? ProcessedExtraQuery => ProcessedReferenceExtraQuery;

    /// <summary>
    /// Initializes a new instance for Property-Based denormalization (SECONDARY APPROACH).
    /// Example: [DenormalizedCollection("Products", "categoryId", limit: 10)]
    /// </summary>
    /// <param name="fromCollection">The foreign collection name to query (e.g., "products").</param>
    /// <param name="referencedByProperty">The property name in current entity to filter by (e.g., "categoryId").</param>
    /// <param name="referenceExtraQuery">Optional additional query expression to apply.</param>
    /// <param name="limit">The maximum number of items to retrieve (default: 10).</param>
    /// <param name="orderBy">Optional ordering clause.</param>
    public DenormalizedCollectionAttribute(string fromCollection, string referencedByProperty, string? referenceExtraQuery = null, int limit = 10, string? orderBy = null)
    {
        // Both attribute constructors validate FromCollection up front, so a bad attribute fails
        // as soon as it is reflected rather than when data is enriched.
        if (string.IsNullOrWhiteSpace(fromCollection))
            throw new ArgumentException("FromCollection is required", nameof(fromCollection));
        
        // A property-based collection with no reference property would leave IsPropertyBased
        // false, so it is rejected here.
        if (string.IsNullOrWhiteSpace(referencedByProperty))
            throw new ArgumentException("ReferencedByProperty is required for property-based collection denormalization", nameof(referencedByProperty));

        // Query is never set on this path, so IsQueryBased stays false and IsPropertyBased holds
        // unless Query is assigned later.
        FromCollection = fromCollection;
        ReferencedByProperty = referencedByProperty;
        ReferenceExtraQuery = referenceExtraQuery;
        Limit = limit;
        OrderBy = orderBy;
    }

    /// <summary>
    /// Initializes a new instance for Query-Based denormalization (PRIMARY APPROACH).
    /// Example: [DenormalizedCollection("Examples", query: "enabled = true AND deleted = false", limit: 3)]
    /// Query supports {propertyname} substitution for dynamic property references.
    /// </summary>
    /// <param name="fromCollection">The foreign collection name to query (e.g., "examples").</param>
    /// <param name="query">The query expression to use directly for filtering (e.g., "enabled = true AND deleted = false").</param>
    /// <param name="limit">The maximum number of items to retrieve (default: 10).</param>
    /// <param name="orderBy">Optional ordering clause.</param>
    public DenormalizedCollectionAttribute(string fromCollection, string query, int limit = 10, string? orderBy = null)
    {
        // This constructor is chosen over the property-based one only when no third string
        // argument is given; passing a named query: argument selects it.
        if (string.IsNullOrWhiteSpace(fromCollection))
            throw new ArgumentException("FromCollection is required", nameof(fromCollection));
        
        // A blank query would make IsQueryBased false and leave neither mode active, so it is
        // rejected.
        if (string.IsNullOrWhiteSpace(query))
            throw new ArgumentException("Query is required for query-based collection denormalization", nameof(query));

        // ReferencedByProperty is left null, so this instance is query-based only.
        FromCollection = fromCollection;
        Query = query;
        Limit = limit;
        OrderBy = orderBy;
    }

    /// <summary>
    /// Processes a query string: turns single quotes into double quotes, turns escaped quotes (\')
    /// into single quotes, trims the text and collapses whitespace.
    /// </summary>
    /// <param name="query">The query string to process.</param>
    /// <returns>Processed query, or null when the input is empty.</returns>
    private static string? ProcessQuery(string? query)
    {
        // Whitespace-only input gives null, the same as null input, so Processed* values are
        // either null or non-empty.
        if (string.IsNullOrWhiteSpace(query))
            return null;

        // Step 1: Replace escaped quotes with placeholder to preserve actual quotes
        var processed = query.Replace("\\'", "___ESCAPED_QUOTE___");
        
        // Step 2: Replace any remaining single quotes with double quotes
        processed = processed.Replace("'", "\"");
        
        // Step 3: Restore actual single quotes
        processed = processed.Replace("___ESCAPED_QUOTE___", "'");

        // Step 4: Trim the result
        processed = processed.Trim();

        // Step 5: Replace multiple spaces with single space to normalize whitespace
        processed = System.Text.RegularExpressions.Regex.Replace(processed, @"\s+", " ");

        // Example: "  a = 'x'   AND b = \'y\' " becomes "a = \"x\" AND b = 'y'". Collapsing
        // whitespace also changes any runs of spaces inside quoted values. An input that already
        // contains the placeholder text comes out as a single quote.
        return processed;
    }
}
