/*
 * Shows deferrable movements in groups, together with three collapsible panels and a
 * deferral-months slider, all driven by AgruparMovimientosAplazablesViewModel. The view model's
 * expanded flags are bound to the helper properties, which open or close the panels. When the user
 * toggles a panel, Expandable_OnExpandedChanged writes the new state back to the view model. The
 * grouped movements are flattened into a single list in which each group key is followed by its
 * items. Tapping a movement item runs SeleccionarMovimientoCommand. The event subscriptions exist
 * only between OnResume and OnPause.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true, popBackStack: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.PopToTop)]
    [Register("torteza.droid.views.AgruparMovimientosAplazablesView")]
    public class AgruparMovimientosAplazablesView : BaseFragment<AgruparMovimientosAplazablesViewModel>
    {
        private View view;

        private MvxRecyclerView rvMovimientos;
        private ExpandableLayout elCuentas;
        private ExpandableLayout elMovimientos;
        private ExpandableLayout elAplazamiento;
        private AppCompatSeekBar aplazamientoSlider;

        private ICommand itemClickCommand;

        /// <summary>
        /// These backing fields hold the last value the binding pushed for each panel. The setters
        /// below act on each value at once.
        /// </summary>
        private bool _cuentasExpandedHelper;
        private bool _movimientosExpandedHelper;
        private bool _aplazamientoExpandedHelper;

        protected override int FragmentId => 2131558567;

        /// <summary>
        /// The command is created lazily on first access and then reused, so the RecyclerView
        /// always receives the same instance.
        /// </summary>
        public ICommand ItemClickCommand
        {
            get { return itemClickCommand ?? (itemClickCommand = new MvxCommand<object>(ItemClicked)); }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            rvMovimientos = view.FindViewById<MvxRecyclerView>(2131363274);
            elCuentas = view.FindViewById<ExpandableLayout>(2131362397);
            elMovimientos = view.FindViewById<ExpandableLayout>(2131362422);
            elAplazamiento = view.FindViewById<ExpandableLayout>(2131362379);
            aplazamientoSlider = view.FindViewById<AppCompatSeekBar>(2131361923);

            // This is set after rvMovimientos is found and before any binding is applied, so taps
            // go through ItemClicked.
            rvMovimientos.ItemClick = this.ItemClickCommand;

            // The bindings target the helper properties rather than the panels themselves. The
            // helpers then call ShowNow or HideNow. They are created after the panel fields are
            // assigned, so the first value pushed can already act on the panels.
            var set = this.CreateBindingSet<AgruparMovimientosAplazablesView, AgruparMovimientosAplazablesViewModel>();
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasExpanded);
            set.Bind(this).For(v => v.MovimientosExpandedHelper).To(vm => vm.MovimientosExpanded);
            set.Bind(this).For(v => v.AplazamientoExpandedHelper).To(vm => vm.AplazamientoExpanded);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Each subscription made here is matched by an unsubscription in OnPause. Without that
            // match, every resume would add a duplicate handler.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            elCuentas.OnExpandedChanged += Expandable_OnExpandedChanged;
            elMovimientos.OnExpandedChanged += Expandable_OnExpandedChanged;
            elAplazamiento.OnExpandedChanged += Expandable_OnExpandedChanged;

            // Apply the values the view model already holds, since no change event reports them.
            ViewModel_PropertyChanged(ViewModel, new PropertyChangedEventArgs(nameof(ViewModel.Movimientos)));
            // Max is applied before Min, in the order of these calls.
            ViewModel_PropertyChanged(ViewModel, new PropertyChangedEventArgs(nameof(ViewModel.MaximoMesesAplazamiento)));
            ViewModel_PropertyChanged(ViewModel, new PropertyChangedEventArgs(nameof(ViewModel.MinimoMesesAplazamiento)));
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            elCuentas.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elMovimientos.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elAplazamiento.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Movimientos))
            {
                // A null Movimientos gives an empty list through GetFlattenedList, so the
                // RecyclerView is cleared instead of throwing.
                rvMovimientos.ItemsSource = GetFlattenedList(ViewModel.Movimientos?.ToList());
            }
            else if (e.PropertyName == nameof(ViewModel.MaximoMesesAplazamiento))
            {
                aplazamientoSlider.Max = ViewModel.MaximoMesesAplazamiento;
            }
            else if (e.PropertyName == nameof(ViewModel.MinimoMesesAplazamiento))
            {
                aplazamientoSlider.Min = ViewModel.MinimoMesesAplazamiento;
            }
        }

        /// <summary>
        /// The sender is compared by reference to tell which of the three panels changed. The new
        /// expanded state is then copied into the matching view model flag.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuentas)
            {
                ViewModel.CuentasExpanded = e;
            }
            else if (sender == elMovimientos)
            {
                ViewModel.MovimientosExpanded = e;
            }
            else if (sender == elAplazamiento)
            {
                ViewModel.AplazamientoExpanded = e;
            }
        }

        private void ItemClicked(object obj)
        {
            // Rows that are not AgruparMovimientoListItemViewModel are ignored by the click
            // handler. This includes group keys from the flattened list.
            var movimiento = obj as AgruparMovimientoListItemViewModel;
            if (movimiento is not null)
            {
                ViewModel.SeleccionarMovimientoCommand.Execute(movimiento);
            }
        }

        /// <summary>
        /// Builds the flattened list by putting each group's key in front of that group's items.
        /// For example, group A with items a1 and a2, then group B with b1, gives [A, a1, a2, B,
        /// b1], which is five entries. A null input returns an empty list.
        /// </summary>
        public List<object> GetFlattenedList(IList<ItemGroup<AgruparMovimientoListItemViewModel>> movimientosAgrupados)
        {
            var lista = new List<object>();

            if (movimientosAgrupados == null)
            {
                return lista;
            }

            foreach (var grupo in movimientosAgrupados)
            {
                lista.Add(grupo.Key);
                lista.AddRange(grupo);
            }

            return lista;
        }

        /// <summary>
        /// The setter stores the value and opens or closes the panel immediately. The ?. stops it
        /// from throwing if it runs while elCuentas is still null. The same pattern is used for the
        /// two helpers below.
        /// </summary>
        public bool CuentasExpandedHelper
        {
            get => _cuentasExpandedHelper;
            set
            {
                _cuentasExpandedHelper = value;
                if (CuentasExpandedHelper)
                {
                    elCuentas?.ShowNow();
                }
                else
                {
                    elCuentas?.HideNow();
                }
            }
        }

        public bool MovimientosExpandedHelper
        {
            get => _movimientosExpandedHelper;
            set
            {
                _movimientosExpandedHelper = value;
                if (MovimientosExpandedHelper)
                {
                    elMovimientos?.ShowNow();
                }
                else
                {
                    elMovimientos?.HideNow();
                }
            }
        }

        public bool AplazamientoExpandedHelper
        {
            get => _aplazamientoExpandedHelper;
            set
            {
                _aplazamientoExpandedHelper = value;
                if (AplazamientoExpandedHelper)
                {
                    elAplazamiento?.ShowNow();
                }
                else
                {
                    elAplazamiento?.HideNow();
                }
            }
        }
    }
}
