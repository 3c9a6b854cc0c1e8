/*
 * Builds relative, slash-separated storage keys for product pictures, site files, uploaded file
 * items, their rendered variants and business PDFs. Paths for originals are account-scoped, and
 * generic uploads get a new GUID name on every call, so the returned path must be stored to find
 * the file again. Cache paths are instead deterministic: the file item id plus a hash of the
 * rendering options, so identical requests map to the same key.
 */
using System;

namespace TorroZo
{
    public class OeStoragePaths
    {
        public class Products
        {
            public static string ProductPicture(long accountId, long productId, string fileName)
            {
                // For accountId 5, productId 12 and "a.jpg" this gives
                // "products/images/5/12/a.jpg".
                return $"products/images/{accountId}/{productId}/{fileName}";
            }
        }

        public class Websites
        {
            public static string SiteLogo(long siteId, string fileName)
            {
                return $"sites/{siteId}/{fileName}";
            }

            public static string SiteStorageFile(long siteId, string absoluteSiteFilePathWithName)
            {
                // The file path is inserted as given, with no trimming or normalising of slashes.
                return $"sites/{siteId}/{absoluteSiteFilePathWithName}";
            }
        }

        public class FileItems
        {
            /// <summary>
            /// All business data must be stored within under accountid folder
            /// </summary>
            public static string GenericFilePath(long accountId, TorroZo.Common.Storage.StorageType storageType, string fileExtension, string subFolderPath = null)
            {
                // Surrounding whitespace and slashes are stripped, so " /reports/q1/ " becomes
                // "/reports/q1" and is placed right after the account id.
                var subFolder = subFolderPath.IsNotNullOrEmpty() ? $"/{subFolderPath.Trim().Trim('/')}" : string.Empty;
                var bizDataFolder = $"biz-data/{accountId}{subFolder}";
                // Only WebsiteBackups and WebsiteMedia use this accounts root; every other storage
                // type lives under biz-data.
                var accountFolder = $"accounts/{accountId}{subFolder}";

                switch (storageType)
                {
                    case TorroZo.Common.Storage.StorageType.BusinessDocuments:
                        // The extension is appended directly after the GUID, so any leading dot
                        // must already be part of fileExtension.
                        return $"{bizDataFolder}/biz-docs/{Guid.NewGuid()}{fileExtension}";
                    case TorroZo.Common.Storage.StorageType.BusinessDocumentImports:
                        return $"{bizDataFolder}/biz-docs/imports/{Guid.NewGuid()}{fileExtension}";
                    case TorroZo.Common.Storage.StorageType.BusinessDocumentExports:
                        return $"{bizDataFolder}/biz-docs/exports/{Guid.NewGuid()}{fileExtension}";
                    case TorroZo.Common.Storage.StorageType.ContactPhotos:
                        return $"{bizDataFolder}/biz-docs/contact-photos/{Guid.NewGuid()}{fileExtension}";
                    case TorroZo.Common.Storage.StorageType.EmailStorage:
                        return $"{bizDataFolder}/email-storage/{Guid.NewGuid()}{fileExtension}";
                    case TorroZo.Common.Storage.StorageType.Other:
                        return $"{bizDataFolder}/other/{Guid.NewGuid()}{fileExtension}";
                    case TorroZo.Common.Storage.StorageType.WebsiteTemplate:
                        return $"{bizDataFolder}/website/templates/{Guid.NewGuid()}{fileExtension}";
                    case TorroZo.Common.Storage.StorageType.WebsiteBackups:
                        return $"{accountFolder}/site-backups/{Guid.NewGuid()}{fileExtension}";
                    case TorroZo.Common.Storage.StorageType.WebsiteMedia:
                        return $"{accountFolder}/site-media/{Guid.NewGuid()}{fileExtension}";
                    default:
                        // Storage types not listed above land in an unclassified folder under
                        // biz-data instead of failing.
                        return $"{bizDataFolder}/unclassified/{Guid.NewGuid()}{fileExtension}";
                }
            }

            public static string GenericFileCachePath(long fileItemId, string fileExtension,
                TorroZo.Common.Storage.StorageType storageType, int width = 0, int height = 0, bool trimmed = false,
                string fillBackgroundHex = null, string customExtension = null, int ha = 0, int va = 0)
            {
                // Cache roots carry no account id, so keys stay distinct only through the file
                // item id.
                var bizDataFolder = "biz-data-cache";
                var accountFolder = "accounts-cache";
                // A non-empty customExtension replaces the original extension, for example when a
                // rendition is produced in another format.
                fileExtension = customExtension.IsNotNullOrEmpty() ? customExtension : fileExtension;
                // Non-positive alignment values are dropped; ha 2 with va 0 gives "ha-2", and both
                // values give "ha-2va-3".
                var alignment = $"{(ha <= 0 ? "" : "ha-" + ha)}{(va <= 0 ? "" : "va-" + va)}";

                // Width 200, height 100, trimmed, ha 2 and fill "fff" give
                // "200-100-trimmedha-2-fff" before hashing, and a null fill leaves a trailing "-".
                // Any change to this format changes every cache key.
                var scaledImageNameHashCode =
                    $"{width}-{height}{(trimmed ? "-trimmed" : "")}{alignment}-{fillBackgroundHex}".MD5Encrypt();
                switch (storageType)
                {
                    // The four business-document types share one cache folder, unlike their
                    // separate folders for originals.
                    case TorroZo.Common.Storage.StorageType.BusinessDocuments:
                    case TorroZo.Common.Storage.StorageType.BusinessDocumentImports:
                    case TorroZo.Common.Storage.StorageType.BusinessDocumentExports:
                    case TorroZo.Common.Storage.StorageType.ContactPhotos:
                        return $"{bizDataFolder}/biz-docs/{fileItemId}-{scaledImageNameHashCode}{fileExtension}";
                    case TorroZo.Common.Storage.StorageType.EmailStorage:
                        return $"{bizDataFolder}/email-storage/{fileItemId}-{scaledImageNameHashCode}{fileExtension}";
                    case TorroZo.Common.Storage.StorageType.Other:
                        return $"{bizDataFolder}/other/{fileItemId}-{scaledImageNameHashCode}{fileExtension}";
                    case TorroZo.Common.Storage.StorageType.WebsiteTemplate:
                        return
                            $"{bizDataFolder}/website/templates/{fileItemId}-{scaledImageNameHashCode}{fileExtension}";
                    case TorroZo.Common.Storage.StorageType.WebsiteBackups:
                        return $"{accountFolder}/site-backups/{fileItemId}-{scaledImageNameHashCode}{fileExtension}";
                    case TorroZo.Common.Storage.StorageType.WebsiteMedia:
                        return $"{accountFolder}/site-media/{fileItemId}-{scaledImageNameHashCode}{fileExtension}";
                    default:
                        return $"{bizDataFolder}/unclassified/{fileItemId}-{scaledImageNameHashCode}{fileExtension}";
                }
            }
        }

        public static class BusinessDocs
        {
            public static string OrderConfirmationPdfPath(long accountId, long orderId)
            {
                // Order confirmations and packing slips share the orders folder and differ only by
                // the "-packing" suffix. Each is named by its id alone, so regenerating a document
                // maps to the same key.
                return $"biz-data/{accountId}/docs/orders/{orderId}.pdf";
            }

            public static string InvoicePdfPath(long accountId, long invoiceId)
            {
                return $"biz-data/{accountId}/docs/invoices/{invoiceId}.pdf";
            }

            public static string PackingSlipPdfPath(long accountId, long orderId)
            {
                return $"biz-data/{accountId}/docs/orders/{orderId}-packing.pdf";
            }
        }
    }
}
