/*
 * Fragment for EditarOperacionesDestacadasDetalleViewModel that passes its layout id to the base
 * fragment through FragmentId and keeps the view returned by the base OnCreateView. Unlike the
 * confirmation fragment, it never touches the activity toolbar.
 */
using Android.Content.Res;
using Android.Gms.Location;
using Android.OS;
using Android.Views;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.RecyclerView.Widget;
using Com.Telerik.Widget.List;
using TorteZa.Core;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using SearchView = AndroidX.AppCompat.Widget.SearchView;



using Android.App;
using Android.Util;
using Android.Content;



namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Shown in the main view model's content frame; the overrides below only call the base class.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel),Resource.Id.content_frame, true)]
    public class EditarOperacionesDestacadasDetalleView : BaseFragment<EditarOperacionesDestacadasDetalleViewModel>
    {
        /// <summary>
        /// Layout resource given to the base fragment; OnCreateView here inflates nothing itself.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_editar_operaciones_destacadas_detalle;
		
		View view;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base result is stored before it is returned, so the field stays null until
            // OnCreateView has run.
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

        public override void OnStop()
        {
            base.OnStop();
        }
    }
}
