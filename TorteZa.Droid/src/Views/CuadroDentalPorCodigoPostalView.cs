/*
 * Fragment in the main navigation host that inflates its layout through the base class and binds
 * the view model's Especialidades into a property of its own; the value is only stored here, and
 * the resume and pause overrides just call the base.
 */
using Android.OS;
using Android.Runtime;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Main.HomeResume.Adapters;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Collections.Generic;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_host_fragment_content_main, true, fragmentArgumentsBinding: true)]
    [Register("torteza.droid.views.CuadroDentalPorCodigoPostalView")]
    public class CuadroDentalPorCodigoPostalView : BaseFragment<CuadroDentalPorCodigoPostalViewModel>
    {
        private IDictionary<int, string> _especialidades;

        protected override int FragmentId => Resource.Layout.fragment_cuadrodental_porcodigopostal;

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The binding set targets the fragment itself, so each Especialidades change from the
            // view model arrives through the setter below.
            var fluentBindingDescriptionSetFondoCard = this.CreateBindingSet<CuadroDentalPorCodigoPostalView, CuadroDentalPorCodigoPostalViewModel>();
            fluentBindingDescriptionSetFondoCard.Bind(this).For(v => v.Especialidades).To(vm => vm.Especialidades);
            fluentBindingDescriptionSetFondoCard.Apply();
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

        /// <summary>
        /// Keyed by int with string values; a null is accepted and simply replaces the stored
        /// dictionary.
        /// </summary>
        public IDictionary<int, string> Especialidades
        {
            get => _especialidades;
            set { 
                _especialidades = value;
            }
        }
    }
}
