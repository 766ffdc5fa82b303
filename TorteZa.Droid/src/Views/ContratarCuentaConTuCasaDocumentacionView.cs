/*
 * Shows the documentation step as a fragment in the main activity's content area;
 * base.OnCreateView builds the view from the layout named by FragmentId, and the lifecycle
 * overrides only pass through to the base.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_main, true)]
    [Register("torteza.droid.views.ContratarCuentaConTuCasaDocumentacionView")]
    public class ContratarCuentaConTuCasaDocumentacionView : BaseFragment<ContratarCuentaConTuCasaDocumentacionViewModel>
    {
        private View? view;

        /// <summary>
        /// Layout resource that the base class builds the fragment's view from.
        /// </summary>
        protected override int FragmentId => Resource.Layout.contratar_cuentacontucasa_documentacion_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The created view is kept in a field as well as returned.
            view = base.OnCreateView(inflater, container, savedInstanceState);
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
