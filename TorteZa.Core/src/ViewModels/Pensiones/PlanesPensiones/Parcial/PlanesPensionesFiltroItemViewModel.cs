/*
 * Holds the state of a pension-plan filter as bindable properties with no logic of their own: an
 * optional date range, two month shortcuts and the list of filters applied.
 */
using System;
using MvvmCross;
using MvvmCross.Commands;

using TorteZa.Core.Models;
using System.Collections.ObjectModel;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.ViewModels.Pensiones.PlanesPensiones.Parcial
{
    public class PlanesPensionesFiltroItemViewModel : ParcialBaseViewModel
    {
        #region Propiedades

        DateTime? _FechaDesde;
        public DateTime? FechaDesde { get => _FechaDesde; set => SetProperty(ref _FechaDesde, value); }

        DateTime? _FechaHasta;
        public DateTime? FechaHasta { get => _FechaHasta; set => SetProperty(ref _FechaHasta, value); }

        /// <summary>
        /// The current-month and previous-month flags are independent. Nothing here clears one when
        /// the other is set, or fills FechaDesde and FechaHasta from them.
        /// </summary>
        bool _MesActualSeleccionado;
        public bool MesActualSeleccionado
        {
            get => _MesActualSeleccionado;
            set => SetProperty(ref _MesActualSeleccionado, value);
        }

        bool _mesAnteriorSeleccionado;
        public bool MesAnteriorSeleccionado
        {
            get => _mesAnteriorSeleccionado;
            set => SetProperty(ref _mesAnteriorSeleccionado, value);
        }

        
        ObservableCollection<KeyValueString> _filtrosAplicados;
        public ObservableCollection<KeyValueString> FiltrosAplicados { get => _filtrosAplicados; set => SetProperty(ref _filtrosAplicados, value); }
        #endregion

    }
}
