using TorteZa.Core.ViewModels;

namespace TorteZa.Droid
{
    /// <summary>
    /// Told when the user taps the product of a product pager page.
    /// </summary>
    public interface IProductoPagerFragmentHandler
    {
        void OnItemClicked(ProductViewModel selectedViewModel);
    }
}
