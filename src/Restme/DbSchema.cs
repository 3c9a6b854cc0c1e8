/*
 * Holds the collection and field names used to address stored documents, as string constants
 * grouped by collection. Each nested class gives a collection Name and, under Fields, the stored
 * names of its fields. ObjectId holds the document key "_id". Legacy.TorroZoAccounts lists the
 * account fields, including references to the default price group, currency, country, sales
 * channel and site.
 */
using System;
using TorroZo.Restme;

namespace TorroZo.Common.Restme;

/// <summary>
/// All values are const, so they are compiled into each calling assembly; after a value changes,
/// every assembly that uses it must be rebuilt.
/// </summary>
public static class DbSchema
{
    /// <summary>
    /// This is the shared key name; Legacy.TorroZoAccounts.Fields.Id repeats the same "_id" value.
    /// </summary>
    public const string ObjectId = "_id";
    public static class Contacts
    {
        public const string Name = "contacts";
        public static class Fields
        {
            /// <summary>
            /// LegacyId maps to "id", a field separate from the "_id" key; every Fields class here
            /// declares this same pair.
            /// </summary>
            public const string LegacyId = "id";
            public const string FirstName = "firstName";
            public const string LastName = "lastName";
        }
    }

    public static class Currencies
    {
        public const string Name = "currencies";
        public static class Fields
        {
            public const string LegacyId = "id";
            public const string Display = "display";
            public const string ThreeLetterCode = "threeLetterCode";
        }
    }
    
    public static class Countries
    {
        public const string Name = "countries";
        public static class Fields
        {
            /// <summary>
            /// Inside Fields this Name hides the outer collection Name, so Countries.Name is the
            /// collection "countries" while Countries.Fields.Name is the field "name".
            /// </summary>
            public const string Name = "name";
            public const string LegacyId = "id";
        }
    }
    
    public static class SalesChannels
    {
        public const string Name = "salesChannels";
        public static class Fields
        {
            public const string Name = "name";
            public const string LegacyId = "id";
            public const string Type = "type";
        }
    }
    
    public static class TierPriceGroups
    {
        public const string Name = "tierPriceGroups";
        public static class Fields
        {
            public const string Name = "name";
            public const string LegacyId = "id";
        }
    }
    
    public static class Users
    {
        public const string Name = "users";
        public static class Fields
        {
            public const string LegacyId = "id";
            public const string Email = "email";
        }
    }
    
    public static class Sites
    {
        /// <summary>
        /// The stored collection name is "oSites", which differs from the class name Sites.
        /// </summary>
        public const string Name = "oSites";
        public static class Fields
        {
            public const string Name = "name";
            public const string LegacyId = "id";
            public const string SalesChannelId = "salesChannelId";
        }
    }
    
    /// <summary>
    /// Only the collection name is declared here, with no Fields class.
    /// </summary>
    public static class MerchantAccounts
    {
        public const string Name = "merchantAccounts";
    }
    
    public static class Legacy 
    {
        public static class TorroZoAccounts
        {
            public const string Name = "torroZoAccounts";
            public static class Fields
            {
                /// <summary>
                /// Id repeats ObjectId's "_id" so the legacy field list is complete on its own.
                /// </summary>
                public const string Id = "_id";
                public const string Name = "name";
                public const string LegacyId = "id";
                public const string DefaultPriceGroupId = "defaultPriceGroupId";
                public const string DefaultCurrencyId = "defaultCurrencyId";
                public const string DefaultCountryId = "defaultCountryId";
                public const string DefaultSalesChannelId = "defaultSalesChannelId";
                public const string DefaultSiteId = "defaultSiteId";
                public const string PrimaryAdminUserId = "primaryAdminUserId";
                public const string PrimaryAdminUserContactId = "primaryAdminUserContactId";
                public const string CurrencyDecimals = "currencyDecimals";
                public const string IsActive = "isActive";
                public const string CreatedAt = "createdAt";
                public const string UpdatedAt = "updatedAt";
            }
        }
    }

}
