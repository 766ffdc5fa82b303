/*
 * Contract that fixes a picked media file's orientation asynchronously, returning a bool.
 */
using Microsoft.Maui.Storage;

namespace Mobile.Platform.Media;

public interface IMediaFileExtensions
{
    Task<bool> FixOrientationAsync(FileResult file);
}
