/*
 * Fragment in MainViewModel's content frame that inflates the signing layout through BaseFragment.
 * It does not hide or restore the toolbar.
 */
using Android.OS;
using Android.Views;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Android.Runtime.Register("torteza.droid.views.BizumIDRegistroFirmaView")]
    public class BizumIDRegistroFirmaView : BaseFragment<BizumIDRegistroFirmaViewModel>
    {
		protected override int FragmentId => Resource.Layout.fragment_bizum_id_solicitud_firma;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Only delegates to the base, which inflates the layout given by FragmentId.
			return base.OnCreateView(inflater, container, savedInstanceState);
		}
    }
}
