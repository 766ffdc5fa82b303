/*
 * Contract for making thumbnails in one of four sizes and for compressing an image to a maximum
 * number of bytes.
 */
namespace TorteZa.Core.Services
{
    public enum ImageSize
    {
        Normal,
        Small,
        Thumbnail,
        Tiny
    }

    public interface IImageService
    {
        byte[] CreateThumbnail(byte[] imgArray, ImageSize size);
        byte[] CompressImage(byte[] imgArray, long maxSizeInBytes);
    }
}
