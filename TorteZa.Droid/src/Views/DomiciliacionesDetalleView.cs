/*
 * Detail fragment shown in the main activity's content frame. It supplies only its layout id, so
 * everything on screen comes from that layout and the base fragment. The lifecycle overrides
 * simply forward to the base.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content_frame, true)]
    [Register("torteza.droid.views.DomiciliacionesDetalleView")]
    public class DomiciliacionesDetalleView : BaseFragment<DomiciliacionesDetalleViewModel>
    {
        /// <summary>
        /// Layout resource this fragment hands to its base class.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_domiciliacion_detalle;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The root view comes from the base class unchanged.
            View view = base.OnCreateView(inflater, container, savedInstanceState);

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
