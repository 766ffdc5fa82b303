/*
 * Contract for items with a settable IsSelected flag, used to mark selection.
 */
namespace TorteZa.Core.ViewModels
{
    public interface ISelectable
    {
        bool IsSelected { get; set; }
    }
}
