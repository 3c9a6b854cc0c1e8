/*
 * Builds relative storage keys as plain strings for product pictures, site files, generic file
 * items and their cached variants, and business PDFs. Nested classes only group static builders;
 * no state is shared, and each call just formats its arguments. GenericFilePath embeds a new Guid,
 * so every call gives a distinct key. GenericFileCachePath and the BusinessDocs paths depend only
 * on their inputs, so the same inputs always lead back to the same key.
 */
using System;
using TorroZo.Common.Storage;

namespace TorroZo
{
    public class TorroZoStoragePaths
    {
        #region TorroZo.Common Namespace

        public class Products
        {
            /// <summary>
            /// Segments are account, product, then fileName, inserted unchanged with no trimming or
            /// escaping.
            /// </summary>
            public static string ProductPicture(long accountId, long productId, string fileName)
            {
                return $"products/images/{accountId}/{productId}/{fileName}";
            }
        }

        public class Websites
        {
            public static string SiteLogo(long siteId, string fileName)
                => $"sites/{siteId}/{fileName}";

            /// <summary>
            /// The file path is inserted unchanged, so the caller controls slashes: siteId 5 and
            /// "img/a.png" give "sites/5/img/a.png".
            /// </summary>
            public static string SiteStorageFile(long siteId, string absoluteSiteFilePathWithName)
                => $"sites/{siteId}/{absoluteSiteFilePathWithName}";
        }

        public class FileItems
        {
            public static string GenericFilePath(long accountId, StorageType storageType,
                string fileExtension, string subFolderPath = null)
            {
                #region biz-data

                // Whitespace is trimmed first, then slashes, and one leading slash is added: "
                // /a/b/ " becomes "/a/b". With no subfolder this is empty and the root ends at the
                // account id.
                var customSubFolderPath = subFolderPath.IsNotNullOrEmpty() ? $"/{subFolderPath.Trim().Trim('/')}" : string.Empty;

                // There are two roots: biz-data holds documents, email, other, templates and
                // unknown types, while accounts holds website backups and media. For example,
                // accountId 7 with subfolder "x" gives "biz-data/7/x".
                var relocatedFilesBizDataAccountRoot = $"biz-data/{accountId}{customSubFolderPath}";
                var relocatedFilesAccountRoot = $"accounts/{accountId}{customSubFolderPath}";

                // Each case appends a category folder, a fresh Guid and fileExtension. The
                // extension follows the Guid directly, so it must include its dot, such as ".pdf".
                switch (storageType)
                {
                    case StorageType.BusinessDocuments:
                        return $"{relocatedFilesBizDataAccountRoot}/biz-docs/{Guid.NewGuid()}{fileExtension}";
                    case StorageType.BusinessDocumentImports:
                        return $"{relocatedFilesBizDataAccountRoot}/biz-docs/imports/{Guid.NewGuid()}{fileExtension}";
                    case StorageType.BusinessDocumentExports:
                        return $"{relocatedFilesBizDataAccountRoot}/biz-docs/exports/{Guid.NewGuid()}{fileExtension}";
                    case StorageType.ContactPhotos:
                        return $"{relocatedFilesBizDataAccountRoot}/biz-docs/contact-photos/{Guid.NewGuid()}{fileExtension}";
                    case StorageType.EmailStorage:
                        return $"{relocatedFilesBizDataAccountRoot}/email-storage/{Guid.NewGuid()}{fileExtension}";
                    case StorageType.Other:
                        return $"{relocatedFilesBizDataAccountRoot}/other/{Guid.NewGuid()}{fileExtension}";
                    case StorageType.WebsiteTemplate:
                        return $"{relocatedFilesBizDataAccountRoot}/website/templates/{Guid.NewGuid()}{fileExtension}";
                    
                    case StorageType.WebsiteBackups:
                        return $"{relocatedFilesAccountRoot}/site-backups/{Guid.NewGuid()}{fileExtension}";
                    case StorageType.WebsiteMedia:
                        return $"{relocatedFilesAccountRoot}/site-media/{Guid.NewGuid()}{fileExtension}";

                    // Any storage type not listed above falls back to an unclassified folder under
                    // the biz-data root.
                    default:
                        return $"{relocatedFilesBizDataAccountRoot}/unclassified/{Guid.NewGuid()}{fileExtension}";
                }

                #endregion
            }


            public static string GenericFileCachePath(long fileItemId, string fileExtension, StorageType storageType,
                int width = 0, int height = 0, bool trimmed = false, string fillBackgroundHex = null,
                string customExtension = null, int ha = 0, int va = 0)
            {
                // The cache roots have no account segment, so fileItemId alone separates files of
                // different accounts.
                var relocatedFilesBizDataAccountRoot = "biz-data-cache";
                var relocatedFilesAccountRoot = "accounts-cache";

                fileExtension = customExtension.IsNotNullOrEmpty() ? customExtension : fileExtension;

                // Alignment values are included only when positive; 0 or a negative value leaves
                // them out.
                var haString = ha <= 0 ? "" : "ha-" + ha;
                var vaString = va <= 0 ? "" : "va-" + va;

                // The parameter text is passed through MD5Encrypt before use. For example, width
                // 200, height 100, trimmed, ha 2, no va and a null colour give
                // "200-100-trimmedha-2-" before hashing; ha and va join with no separator.
                var paramsString = $"{width}-{height}{(trimmed ? "-trimmed" : "")}{haString + vaString}-{fillBackgroundHex}".MD5Encrypt();

                switch (storageType)
                {
                    // These four types share one biz-docs cache folder, whereas GenericFilePath
                    // keeps imports, exports and contact photos apart.
                    case StorageType.BusinessDocuments:
                    case StorageType.BusinessDocumentImports:
                    case StorageType.BusinessDocumentExports:
                    case StorageType.ContactPhotos:
                        return $"{relocatedFilesBizDataAccountRoot}/biz-docs/{fileItemId}-{paramsString}{fileExtension}";
                    case StorageType.EmailStorage:
                        return $"{relocatedFilesBizDataAccountRoot}/email-storage/{fileItemId}-{paramsString}{fileExtension}";
                    case StorageType.Other:
                        return $"{relocatedFilesBizDataAccountRoot}/other/{fileItemId}-{paramsString}{fileExtension}";
                    case StorageType.WebsiteTemplate:
                        return $"{relocatedFilesBizDataAccountRoot}/website/templates/{fileItemId}-{paramsString}{fileExtension}";

                    case StorageType.WebsiteBackups:
                        return $"{relocatedFilesAccountRoot}/site-backups/{fileItemId}-{paramsString}{fileExtension}";
                    case StorageType.WebsiteMedia:
                        return $"{relocatedFilesAccountRoot}/site-media/{fileItemId}-{paramsString}{fileExtension}";

                    default:
                        return $"{relocatedFilesBizDataAccountRoot}/unclassified/{fileItemId}-{paramsString}{fileExtension}";
                }
            }
        }

        
        public static class BusinessDocs
        {
            public static string OrderConfirmationPdfPath(long accountId, long orderId)
            {
                return $"biz-data/{accountId}/docs/orders/{orderId}.pdf";
            }

            public static string InvoicePdfPath(long accountId, long invoiceId)
            {
                return $"biz-data/{accountId}/docs/invoices/{invoiceId}.pdf";
            }

            /// <summary>
            /// This shares the orders folder with confirmations and is told apart only by the
            /// "-packing" suffix on the order id.
            /// </summary>
            public static string PackingSlipPdfPath(long accountId, long orderId)
            {
                return $"biz-data/{accountId}/docs/orders/{orderId}-packing.pdf";
            }
        }

        #endregion TorroZo.Common Namespace
    }
}
