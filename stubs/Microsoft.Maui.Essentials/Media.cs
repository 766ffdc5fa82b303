// Stands in for the Android half of Microsoft.Maui.Media (Microsoft.Maui.Essentials): this host
// has no camera and no gallery, so capture is not supported and a capture or pick asked for anyway
// is recorded and ends as one that the user cancelled (null).
using Microsoft.Maui.Storage;

namespace Microsoft.Maui.Media;

public class MediaPickerOptions
{
}

public static class MediaPicker
{
    public static bool IsCaptureSupported => false;

    public static Task<FileResult> CapturePhotoAsync(MediaPickerOptions options = null)
    {
        AppFolder.Record("MediaPicker.CapturePhotoAsync");
        return Task.FromResult<FileResult>(null);
    }

    public static Task<FileResult> PickPhotoAsync(MediaPickerOptions options = null)
    {
        AppFolder.Record("MediaPicker.PickPhotoAsync");
        return Task.FromResult<FileResult>(null);
    }

    public static Task<FileResult> CaptureVideoAsync(MediaPickerOptions options = null)
    {
        AppFolder.Record("MediaPicker.CaptureVideoAsync");
        return Task.FromResult<FileResult>(null);
    }

    public static Task<FileResult> PickVideoAsync(MediaPickerOptions options = null)
    {
        AppFolder.Record("MediaPicker.PickVideoAsync");
        return Task.FromResult<FileResult>(null);
    }
}
