/*
 * Holds the bindable data for one pending fund operation in a list: identifier, dates, operation
 * text, source and destination fund names and ISINs, amount, currency symbol, account, transfer
 * participation figures and fund id, plus two commands and menu state. Every property except
 * MovimientoPositivo is stored through SetProperty, and none is derived from another. So the code
 * that fills an item must set related values together, such as a date and its text, or a
 * destination name and its display string. The commands are assigned from outside and receive the
 * item as parameter.
 */
using MvvmCross.Commands;
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;

namespace TorteZa.Core.ViewModels
{
    public class OperacionesFondosItemViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// Backs IdMovimiento as plain text, and no format is checked.
        /// </summary>
        string idMovimineto;
        /// <summary>
        /// Non-nullable, like fechaOrden, so an operation never given these dates reads as
        /// DateTime.MinValue.
        /// </summary>
        DateTime fechaOperacion;
        string fechaOperacionStr;
        DateTime fechaOrden;
        string operacion;
        string nombreFondo;
        string nombreFondoDestino;
        /// <summary>
        /// Display text for the destination fund, stored apart from nombreFondoDestino. Changing
        /// NombreFondoDestino does not update it.
        /// </summary>
        string _NombreFondoDestinoStr;
        /// <summary>
        /// Importe carries the amount as an AmountViewModel, while simboloMoneda holds a separate
        /// currency symbol, and nothing here keeps the two in step.
        /// </summary>
        AmountViewModel importe;
        string simboloMoneda;
        string cuenta;
        string isin;
        string isinDestino;
        string nombreAbreviado;
        string nombreFondoDestinoOrigenEnTraspasoAbreviado;
        /// <summary>
        /// Both transfer figures are nullable, so they can be left null when no value is supplied,
        /// and bindings must handle the empty case.
        /// </summary>
        decimal? participacionesSolicitudTraspaso;
        decimal? importeValoradoParticipacionesSolicitudTraspaso;
        string idFondo;

        /// <summary>
        /// Both commands start null and are only set from outside. Each handler receives this item,
        /// so one command can serve every row and still know which operation was chosen.
        /// </summary>
        IMvxAsyncCommand<OperacionesFondosItemViewModel> _MostrarMenuMovimientoPendienteCommand;
        IMvxAsyncCommand<OperacionesFondosItemViewModel> _VerDetalleMovimientoPendienteCommand;
        string _VerDetalleMovimientoPendiente;
        /// <summary>
        /// Short date text kept apart from FechaOperacion and FechaOperacionStr; each must be set
        /// on its own.
        /// </summary>
        string _FechaOperacionShort;
        /// <summary>
        /// Only a stored flag. Nothing in this class toggles it when the menu command runs, so the
        /// handler or caller must change it.
        /// </summary>
        bool _MostrarMenuMovimientosVisible;
        #region PROPERTIES
        public string IdMovimiento
        {
            get { return idMovimineto; }
            set { SetProperty(ref idMovimineto, value); }
        }

        public DateTime FechaOperacion
        {
            get { return fechaOperacion; }
            set { SetProperty(ref fechaOperacion, value); }
        }

        public string FechaOperacionStr
        {
            get { return fechaOperacionStr; }
            set { SetProperty(ref fechaOperacionStr, value); }
        }

        public DateTime FechaOrden
        {
            get { return fechaOrden; }
            set { SetProperty(ref fechaOrden, value); }
        }

        public string Operacion
        {
            get { return operacion; }
            set { SetProperty(ref operacion, value); }
        }

        public string NombreFondo
        {
            get { return nombreFondo; }
            set
            {
                SetProperty(ref nombreFondo, value);
            }
        }

        public string NombreFondoDestino
        {
            get { return nombreFondoDestino; }
            set { SetProperty(ref nombreFondoDestino, value);
            }
        }

        public string NombreFondoDestinoStr
        {
            get { return _NombreFondoDestinoStr; }
            set { SetProperty(ref _NombreFondoDestinoStr, value); }
        }

        public AmountViewModel Importe
        {
            get { return importe; }
            set { SetProperty(ref importe, value); }
        }

        public string SimboloMoneda
        {
            get { return simboloMoneda; }
            set { SetProperty(ref simboloMoneda, value); }
        }

        public string Cuenta
        {
            get { return cuenta; }
            set { SetProperty(ref cuenta, value); }
        }

        public string Isin 
        {
            get { return isin; }
            set { SetProperty(ref isin, value); }
        }

        public string IsinDestino
        {
            get { return isinDestino; }
            set { SetProperty(ref isinDestino, value); }
        }

        public string NombreAbreviado
        {
            get { return nombreAbreviado; }
            set { SetProperty(ref nombreAbreviado, value); }
        }

        public string NombreFondoDestinoOrigenEnTraspasoAbreviado
        {
            get { return nombreFondoDestinoOrigenEnTraspasoAbreviado; }
            set { SetProperty(ref nombreFondoDestinoOrigenEnTraspasoAbreviado, value); }
        }

        public decimal? ParticipacionesSolicitudTraspaso
        {
            get { return participacionesSolicitudTraspaso; }
            set { SetProperty(ref participacionesSolicitudTraspaso, value); }
        }

        public decimal? ImporteValoradoParticipacionesSolicitudTraspaso
        {
            get { return importeValoradoParticipacionesSolicitudTraspaso; }
            set { SetProperty(ref importeValoradoParticipacionesSolicitudTraspaso, value); }
        }

        public string IdFondo
        {
            get { return idFondo; }
            set { SetProperty(ref idFondo, value); }
        }


        /// <summary>
        /// Comando de Pulsar en boton menu movimiento
        /// </summary>
        public IMvxAsyncCommand<OperacionesFondosItemViewModel> MostrarMenuMovimientoPendienteCommand
        {
            get { return _MostrarMenuMovimientoPendienteCommand; }
            set { SetProperty(ref _MostrarMenuMovimientoPendienteCommand, value); }
        }



        public IMvxAsyncCommand<OperacionesFondosItemViewModel> VerDetalleMovimientoPendienteCommand
        {
            get { return _VerDetalleMovimientoPendienteCommand; }
            set { SetProperty(ref _VerDetalleMovimientoPendienteCommand, value); }
        }

        /// <summary>
        /// Variable Boton Ver operaciones
        /// </summary>
        public string VerDetalleMovimientoPendiente
        {
            get { return _VerDetalleMovimientoPendiente; }
            set { SetProperty(ref _VerDetalleMovimientoPendiente, value); }
        }


        /// <summary>
        /// Fecha abreviada para movimiento
        /// </summary>
        public string FechaOperacionShort
        {
            get { return _FechaOperacionShort; }
            set { SetProperty(ref _FechaOperacionShort, value); }
        }


        /// <summary>
        /// Mostramos menu de detalle de movimiento si o no
        /// </summary>
        public bool MostrarMenuMovimientosVisible
        {
            get { return _MostrarMenuMovimientosVisible; }
            set { SetProperty(ref _MostrarMenuMovimientosVisible, value); }
        }
        #endregion

        /// <summary>
        /// Internal setter with no change notification, so the value must be in place before a view
        /// reads it; later changes are not pushed to bindings.
        /// </summary>
        public bool MovimientoPositivo { get; internal set; }
    }
}
