/*
 * Shows the detail of a cancelled transfer. On Initialize it fetches
 * GetDetalleMovimientoTransferenciaAnulada for the operation number in the args and copies the
 * cancellation and transfer fields into bindable properties for the view. Any failure reaches
 * HandleTalvotixError with true, and IsBusy is cleared afterwards.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ConsultaTransferenciasDetalleAnularViewModel : BaseViewModel<ConsultaTransferenciasDetalleAnularViewModelArgs>
    {
        /// <summary>
        /// Last detail response. When it is null, RellenarDatos is not called and every property
        /// keeps its default.
        /// </summary>
        private GetDetalleMovimientoTransferenciaAnuladaResponse responseDetalleAnaulada;

        public ConsultaTransferenciasDetalleAnularViewModel() : base()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await LoadData();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Binding
        /// <summary>
        /// Exceptions are passed up to Initialize, which does the error handling for this screen.
        /// </summary>
        private async Task LoadData()
        {
            try
            {
                var serviceClient = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
                // With no args, null is passed as the operation number.
                var response = await serviceClient.GetDetalleMovimientoTransferenciaAnulada(InputParameter?.NumeroOperacion);

                responseDetalleAnaulada = response;

                if (responseDetalleAnaulada != null)
                {
                    RellenarDatos();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads both Anulacion and Transferencia without null checks, so both must be present in a
        /// non-null response.
        /// </summary>
        private void RellenarDatos()
        {
            // Formatted as two-digit day, two-digit month and four-digit year, separated by
            // slashes.
            this.Fecha = responseDetalleAnaulada.Anulacion.FechaCreacion.ToString("dd/MM/yyyy");
            this.NombreCreador = responseDetalleAnaulada.Anulacion.NombreCreador;
            this.CuentaOrigen = responseDetalleAnaulada.Transferencia.IbanOrdenante;
            this.CuentaDestino = responseDetalleAnaulada.Transferencia.IbanBeneficiario;
            // The amount is converted to double and shown with the currency symbol from the same
            // transfer.
            this.Importe = new AmountViewModel(Convert.ToDouble(responseDetalleAnaulada.Transferencia.Importe), responseDetalleAnaulada.Transferencia.SimboloMoneda);
            this.NombreBeneficiario = responseDetalleAnaulada.Transferencia.NombreBeneficiario;
            this.Concepto = responseDetalleAnaulada.Transferencia.Concepto;
            // Estado is shown as the ToString form of the cancellation state, not as a localized
            // text.
            this.Estado = responseDetalleAnaulada.Anulacion.Estado.ToString();
        }
        #endregion

        #region FormControls
        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get { return _importe; }
            set { SetProperty(ref _importe, value); }
        }
        private string _fecha;
        public string Fecha
        {
            get { return _fecha; }
            set { SetProperty(ref _fecha, value); }
        }
        private string _nombreCreador;
        public string NombreCreador
        {
            get { return _nombreCreador; }
            set { SetProperty(ref _nombreCreador, value); }
        }
        private string _concepto;
        public string Concepto
        {
            get { return _concepto; }
            set { SetProperty(ref _concepto, value); }
        }
        private string _cuentaOrigen;
        public string CuentaOrigen
        {
            get { return _cuentaOrigen; }
            set { SetProperty(ref _cuentaOrigen, value); }
        }
        private string _cuentaDestino;
        public string CuentaDestino
        {
            get { return _cuentaDestino; }
            set { SetProperty(ref _cuentaDestino, value); }
        }
        private string _nombreBeneficiario;
        public string NombreBeneficiario
        {
            get { return _nombreBeneficiario; }
            set { SetProperty(ref _nombreBeneficiario, value); }
        }
        private string _estado;
        public string Estado
        {
            get { return _estado; }
            set { SetProperty(ref _estado, value); }
        }
        #endregion
    }

    /// <summary>
    /// Unlike the other argument classes here, this one does not derive from BaseViewModelArgs.
    /// </summary>
    public class ConsultaTransferenciasDetalleAnularViewModelArgs
    {
        public string NumeroOperacion { get; set; }
    }
}
