/*
 * Holds one fund order row for a list: operation label, fund name, amount, date, state, an annul
 * flag and commands that owning code assigns. Display strings are computed on each read.
 * IconoOperacion and the IsOp flags come from matching Operacion against three labels.
 * EstadoOrdenStr comes from TipoAccion and EstadoOperacion, and the date strings from
 * FechaOperacion with the inherited _formatProvider. Setters of source properties raise
 * RaisePropertyChanged for the strings derived from them so bindings reread them.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using MvvmCross.Commands;
using System.Text.RegularExpressions;

namespace TorteZa.Core.ViewModels
{
    public class OrdenFondosListItemViewModel : ParcialBaseViewModel
    {        
        string _numOperacion;
        string _nombreFondo;
        string _operacion;
        /// <summary>
        /// Starts at a fixed early date instead of DateTime.MinValue, so until FechaOperacion is
        /// set both date strings render that date.
        /// </summary>
        DateTime _fechaOperacion=new DateTime(1900, 1, 1);
        AmountViewModel _importe;
        bool _esAnulable;
        IMvxAsyncCommand<OrdenFondosListItemViewModel> _seleccionarCommand;

        /// <summary>
        /// These hold the results of the IsOperacion methods and change only when those methods
        /// run, so after a new Operacion they keep old values until the next icon lookup.
        /// </summary>
        bool _isOpSuscripcion, _isOpReembolso, _isOpTraspaso;
        /// <summary>
        /// These are the labels looked for inside Operacion; both sides are upper-cased before
        /// comparing, so 'compra' or 'COMPRA' in Operacion also matches.
        /// </summary>
        public static readonly string OPERACION_SUSCRIPCION = "Compra";
        public static readonly string OPERACION_REEMBOLSO = "Venta";
        public static readonly string OPERACION_TRASPASO = "Traspaso";
        public string NumOperacion 
        {
            get { return _numOperacion; } 
            set { SetProperty(ref _numOperacion, value); } }
        
        public string IconoOperacion
        {
            // The checks run in a fixed order and the first hit wins: an Operacion of 'Traspaso
            // Compra' yields icon_buy_inverse, and the traspaso check never runs. No match gives
            // an empty string. Each check reached updates its IsOp flag as it goes.
            get
            {
                if (IsOperacionSuscripcion())
                {
                    return "icon_buy_inverse";
                }
                else if (IsOperacionReembolso())
                {
                    return "icon_sell_inverse";
                }
                else if (IsOperacionTraspaso())
                {
                    return "icon_transfer_inverse";
                }
                else 
                {
                    return string.Empty;
                }
            }
        }

        public string NombreFondo 
        { 
            get { return _nombreFondo; } 
            set { SetProperty(ref _nombreFondo, value); } 
        }

        public string Operacion 
        { 
            get { return _operacion; } 
            set { SetProperty(ref _operacion, value);
                RaisePropertyChanged(() => IconoOperacion);
            } 
        }
        public AmountViewModel Importe 
        { 
            get { return _importe; } 
            set { SetProperty(ref _importe, value); } 
        }

        public string EstadoOrdenStr
        {
            get
            {
                // An annulment action ignores EstadoOperacion. Only the exact, case-sensitive
                // labels 'Venta' and 'Compra' get 'Completada'; any other Operacion, including one
                // merely containing those words, gets 'Completado'.
                if (TipoAccion == TipoAccionFondo.Anulacion)
                {
                    if (Operacion == "Venta" || Operacion == "Compra") 
                    {
                        return "Completada";
                    }
                    else
                    {
                        return "Completado";
                    }
                }
                else
                {
                    // Inserts a space before each uppercase letter or digit that is not at a word
                    // boundary, so a member name like EnCurso becomes 'En Curso' and Fase2 becomes
                    // 'Fase 2'. A null EstadoOperacion gives an empty string from ToString, and
                    // the result stays empty.
                    return Regex.Replace(EstadoOperacion.ToString(), "(\\B[A-Z0-9])", " $1");
                }
            }
        }
        public bool EsAnulable
        {
            get
            {
                return _esAnulable;
            }
            set
            {
                SetProperty(ref _esAnulable, value);
            }
        }
        public DateTime FechaOperacion
        {
            get
            {
                return _fechaOperacion;
            }
            set
            {
                SetProperty(ref _fechaOperacion, value);
                RaisePropertyChanged(() => FechaOperacionStr);
                RaisePropertyChanged(() => FechaOperacionShort);
            }
        }
        public string FechaOperacionStr
        {
            get
            {
                // Day, full month name and year joined by hyphens, with the month name taken from
                // _formatProvider.
                var value = FechaOperacion.ToString("dd-MMMM-yyyy", _formatProvider);
                 return CapitalizeFirst(value);
            }
        }

        /// <summary>
        /// Upper-cases only the first character using the current culture and keeps the rest
        /// unchanged; null or empty input is returned as is.
        /// </summary>
        string CapitalizeFirst(string value)
        {
            if (!string.IsNullOrEmpty(value) && value.Length > 0)
            {
                return char.ToUpper(value[0]) + value.Substring(1);
            }
            return value;
        }

        public string FechaOperacionShort
        {
            get
            {
                // Day and abbreviated month from _formatProvider, then upper-cased with the
                // current culture and stripped of every period, so an abbreviation written as
                // 'ene.' shows as 'ENE'.
                return FechaOperacion.ToString("dd MMM", _formatProvider).ToUpper().Replace(".", "");
            }
        }
 

        /// <summary>
        /// This class never executes these commands; they are assigned from outside and typed to
        /// take an instance of this class as parameter.
        /// </summary>
        public IMvxAsyncCommand<OrdenFondosListItemViewModel> SeleccionarCommand
        {
            get
            {
                return _seleccionarCommand;
            }
            set
            {
                SetProperty(ref _seleccionarCommand, value);
            }
        }

        public bool IsOpSuscripcion 
        { 
            get { return _isOpSuscripcion; }
            set { SetProperty(ref _isOpSuscripcion, value); } 
        }
        public bool IsOperacionSuscripcion()
        {
            // A substring match on upper-cased text, so any Operacion containing the label counts.
            // The result goes through the property setter before it is returned.
            IsOpSuscripcion = Operacion.ToUpper().Contains(OrdenFondosListItemViewModel.OPERACION_SUSCRIPCION.ToUpper());
            return IsOpSuscripcion;
        }

        public bool IsOpReembolso 
        { 
            get { return _isOpReembolso; } 
            set { SetProperty(ref _isOpReembolso, value); } 
        }
        public bool IsOperacionReembolso()
        {
            IsOpReembolso = Operacion.ToUpper().Contains(OPERACION_REEMBOLSO.ToUpper());
            return IsOpReembolso;
        }

        public bool IsOpTraspaso 
        { 
            get { return _isOpTraspaso; } 
            set { SetProperty(ref _isOpTraspaso, value); } 
        }
        public bool IsOperacionTraspaso()
        {
            IsOpTraspaso = Operacion.ToUpper().Contains(OPERACION_TRASPASO.ToUpper());
            return IsOpTraspaso;
        }

        private EstadosOperacionFondo? estadoOperacion;
        public EstadosOperacionFondo? EstadoOperacion 
        { 
            get { return estadoOperacion; } 
            set { SetProperty(ref estadoOperacion, value); } 
        }

        private TipoAccionFondo tipoAccion;
        public TipoAccionFondo TipoAccion 
        { 
            get { return tipoAccion; } 
            set 
            { 
                SetProperty(ref tipoAccion, value);
                RaisePropertyChanged(() => EstadoOrdenStr);
                RaisePropertyChanged(() => IconoOperacion);
            }
        }
        /// <summary>
        /// These four use plain internal setters with no SetProperty call: only this assembly can
        /// assign them, and a change after binding raises no notification.
        /// </summary>
        public string VerDetalle { get; internal set; }
        public bool MovimientoPositivo { get; internal set; }
        public string Anular { get; internal set; }
        public bool MenuVisible { get; internal set; }        
       
        
        public IMvxAsyncCommand<OrdenFondosListItemViewModel> MostrarMenuOrdenesCommand
        {
            get
            {
                return _MostrarMenuOrdenesCommand;
            }
            set
            {
                SetProperty(ref _MostrarMenuOrdenesCommand, value);
            }
        }
        public IMvxAsyncCommand<OrdenFondosListItemViewModel> AnularCommand
        {
            get
            {
                return _AnularCommand;
            }
            set
            {
                SetProperty(ref _AnularCommand, value);
            }
        }

        public IMvxAsyncCommand<OrdenFondosListItemViewModel> VerDetalleCommand
        {
            get
            {
                return _VerDetalleCommand;
            }
            set
            {
                SetProperty(ref _VerDetalleCommand, value);
            }
        }
        IMvxAsyncCommand<OrdenFondosListItemViewModel> _MostrarMenuOrdenesCommand;
        IMvxAsyncCommand<OrdenFondosListItemViewModel> _AnularCommand;
        IMvxAsyncCommand<OrdenFondosListItemViewModel> _VerDetalleCommand;

        bool _MostrarMenuOrdenesVisible;
        public bool MostrarMenuOrdenesVisible
        {
            get
            {
                return _MostrarMenuOrdenesVisible;
            }
            set
            {
                SetProperty(ref _MostrarMenuOrdenesVisible, value);
            }
        }
    }
}
