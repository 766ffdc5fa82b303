/*
 * Signature step fragment in the cash withdrawal flow. It only passes its layout id to the base
 * fragment; every lifecycle override just calls the base class.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorreosCashSacarEfectivoFirmaView")]
    public class CorreosCashSacarEfectivoFirmaView : BaseFragment<CorreosCashSacarEfectivoFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_correos_cash_sacar_efectivo_firma;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The inflated view comes from the base fragment and is returned as is. The fragment
            // keeps no references to child views and attaches no handlers.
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
