/*
 * Builds a file name from a fresh random GUID followed by the item's FileExtensionName, appended
 * as-is.
 */
using System;
using TorroZo.Common.Storage;

namespace TorroZo
{
    public static class FileItemHelper
    {
        public static string GenerateRandomFileName(this FileItem fileItem)
        {
            return $"{Guid.NewGuid()}{fileItem.FileExtensionName}";
        }
    }
}
