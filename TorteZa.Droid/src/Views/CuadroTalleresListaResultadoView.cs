/*
 * Shows the screen from cuadro_talleres_lista_resultado_view in the main activity's content frame,
 * and binds its view model's Talleres list to a property on the fragment. OnCreateView builds an
 * MvvmCross binding set, maps the fragment's Talleres property to the view model's, and applies
 * it. After that, the binding writes the view model's list into the _Talleres field.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Threading.Tasks;
using Android.App;using Android.Graphics;using Android.OS;using Android.Text;using Android.Views;using Android.Widget;using Android.Content;using Android.Views.InputMethods;using MvvmCross.Platforms.Android.Presenters.Attributes;using TorteZa.Core.ViewModels.Seguros;
 
using TorteZa.Core.ViewModels.Seguros.Servicios.Auto;using MvvmCross.Commands;using MvvmCross.Navigation.EventArguments;using Android.Gms.Maps;using Android.Gms.Maps.Model;using TorteZa.Core.ViewModels;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System.Runtime.CompilerServices;
using Android.Provider;
using Android.Runtime;
using MvvmCross.DroidX.RecyclerView;
using TorteZa.Core.ViewModels.Seguros.Servicios.Auto.Parcial;
using TorteZa.Droid.Helpers;
using System.Timers;
using Action = System.Action;
using TorteZa.Core;
using TorteZa.Core.Helpers;
using MvvmCross;
using TorteZa.Core.Services;
using TorteZa.Core.Models;
using AndroidX.Core.Content;
using MvvmCross.Plugin.Messenger;
using AndroidX.ViewPager2.Widget;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuadroTalleresListaResultadoView")]
    public class CuadroTalleresListaResultadoView : BaseFragment<CuadroTalleresListaResultadoViewModel>
    {
        protected override int FragmentId
        {
            get
            {
                return Resource.Layout.cuadro_talleres_lista_resultado_view;
            }
        }

        /// <summary>
        /// Stays null until the binding applied in OnCreateView assigns it.
        /// </summary>
        private IList<CuadroTalleresResultadoListItemViewModel> _Talleres;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Typed set with this fragment as target and the view model as source, and bindings
            // declared on it take effect only at Apply.
            var set = this.CreateBindingSet<CuadroTalleresListaResultadoView, CuadroTalleresListaResultadoViewModel>();
            // The binding only stores the list. Nothing on this screen reads it.
            set.Bind(this).For(v => v.Talleres).To(vm => vm.Talleres);
            set.Apply();
            
            return view;
        }

        private void EtFiltro_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            ViewModel.BuscarCommand.Execute(sender.ToString());
        }

        /// <summary>
        /// Adds no behaviour, and unlike the toolbar screens this one leaves the activity toolbar
        /// as it is.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        /// <summary>
        /// Plain binding target that raises no change event, so values flow only from the view
        /// model into _Talleres.
        /// </summary>
        public IList<CuadroTalleresResultadoListItemViewModel> Talleres
        {
            get
            {
                return _Talleres;
            }
            set
            {
                _Talleres = value;
            }
        }
    }

}
