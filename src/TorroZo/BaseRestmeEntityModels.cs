/*
 * Declares enums for stored field types, document id types and when a field is left out of
 * storage; each starts at 0 and numbers its members consecutively by position.
 */
using TorroZo.Restme;

namespace TorroZo;

public enum RestmeDbType
{
    Auto,
    String,
    Int32,
    Int64,
    Double,
    Boolean,
    DateTime,
    ObjectId,
    Array,
    Object,
    Binary,
}

public enum RestmeDbIdType
{
    ObjectId,
    TorroZoObjectId,
    String,
    Int32,
    Int64,
    Guid
}

public enum OeMongoIgnoreType
{
    Always,
    IfNull,
    IfDefault
}
