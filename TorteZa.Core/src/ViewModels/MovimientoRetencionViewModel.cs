/*
 * Turns one retention record from the accounts contract into a bindable row, and defines the group
 * type that collects such rows under a date key. The constructor copies the record's start date,
 * class, amount, reference and text, and uses a localized label when the class is null or empty.
 * It decides whether the row shows its date by comparing its start date with the previous row's
 * date, which the caller passes in. Every property setter goes through SetProperty so that bound
 * views see changes.
 */
using System;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class MovimientoRetencionGroup : ItemGroup<MovimientoRetencionViewModel>
    {
        public MovimientoRetencionGroup(int orden, String key, IEnumerable<MovimientoRetencionViewModel> items) : base(orden, key, items)
        {
        }
    }

    public class MovimientoRetencionViewModel : ParcialBaseViewModel
    {
        private AmountViewModel _importe;

        private int _numeroReferencia;

        private string _Referencia;

        private bool _ultimoMovimientoMes;

        private DateTime _fechaInicio = DateTime.MinValue;


        private string _clase = string.Empty;


        private string _texto = string.Empty;

        private bool _mostrarFecha = true;

        /// <summary>
        /// fechaAnterior should be the start date of the row built just before this one; when it is
        /// null, the comparison is made against DateTime.MinValue.
        /// </summary>
        public MovimientoRetencionViewModel(RetencionResponse movimiento, DateTime? fechaAnterior = null)
        {
            // Value throws InvalidOperationException if the record has no start date, and that
            // exception ends the whole list load.
            FechaInicio = movimiento.FechaInicio.Value;
            Clase = !string.IsNullOrEmpty(movimiento.Clase) ? movimiento.Clase : GetLocalizedText("Retencion");

            Importe = new AmountViewModel(Convert.ToDouble(movimiento.Importe), movimiento.Divisa);
            Referencia = movimiento.Referencia;
            Texto = movimiento.Texto;

            var fecha1 = fechaAnterior.HasValue ? fechaAnterior.Value : DateTime.MinValue;
            MostrarFecha = !fecha1.SameDayMonthYear(FechaInicio);
        } 

        public DateTime FechaInicio
        {
            get => _fechaInicio;
            set => SetProperty(ref _fechaInicio, value);
        }

        public string Clase
        {
            get => _clase;
            set => SetProperty(ref _clase, value);
        }

        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        public int NumeroReferencia
        {
            get => _numeroReferencia;
            set => SetProperty(ref _numeroReferencia, value);
        }

        public string Referencia
        {
            get => _Referencia;
            set => SetProperty(ref _Referencia, value);
        }

        public string Texto
        {
            get => _texto;
            set => SetProperty(ref _texto, value);
        }

        /// <summary>
        /// The grouping code in RetencionesCuentaDetalleViewModel sets this flag on the last row of
        /// each date group.
        /// </summary>
        public bool UltimoMovimientoMes
        {
            get => _ultimoMovimientoMes;
            set => SetProperty(ref _ultimoMovimientoMes, value);
        }

        public bool MostrarFecha
        {
            get => _mostrarFecha;
            set => SetProperty(ref _mostrarFecha, value);
        }
    }



}
