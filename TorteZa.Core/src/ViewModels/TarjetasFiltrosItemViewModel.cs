/*
 * Holds the state of a card-movement filter. It keeps a date range, four preset-period flags, an
 * amount range as text with AmountViewModel companions, the collection of applied filters, and
 * flags for deferred movements and pending authorizations. Every property except the two
 * AmountViewModel ones raises a change notification through SetProperty when its value changes.
 * Nothing here ties the values together, so the exclusivity of the period flags, the order of the
 * range ends and the parsing of the amount text are left to the code that uses this class.
 */
using TorteZa.Core.Models;
using System;
using System.Collections.ObjectModel;

namespace TorteZa.Core.ViewModels
{
    public class TarjetasFiltrosItemViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// Both dates are nullable, so either end of the range may be left unset.
        /// </summary>
        private DateTime? _FechaDesde;
        private DateTime? _FechaHasta;
        private bool _MesActualSeleccionado;
        private bool _mesAnteriorSeleccionado;
        private bool _ultimos90DiasSeleccionado;
        private bool _anioActualSeleccionado;
        /// <summary>
        /// Amount bounds stay as entered text; nothing here parses or validates them.
        /// </summary>
        private string _ImporteDesde;
        private string _ImporteHasta;
        private ObservableCollection<KeyValueString> _filtrosAplicados;
        private bool _AplazadosSeleccionado;
        private bool _AutorizacionesPendientesSeleccionado;

        public DateTime? FechaDesde
        {
            get { return _FechaDesde; }
            set { SetProperty(ref _FechaDesde, value, nameof(FechaDesde)); }
        }

        public DateTime? FechaHasta
        {
            get { return _FechaHasta; }
            set { SetProperty(ref _FechaHasta, value, nameof(FechaHasta)); }
        }

        public bool MesActualSeleccionado
        {
            get { return _MesActualSeleccionado; }
            set { SetProperty(ref _MesActualSeleccionado, value, nameof(MesActualSeleccionado)); }
        }
        public bool MesAnteriorSeleccionado
        {
            get { return _mesAnteriorSeleccionado; }
            set { SetProperty(ref _mesAnteriorSeleccionado, value, nameof(MesAnteriorSeleccionado)); }
        }

        public bool Ultimos90DiasSeleccionado
        {
            get { return _ultimos90DiasSeleccionado; }
            set { SetProperty(ref _ultimos90DiasSeleccionado, value, nameof(Ultimos90DiasSeleccionado)); }
        }

        public bool AnioActualSeleccionado
        {
            get { return _anioActualSeleccionado; }
            set { SetProperty(ref _anioActualSeleccionado, value, nameof(AnioActualSeleccionado)); }
        }

        public string ImporteDesde
        {
            get { return _ImporteDesde; }
            set { SetProperty(ref _ImporteDesde, value, nameof(ImporteDesde)); }
        }

        public string ImporteHasta
        {
            get { return _ImporteHasta; }
            set { SetProperty(ref _ImporteHasta, value, nameof(ImporteHasta)); }
        }

        /// <summary>
        /// Plain auto-properties: assigning them raises no change notification, unlike the rest.
        /// </summary>
        public AmountViewModel ImporteDesdeAmount { get; set; }
        public AmountViewModel ImporteHastaAmount { get; set; }

        /// <summary>
        /// Replacing the collection notifies through SetProperty; adding or removing items is
        /// reported by the ObservableCollection itself.
        /// </summary>
        public ObservableCollection<KeyValueString> FiltrosAplicados
        {
            get { return _filtrosAplicados; }
            set { SetProperty(ref _filtrosAplicados, value, nameof(FiltrosAplicados)); }
        }

        public bool AplazadosSeleccionado
        {
            get { return _AplazadosSeleccionado; }
            set { SetProperty(ref _AplazadosSeleccionado, value, nameof(AplazadosSeleccionado)); }
        }

        public bool AutorizacionesPendientesSeleccionado
        {
            get { return _AutorizacionesPendientesSeleccionado; }
            set { SetProperty(ref _AutorizacionesPendientesSeleccionado, value, nameof(AutorizacionesPendientesSeleccionado)); }
        }
    }
}
