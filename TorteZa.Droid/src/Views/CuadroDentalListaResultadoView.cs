/*
 * Shows the search result list in a fragment that MvvmCross places in the container_cuadro_medico
 * region with a back-stack entry. After the base fragment inflates the layout, OnCreateView binds
 * the fragment's Centros property to the view model's Centros, so the fragment holds the list most
 * recently published.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using TorteZa.Core.ViewModels;
using Android.Views.InputMethods;

using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.container_cuadro_medico,
        addToBackStack: true)]
    [Register("torteza.droid.views.CuadroDentalListaResultadoView")]
    public class CuadroDentalListaResultadoView : BaseFragment<CuadroDentalListaResultadoViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_cuadrodental_resultado;
        /// <summary>
        /// Backing field for Centros, filled only through the binding.
        /// </summary>
        IList<CuadroMedicoResultadoListItemViewModel> _Centros;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            var bindingSet = this.CreateBindingSet<CuadroDentalListaResultadoView, CuadroDentalListaResultadoViewModel>();
            bindingSet.Bind(this).For(v => v.Centros).To(vm => vm.Centros);
            bindingSet.Apply();

            return view;
        }

        private void EtFiltro_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            // Passes sender.ToString() as the parameter of BuscarCommand.
            ViewModel.BuscarCommand.Execute(sender.ToString());
        }

        /// <summary>
        /// The setter only stores the list; it does not refresh any view.
        /// </summary>
        public IList<CuadroMedicoResultadoListItemViewModel> Centros 
        {
            get 
            {
                return _Centros;
            }
            set 
            {
                _Centros = value;
            }
        }

        /// <summary>
        /// The lifecycle overrides only call the base implementation.
        /// </summary>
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
