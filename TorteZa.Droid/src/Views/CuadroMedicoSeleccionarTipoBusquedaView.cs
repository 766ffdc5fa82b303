/*
 * Shows the screen from cuadro_medico_seleccionar_tipo_busqueda_view as a fragment in the main
 * activity's content frame, and hides the activity's shared toolbar while that screen is visible.
 * OnCreateView finds the toolbar once and keeps it in a field. OnResume then hides it and OnStop
 * shows it again. The field must therefore be set before either of those runs, and the Android
 * fragment lifecycle ensures this by calling OnCreateView first.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Threading.Tasks;
using Android.App;using Android.Graphics;using Android.OS;using Android.Text;using Android.Views;using Android.Widget;using Android.Content;using Android.Views.InputMethods;using MvvmCross.Platforms.Android.Presenters.Attributes;using TorteZa.Core.ViewModels.Seguros;
 
using TorteZa.Core.ViewModels.Seguros.Servicios.Auto;using MvvmCross.Commands;using MvvmCross.Navigation.EventArguments;using Android.Gms.Maps;using Android.Gms.Maps.Model;using TorteZa.Core.ViewModels;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System.Runtime.CompilerServices;
using Android.Provider;
using Android.Runtime;
using MvvmCross.DroidX.RecyclerView;
using TorteZa.Core.ViewModels.Seguros.Servicios.Auto.Parcial;
using TorteZa.Droid.Helpers;
using System.Timers;
using Action = System.Action;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using TorteZa.Core;
using TorteZa.Core.Helpers;
using MvvmCross;
using TorteZa.Core.Services;
using TorteZa.Core.Models;
using AndroidX.Core.Content;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The third argument adds each transaction to the back stack, so Back returns to the earlier
    /// screen and this fragment can later resume again.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuadroMedicoSeleccionarTipoBusquedaView")]
    public class CuadroMedicoSeleccionarTipoBusquedaView : BaseFragment<CuadroMedicoSeleccionarTipoBusquedaViewModel>
    {
        /// <summary>
        /// Null until OnCreateView runs, and both lifecycle overrides below rely on it.
        /// </summary>
        private Toolbar toolbar;

        /// <summary>
        /// Layout resource id handed to BaseFragment for this screen.
        /// </summary>
        protected override int FragmentId
        {
            get
            {
                return Resource.Layout.cuadro_medico_seleccionar_tipo_busqueda_view;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the activity because the toolbar lives outside this fragment's layout.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {

            base.OnResume();

            // Hidden on every resume, since another screen may have shown it while this one was in
            // the back stack.
            toolbar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Adds nothing to the base call, so the toolbar stays hidden while the screen is only
        /// paused.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
        }

        /// <summary>
        /// Restores the shared toolbar before the next screen appears. Without this it would stay
        /// hidden elsewhere.
        /// </summary>
        public override void OnStop()
        {
            toolbar.Visibility = ViewStates.Visible;
            base.OnStop();
        }
    }
}
