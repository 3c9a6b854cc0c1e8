/*
 * Produces thumbnail bytes by calling an image processor found through reflection, and otherwise
 * returns the source stream's bytes unchanged. Arguments are forwarded in the same order, so both
 * signatures must stay aligned.
 */
using System.Reflection;
using TorroZo;

namespace TorroZo
{
    public class ImageUtils
    {
        public enum ImageFormats
        {
            Jpeg = 0,
            Bmp = 10,
            Png = 20,
            Ico = 30,
            Gif = 40,
            Unknown = 999
        }

        public static byte[] GetThumbnailImage(Stream sourceStream, int width, int height, 
            ImageFormats format = ImageFormats.Jpeg, bool trimPng = false, string fillBackgroundHex  ="#FFFFFF", decimal paddingRatio = 0.05m, int trimHorizontalAlignment = 0, int trimVerticalAlignment = 0,
            string? backgroundHexToReplace = null, decimal bgColorReplacementSensitivity = 0.2m)
        {
            // try using reflection to invoke the function if loaded in the assembly
            try
            {
                // Type.GetType returns null when this name is not found, so a missing processor
                // goes straight to the raw-bytes path without a warning.
                var processorType =
                    Type.GetType("TorroZo.Servers.Storage.Services.ImageProcessor, TorroZo.Servers.Storage");
                if (processorType != null)
                {
                    var thumbnailMethod =
                        processorType.GetMethod("GetThumbnailImage", BindingFlags.Static | BindingFlags.Public);
                    if (thumbnailMethod != null)
                    {
                        // The format is matched by number: Png (20) becomes whichever member of
                        // the processor's ImageFormats equals 20.
                        var processorFormat = Enum.ToObject(processorType.GetNestedType("ImageFormats")!, (int)format);
                        return (byte[])thumbnailMethod.Invoke(null, new object?[]
                        {
                            sourceStream, width, height, processorFormat, trimPng, fillBackgroundHex, paddingRatio,
                            trimHorizontalAlignment, trimVerticalAlignment, backgroundHexToReplace,
                            bgColorReplacementSensitivity
                        })!;
                    }
                }
            }
            catch (Exception ex)
            {
                SelsaBex.LogWarning("Failed to use advanced image processor, falling back to basic mode", ex);
            }

            // Rewinding covers a processor that read part of the stream before failing; it needs a
            // seekable stream, and the size and other options are ignored on this path.
            sourceStream.Position = 0;
            return FileUtils.ReadStreamToEnd(sourceStream);
        }
    }
}
