/*
 * Declares attributes that describe how a class and its members map to a Restme store: a
 * collection name for the class, plus ignore, identifier and representation markers for properties
 * and fields.
 */
using System;
using TorroZo.Restme;

namespace TorroZo;

#region Collection decorator

[AttributeUsage(AttributeTargets.Class)]
public class RestmeDbCollectionAttribute : Attribute
{
    public string CollectionName { get; }

    public RestmeDbCollectionAttribute(string collectionName)
    {
        // A null name compiles but throws when the attribute is instantiated, which happens when
        // reflection reads the attribute.
        CollectionName = collectionName ?? throw new ArgumentNullException(nameof(collectionName));
    }
}

#endregion

#region Db Columns - Ignore

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class RestmeDbColumnIgnoreAttribute : Attribute
{
    public OeMongoIgnoreType IgnoreType { get; set; }

    public RestmeDbColumnIgnoreAttribute()
    {
    }

    public RestmeDbColumnIgnoreAttribute(OeMongoIgnoreType ignoreType)
    {
        IgnoreType = ignoreType;
    }
}

#endregion

#region ID

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class RestmeDbIdAttribute : Attribute
{
    /// <summary>
    /// AutoGenerate starts as true, so an id is marked for generation unless the usage sets
    /// AutoGenerate = false.
    /// </summary>
    public bool AutoGenerate { get; set; } = true;
    public RestmeDbIdType        IdType       { get; set; }

    public RestmeDbIdAttribute()
    {
    }

    public RestmeDbIdAttribute(RestmeDbIdType idType)
    {
        IdType = idType;
    }
}

#endregion
#region Column representation

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class RestmeDbRepresentationAttribute : Attribute
{
    public RestmeDbType RepresentationType { get; }

    public RestmeDbRepresentationAttribute(RestmeDbType representationType)
    {
        RepresentationType = representationType;
    }
}

#endregion
