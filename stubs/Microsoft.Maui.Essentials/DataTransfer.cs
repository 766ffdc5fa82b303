// Stands in for the Android half of Microsoft.Maui.ApplicationModel.DataTransfer
// (Microsoft.Maui.Essentials): the clipboard holds the text in the process, and a share, which no
// app on this host can take, is recorded in the app folder's requests.log.
using Microsoft.Maui.Storage;

namespace Microsoft.Maui.ApplicationModel.DataTransfer;

public interface IClipboard
{
    Task SetTextAsync(string text);
}

public static class Clipboard
{
    public static IClipboard Default { get; } = new ProcessClipboard();

    public static Task SetTextAsync(string text) => Default.SetTextAsync(text);

    sealed class ProcessClipboard : IClipboard
    {
        string text;

        public Task SetTextAsync(string text)
        {
            this.text = text;
            return Task.CompletedTask;
        }
    }
}

public class ShareTextRequest
{
    public string Title { get; set; }

    public string Text { get; set; }

    public string Uri { get; set; }
}

public class ShareFile : FileBase
{
    public ShareFile(string fullPath) : base(fullPath) { }
}

public class ShareMultipleFilesRequest
{
    public string Title { get; set; }

    public List<ShareFile> Files { get; set; } = new();
}

public static class Share
{
    public static Task RequestAsync(ShareTextRequest request)
    {
        AppFolder.Record("Share.Text", request.Title, request.Text, request.Uri);
        return Task.CompletedTask;
    }

    public static Task RequestAsync(ShareMultipleFilesRequest request)
    {
        AppFolder.Record("Share.Files", request.Title, string.Join(",", request.Files.Select(f => f.FullPath)));
        return Task.CompletedTask;
    }
}
