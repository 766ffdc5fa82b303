/*
 * Holds two selection flags and a collection of applied key/value filters; each setter goes
 * through SetProperty, so a bound view is notified when the value is assigned.
 */
using TorteZa.Core.Models;
using System.Collections.ObjectModel;

namespace TorteZa.Core.ViewModels.AgendaCuentas.Parcial
{
    public class AgendaCuentasFiltroItemViewModel : ParcialBaseViewModel
    {
        private bool _CuentasSeleccionado;
        private bool _CuentasConfianzaSeleccionado;

        public bool CuentasSeleccionado
        {
            get { return _CuentasSeleccionado; }
            set { SetProperty(ref _CuentasSeleccionado, value); }
        }

        public bool CuentasConfianzaSeleccionado
        {
            get { return _CuentasConfianzaSeleccionado; }
            set { SetProperty(ref _CuentasConfianzaSeleccionado, value); }
        }

        /// <summary>
        /// Assigning a new collection raises the property change, while adding or removing items is
        /// signalled only through ObservableCollection's own collection events.
        /// </summary>
        private ObservableCollection<KeyValueString> _filtrosAplicados;
        public ObservableCollection<KeyValueString> FiltrosAplicados
        {
            get { return _filtrosAplicados; }
            set { SetProperty(ref _filtrosAplicados, value); }
        }
    }
}
