/*
 * Item view model for one operation row. Its value properties have internal setters, so only code
 * in this assembly fills them, and they raise no change notice of their own. The three commands
 * and the menu-visibility flag go through SetProperty instead, so a bound view can follow them if
 * they are replaced later. Each command takes an item of this same class as its parameter. The
 * text properties sit beside raw values such as FechaOperacion and Estado, but nothing here
 * derives one from the other, so whoever fills the item must set both.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class OrdenPlanPensionesEmpleoItemViewModel : ParcialBaseViewModel
    {
        public bool AnulacionFinalizada { get; internal set; }
        public string Contrato { get; internal set; }
        public EstadosOperacionesPlanesEmpleo Estado { get; internal set; }
        public DateTime FechaOperacion { get; internal set; }
        public Guid IdOperacion { get; internal set; }
        public string IdPlanDestino { get; internal set; }
        public AmountViewModel Importe { get; internal set; }
        public bool IsFirmaUsuarioPendiente { get; internal set; }
        public string NombrePlanDestino { get; internal set; }
        public bool PermiteAnulacion { get; internal set; }
        public TipoAccion TipoAccion { get; internal set; }
        public TipoOperacionPlanEmpleo TipoOperacion { get; internal set; }
        public string TipoOperacionFirma { get; internal set; }

        private IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> _MostrarMenuOrdenesCommand;
        public IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> MostrarMenuOrdenesCommand
        {
            get => _MostrarMenuOrdenesCommand;
            set => SetProperty(ref _MostrarMenuOrdenesCommand, value);
        }

        private IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> _VerDetalleCommand;
        public IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> VerDetalleCommand
        {
            get => _VerDetalleCommand;
            set => SetProperty(ref _VerDetalleCommand, value);
        }

        private IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> _AnularCommand;
        public IMvxAsyncCommand<OrdenPlanPensionesEmpleoItemViewModel> AnularCommand
        {
            get => _AnularCommand;
            set => SetProperty(ref _AnularCommand, value);
        }

        /// <summary>
        /// This is the only plain value here with a public setter, so outside code can show or hide
        /// the row menu after binding.
        /// </summary>
        private bool _MostrarMenuOrdenesVisible;
        public bool MostrarMenuOrdenesVisible
        {
            get { return _MostrarMenuOrdenesVisible; }
            set { SetProperty(ref _MostrarMenuOrdenesVisible, value); }
        }

        public string VerDetalle { get; internal set; }
        public string Anular { get; internal set; }
        public string FechaOperacionStr { get; internal set; }
        public string TipoAportacionStr { get; internal set; }
        public string CompletadaFinalizadaStr { get; internal set; }
    }
}
