/*
 * Reports which marketing product a horizontal carousel came to rest on after a swipe. When the
 * RecyclerView stops scrolling, the last fully visible position is used as an index into the
 * supplied product list. The matching element is handed to the view model's swipe command.
 */
using System.Linq;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    public class CarruselMarketingOnScrollListener : RecyclerView.OnScrollListener
    {
        private HomeResumenViewModel _viewModel;
        private System.Collections.Generic.List<ModuloHomeProductoMarketingViewModel> _productosMarketingHelper;
        
        public CarruselMarketingOnScrollListener(HomeResumenViewModel viewModel, System.Collections.Generic.List<ModuloHomeProductoMarketingViewModel> productosMarketingHelper)
        {
            _viewModel = viewModel;
            _productosMarketingHelper = productosMarketingHelper;
        }
        
        public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
        {
            base.OnScrollStateChanged(recyclerView, newState);

            if (newState == RecyclerView.ScrollStateIdle)
            {
                // The cast requires the RecyclerView to use a LinearLayoutManager. The call
                // returns -1 when no item is completely visible, and the next check drops that
                // case.
                int position = ((LinearLayoutManager)recyclerView.GetLayoutManager()).FindLastCompletelyVisibleItemPosition();
                if (position >= 0)
                {
                    // A null list yields a null Count, so the comparison is false and nothing
                    // runs. With 3 products, only positions 0 to 2 pass. The list must follow the
                    // adapter's item order for the index to pick the right product.
                    if (position <= _productosMarketingHelper?.Count - 1)
                    {
                        _viewModel?.ProductoMarketingDeslizarCommand.ExecuteAsync(_productosMarketingHelper?.ElementAt(position));
                    }
                }
            }
        }
    }
}
