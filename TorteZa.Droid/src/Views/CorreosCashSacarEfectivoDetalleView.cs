/*
 * Detail fragment in the cash withdrawal flow. It hands its layout id to the base fragment through
 * FragmentId and adds no behaviour of its own in any lifecycle step.
 */
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.Helpers;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorreosCashSacarEfectivoDetalleView")]
    public class CorreosCashSacarEfectivoDetalleView : BaseFragment<CorreosCashSacarEfectivoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_correos_cash_sacar_efectivo_detalle;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base fragment's result is returned unchanged. No child views are looked up and
            // no event handlers are attached, so OnResume and OnPause only call the base class.
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

        }

        public override void OnPause()
        {
            base.OnPause();

        }
    }
}
