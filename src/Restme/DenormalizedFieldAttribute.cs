namespace TorroZo.Common.Restme;

/// <summary>
/// Marks a property for denormalized data retrieval supporting two approaches:
///
/// 1. **Field-Based (PRIMARY, RECOMMENDED)**: Direct column access
///    - Example: [DenormalizedField("users", fromField: "name", isDenormalizedKey: false)]
///    - Extracts only the specified column of the related entity
///    - Use when: You need a single field from a related entity
///    - Definition: [DenormalizedField(fromCollection, fromField: "fieldName", isDenormalizedKey: false)]
///
/// 2. **Query-Based (SECONDARY, FALLBACK)**: Secondary approach using RestmeSimpleQuery for complex filtering
///    - Supports query expressions with property substitution using {propertyname} syntax
///    - Example: "userId = {userId} AND status = 'Active'" or "classname = 'Order' AND deletedOnUtc is null"
///    - Use when: Field-based approach is insufficient and custom filtering is required
///
/// **Example Usage**:
/// - Field-Based: [DenormalizedField("users", fromField: "name", isDenormalizedKey: false)]
/// - Query-Based: new DenormalizedFieldAttribute("Logs", new RestmeSimpleQuery("classname = 'Order' AND action != 'Insert'", "createdOnUtc DESC"))
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)] 
public class DenormalizedFieldAttribute : Attribute
{
    /// <summary>
    /// Gets the foreign collection name to query (e.g., "users", "products", "orders").
    /// This specifies which collection to retrieve denormalized data from.
    /// </summary>
    public string FromCollection { get; set; } = string.Empty;

    /// <summary>
    /// [FIELD-BASED: PRIMARY & RECOMMENDED]
    /// Gets or sets the specific field to extract from the related entity.
    /// Example: "name", "email", "price" - extracts only the specified field value.
    /// </summary>
    public string? FromField { get; set; }

    /// <summary>
    /// [FIELD-BASED ONLY]
    /// Gets or sets whether this property value is used to query the related entity.
    /// If true, the property value is used as the key for finding the denormalized record in another collection.
    /// If false (default), the property value is updated from the related entity during denormalization.
    /// </summary>
    public bool IsDenormalizedKey { get; set; } = false;

    /// <summary>
    /// [QUERY-BASED ONLY]
    /// Gets or sets the query expression to use for retrieving the denormalized record.
    /// When set, the query-based approach is used instead of FromField.
    /// Example: "categoryId = {catId} AND status = 'Active'"
    /// Supports property substitution with {propertyname} syntax for dynamic query parameters.
    /// </summary>
    public string? Query { get; set; }

    /// <summary>
    /// Gets the maximum number of records to retrieve from queries.
    /// Always returns 1 for single record retrieval.
    /// </summary>
    public int Limit => 1;

    /// <summary>
    /// [QUERY-BASED ONLY]
    /// Gets or sets the sort/order by clause for the query.
    /// Example: "createdOnUtc DESC" to get the most recent record.
    /// Supports property substitution with {propertyname} syntax for dynamic query parameters.
    /// </summary>
    public string? Sort { get; set; }

    /// <summary>
    /// Gets a value indicating whether this property uses field-based denormalization (PRIMARY APPROACH).
    /// True if FromField is set AND Query is empty.
    /// </summary>
    public bool IsFieldBased => !IsQueryBased && !string.IsNullOrWhiteSpace(FromField);

    /// <summary>
    /// Gets a value indicating whether this property uses query-based denormalization (SECONDARY APPROACH).
    /// True if Query property is set and non-empty.
    /// </summary>
    public bool IsQueryBased => !string.IsNullOrWhiteSpace(Query);

    /// <summary>
    /// Gets the processed query with quotes normalised and whitespace collapsed.
    /// The original Query property is preserved unchanged.
    /// </summary>
    public string? ProcessedQuery => ProcessQuery(Query);

    /// <summary>
    /// Gets the processed sort with quotes normalised and whitespace collapsed.
    /// The original Sort property is preserved unchanged.
    /// </summary>
    public string? ProcessedSort => ProcessQuery(Sort);

    /// <summary>
    /// Initializes a new instance of the <see cref="DenormalizedFieldAttribute"/> class for field-based denormalization (PRIMARY APPROACH).
    /// Example: [DenormalizedField("users", fromField: "name", isDenormalizedKey: false)]
    /// </summary>
    /// <param name="fromCollection">The foreign collection to retrieve denormalized data from (e.g., "users", "products").</param>
    /// <param name="fromField">The specific field to extract from the foreign entity (e.g., "name", "email", "price").</param>
    /// <param name="isDenormalizedKey">Indicates whether this property value is used as a key to query the related entity (true) or updated from it (false).</param>
    public DenormalizedFieldAttribute(string fromCollection, string? fromField = null, bool isDenormalizedKey = false)
    {
        // FromField may be null, in which case neither IsFieldBased nor IsQueryBased is true.
        if (string.IsNullOrWhiteSpace(fromCollection))
        {
            throw new ArgumentException("FromCollection is required", nameof(fromCollection));
        }
        // Query stays null on this path, so IsFieldBased depends only on FromField being
        // non-blank.
        FromCollection = fromCollection;
        FromField = fromField;
        IsDenormalizedKey = isDenormalizedKey;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DenormalizedFieldAttribute"/> class for query-based denormalization (SECONDARY APPROACH).
    /// Takes the query and sort from the given <see cref="RestmeSimpleQuery"/>.
    /// </summary>
    /// <param name="fromCollection">The foreign collection to retrieve denormalized data from (e.g., "Logs", "activity_logs").</param>
    /// <param name="query">The query definition providing the filter expression and optional sort clause.</param>
    public DenormalizedFieldAttribute(string fromCollection, RestmeSimpleQuery query)
    {
        // Same validation as the field-based constructor, so every instance has a non-blank
        // FromCollection.
        if (string.IsNullOrWhiteSpace(fromCollection))
        {
            throw new ArgumentException("FromCollection is required", nameof(fromCollection));
        }

        // Only the null object is rejected; a blank query.Query is copied as is and leaves
        // IsQueryBased false.
        if (query == null)
        {
            throw new ArgumentNullException(nameof(query), "RestmeSimpleQuery is required for query-based denormalization");
        }

        // query.Limit is not copied, because this attribute's Limit is fixed at 1.
        FromCollection = fromCollection;
        Query = query.Query;
        Sort = query.Sort;
    }

    /// <summary>
    /// Processes a query string: turns single quotes into double quotes, turns escaped quotes (\')
    /// into single quotes, trims the text and collapses whitespace.
    /// </summary>
    /// <param name="query">The query string to process.</param>
    /// <returns>Processed query, or null when the input is empty.</returns>
    private static string? ProcessQuery(string? query)
    {
        // Same processing as DenormalizedCollectionAttribute.ProcessQuery; a change to one should
        // be mirrored in the other to keep both attributes consistent.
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

        // Example: "userId = {userId} AND status = 'Active'" becomes "userId = {userId} AND status
        // = \"Active\"". The {placeholders} are left untouched here.
        return processed;
    }
}

/// <summary>
/// Represents a simple query definition with optional sorting and limiting.
/// Used by DenormalizedFieldAttribute for query-based denormalization.
/// </summary>
public class RestmeSimpleQuery
{
    /// <summary>
    /// Gets the query expression to use for retrieving records.
    /// </summary>
    public required string Query { get; set; }

    /// <summary>
    /// Gets or sets the sort/order by clause for the query.
    /// </summary>
    public string? Sort { get; set; }

    /// <summary>
    /// Gets the limit for the number of records to retrieve.
    /// </summary>
    public int Limit { get; set; } = 1;

    /// <summary>
    /// Initializes a new instance of the <see cref="RestmeSimpleQuery"/> class.
    /// </summary>
    /// <param name="query">The query expression.</param>
    /// <param name="sort">The sort/order by clause.</param>
    /// <param name="limit">The limit for records (default: 1).</param>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    public RestmeSimpleQuery(string query, string? sort = null, int limit = 1)
    {
        // No validation happens here, so a null or blank query is stored as given.
        Query = query;
        Sort = sort;
        Limit = limit;
    }
}
