/*
 * Bindable filter state for a loan list: an optional date range, two flags for the current-month
 * and previous-month shortcuts, and a collection of applied filters as key/value pairs. Every
 * setter goes through SetProperty, so each change raises a notification for bound views. Nothing
 * here keeps the flags and the dates consistent with each other; that is left to the callers that
 * set them.
 */
namespace TorteZa.Core.ViewModels.Prestamos.Parcial
{
	using TorteZa.Core.Models;
	using System;
	using System.Collections.ObjectModel;

	public class PrestamosFiltroItemViewModel : ParcialBaseViewModel
	{
		public PrestamosFiltroItemViewModel() : base()
		{
		}
		private DateTime? _FechaDesde;
		public DateTime? FechaDesde { get => _FechaDesde; set => SetProperty(ref _FechaDesde, value); }

		private DateTime? _FechaHasta;
		public DateTime? FechaHasta { get => _FechaHasta; set => SetProperty(ref _FechaHasta, value); }

		private bool _MesActualSeleccionado;
		public bool MesActualSeleccionado { get => _MesActualSeleccionado; set => SetProperty(ref _MesActualSeleccionado, value); }

		private bool _mesAnteriorSeleccionado;
		public bool MesAnteriorSeleccionado { get => _mesAnteriorSeleccionado; set => SetProperty(ref _mesAnteriorSeleccionado, value); }

		/// <summary>
		/// Replacing the whole collection raises a notification. Adding to or removing from the
		/// existing collection notifies through the ObservableCollection itself instead.
		/// </summary>
		private ObservableCollection<KeyValueString> _filtrosAplicados;
		public ObservableCollection<KeyValueString> FiltrosAplicados
		{
			get => _filtrosAplicados;
			set => SetProperty(ref _filtrosAplicados, value);
		}
	}
}
