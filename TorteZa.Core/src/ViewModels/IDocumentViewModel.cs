/*
 * Document view model contract with an async handler for granted write permission.
 */
namespace TorteZa.Core.ViewModels
{
    public interface IDocumentViewModel
    {
        Task OnWritePermissionGranted();
    }
}
