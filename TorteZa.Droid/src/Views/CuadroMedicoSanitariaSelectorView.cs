/*
 * Hides the host activity's shared toolbar while this selector screen is in use. The toolbar is
 * looked up on the activity in OnCreateView, hidden after each OnResume and shown again in OnStop.
 * A pause with no stop leaves it hidden.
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
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuadroMedicoSanitariaSelectorView")]
    public class CuadroMedicoSanitariaSelectorView : BaseFragment<CuadroMedicoSanitariaSelectorViewModel>
    {
        /// <summary>
        /// Belongs to the activity, not to this fragment's layout, so other screens see the
        /// visibility changes made here.
        /// </summary>
        private Toolbar toolbar;

        protected override int FragmentId
        {
            get
            {
                return Resource.Layout.cuadro_medico_sanitaria_selector_view;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // This must run in OnCreateView, because OnResume and OnStop use the field with no
            // null check.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
           
            return view;
        }

        public override void OnResume()
        {

            base.OnResume();

            // Set after base.OnResume, so the hidden state holds whenever this fragment is in
            // front.
            toolbar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Adds nothing to the base class; the toolbar stays hidden until OnStop.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            // Restored before the base stop, so the activity shows its toolbar again for whatever
            // it displays next.
            toolbar.Visibility = ViewStates.Visible;
            base.OnStop();
        }
    }
}
