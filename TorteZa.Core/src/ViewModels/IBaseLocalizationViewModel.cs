/*
 * Key-based text lookup, where GetLocalizedText may return null but GetLocalizedSharedText is
 * declared non-nullable.
 */
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public interface IBaseLocalizationViewModel : IMvxViewModel
    {
        string? GetLocalizedText(string key);

        string GetLocalizedSharedText(string key);
    }
}
