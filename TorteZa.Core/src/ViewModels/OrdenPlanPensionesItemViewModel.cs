/*
 * Holds one pension-plan order for display. Its state, action and operation enums, dates, amount,
 * signature flag and cancellation flags are internal-set auto-properties. The menu, detail and
 * cancel commands and the menu visibility flag go through SetProperty, and each command takes an
 * instance of this class as its parameter.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels
{
    public class OrdenPlanPensionesItemViewModel : ParcialBaseViewModel
    {
        #region Private variables

        #endregion
        #region Public properties
        /// <summary>
        /// This class never reads AnulacionFinalizada or PermiteAnulacion, and nothing here links
        /// them to AnularCommand; any enabling of cancellation depends on the code that assigns the
        /// command or binds the view.
        /// </summary>
        public bool AnulacionFinalizada { get; internal set; }
        public string Contrato { get; internal set; }
        /// <summary>
        /// Enum-typed properties that are never assigned hold their enum's zero value.
        /// </summary>
        public EstadoOperacionPlanesEnum Estado { get; internal set; }
        public DateTime FechaOperacion { get; internal set; }
        /// <summary>
        /// The string and DateTime forms of the operation date are separate properties with no link
        /// between them in this class.
        /// </summary>
        public string FechaOperacionStr { get; internal set; }
        public Guid IdOperacion { get; internal set; }
        public string Nombre { get; internal set; }
        public AmountViewModel Importe { get; internal set; }
        public bool IsFirmaUsuarioPendiente { get; internal set; }
        public bool PermiteAnulacion { get; internal set; }
        public TipoAccionPlanesEnum TipoAccion { get; internal set; }
        public TipoOperacionPlanesEnum TipoOperacion { get; internal set; }
        public string TipoAportacionStr { get; internal set; }
        public string CompletadaFinalizadaStr { get; internal set; }
        public IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> MostrarMenuOrdenesCommand
        {
            get => _MostrarMenuOrdenesCommand;
            set => SetProperty(ref _MostrarMenuOrdenesCommand, value);
        }
        private IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> _MostrarMenuOrdenesCommand;
        public IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> VerDetalleCommand
        {
            get => _VerDetalleCommand;
            set => SetProperty(ref _VerDetalleCommand, value);
        }
        private IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> _VerDetalleCommand;
        /// <summary>
        /// Null until assigned from outside; the view gets whichever instance was last passed
        /// through SetProperty.
        /// </summary>
        public IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> AnularCommand
        {
            get => _AnularCommand;
            set => SetProperty(ref _AnularCommand, value);
        }
        private IMvxAsyncCommand<OrdenPlanPensionesItemViewModel> _AnularCommand;

        public bool MostrarMenuOrdenesVisible
        {
            get => _MostrarMenuOrdenesVisible;
            set => SetProperty(ref _MostrarMenuOrdenesVisible, value);
        }
        private bool _MostrarMenuOrdenesVisible;
        /// <summary>
        /// These plain strings share their names with VerDetalleCommand and AnularCommand. As
        /// auto-properties, a later change to them does not reach a view that is already bound.
        /// </summary>
        public string VerDetalle { get; internal set; }
        public string Anular { get; internal set; }
        #endregion
    }
}
