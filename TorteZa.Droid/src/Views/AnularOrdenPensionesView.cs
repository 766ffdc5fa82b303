/*
 * Screen with two collapsible sections and a grouped order list, both kept in step with the view
 * model. Each section's open state flows both ways: view-model flags are bound to helper
 * properties whose setters open or close the section, and a user toggle writes the new state back
 * through OnExpandedChanged. Whenever the view model raises a change for Ordenes, the order list
 * is rebuilt by flattening the groups into rows with a header followed by its items.
 */
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    public class AnularOrdenPensionesView : BaseFragment<AnularOrdenPensionesViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_anular_orden_pensiones;

        private View view;
        private ExpandableLayout elCuentaPlanPensiones;
        private ExpandableLayout elOrdenes;
        private MvxRecyclerView rvDatosOrdenes;
        /// <summary>
        /// Backing fields for the bound helper properties below; they hold the last value the
        /// binding pushed.
        /// </summary>
        bool _CuentasExpandedHelper;
        bool _OrdenesExpandedHelper;
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            elCuentaPlanPensiones = view.FindViewById<ExpandableLayout>(Resource.Id.el_cuentas_pp);
            elOrdenes = view.FindViewById<ExpandableLayout>(Resource.Id.el_ordenes);
            rvDatosOrdenes = view.FindViewById<MvxRecyclerView>(Resource.Id.rv_datos_ordenes);
            
            var set = this.CreateBindingSet<AnularOrdenPensionesView, AnularOrdenPensionesViewModel>();
            // When the view model's flags change, the binding sets these helper properties and
            // their setters open or close the sections at once.
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasPlanPensionesExpanded);
            set.Bind(this).For(v => v.OrdenesExpandedHelper).To(vm => vm.OrdenesExpanded);
            set.Apply();

            return view;
        }
        
        public override void OnResume()
        {
            base.OnResume();
            
            // Both sections share one handler, which tells them apart by sender.
            elCuentaPlanPensiones.OnExpandedChanged += Expandable_OnExpandedChanged;
            elOrdenes.OnExpandedChanged += Expandable_OnExpandedChanged;
            
            
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            
            // A change to Ordenes made while paused went unheard, so it is raised again here to
            // rebuild the list; when Ordenes is null this is skipped and the list stays as it was.
            if (ViewModel.Ordenes != null)
                ViewModel.RaisePropertyChanged(nameof(ViewModel.Ordenes));
        }
        
        public override void OnPause()
        {
            base.OnPause();
            
            elCuentaPlanPensiones.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elOrdenes.OnExpandedChanged -= Expandable_OnExpandedChanged;

            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }
        
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the Ordenes change rebuilds the list; a null Ordenes (another account picked,
            // or none to cancel) empties it.
            if (e.PropertyName == nameof(ViewModel.Ordenes))
                rvDatosOrdenes.ItemsSource = GetFlattenedList(ViewModel.Ordenes?.ToList());
        }

        /// <summary>
        /// Copies a user toggle back to the matching view-model flag; a sender that is neither
        /// section is ignored.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuentaPlanPensiones)
                ViewModel.CuentasPlanPensionesExpanded = e;
            else if (sender == elOrdenes)
                ViewModel.OrdenesExpanded = e;
        }
        
        /// <summary>
        /// Example: groups A {a1, a2} and B {b1} give [A, a1, a2, B, b1], with group keys and items
        /// mixed as plain objects; null input gives an empty list.
        /// </summary>
        public List<object> GetFlattenedList(IList<ItemGroup<OrdenPensionesListItem>> ordenes)
        {
            var lista = new List<object>();
            
            if (ordenes == null)
                return lista;
            
            foreach (var group in ordenes)
            {
                lista.Add(group.Key); // agrega el título
                lista.AddRange(group); // agrega cada item del grupo
            }

            return lista;
        }
        
        /// <summary>
        /// The setter acts on every assignment, even when the value is unchanged, and the
        /// null-conditional calls skip a section that is absent from the layout.
        /// </summary>
        public bool CuentasExpandedHelper
        {
            get { return _CuentasExpandedHelper; }
            set
            {
                _CuentasExpandedHelper = value;
                if (_CuentasExpandedHelper)
                    elCuentaPlanPensiones?.ShowNow();
                else
                    elCuentaPlanPensiones?.HideNow();
            }
        }
        /// <summary>
        /// Same pattern as CuentasExpandedHelper, applied to the elOrdenes section.
        /// </summary>
        public bool OrdenesExpandedHelper
        {
            get { return _OrdenesExpandedHelper; }
            set
            {
                _OrdenesExpandedHelper = value;
                if (_OrdenesExpandedHelper)
                    elOrdenes?.ShowNow();
                else
                    elOrdenes?.HideNow();
            }
        }
    }
}
