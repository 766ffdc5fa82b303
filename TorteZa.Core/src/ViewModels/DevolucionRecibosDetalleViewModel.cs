/*
 * Loads the bill detail, starts a signed return, and finishes it once the user signs. CargarRecibo
 * fills ReciboInfo from the selected account's IBAN and the selected bill's number.
 * InicializarOperacion then builds the start request from ReciboInfo and keeps the response in
 * responseIniciar. ExecuteFirmarCommand later reads the operation id from responseIniciar to
 * finish the same operation. If the start reports an error, the error screen opens and Firma is
 * never created.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.Devoluciones;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Detail and signing step of a bill return: it loads the chosen bill of the chosen account,
    /// starts the signed return, and on an accepted signature opens the confirmation with the
    /// bill and the operation id.
    /// </summary>
    public class DevolucionRecibosDetalleViewModel : BaseReturnableWizardViewModel<DevolucionRecibosDetalleViewModelArgs>
    {
        private IniciarOperacionResponse responseIniciar;
        private DevolucionReciboInfoViewModel _reciboInfo;
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;

        /// <summary>
        /// This step is not a checkpoint that cannot be returned from, unlike the confirmation
        /// screen that follows it.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The order matters: InicializarOperacion reads ReciboInfo, so CargarRecibo must
                // finish first.
                await CargarRecibo();
                await InicializarOperacion();
            }
            catch (Exception ex)
            {
                // A failure in either step is reported as blocking, and the screen navigates back.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>The bill being returned, as the confirmation and summary screens read it.</summary>
        public DevolucionReciboInfoViewModel ReciboInfo
        {
            get => _reciboInfo;
            set => SetProperty(ref _reciboInfo, value);
        }

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        private async Task CargarRecibo()
        {
            var cuenta = InputParameter.CuentaSeleccionada;
            // A null account or selected bill throws here, and Initialize catches it as a blocking
            // error.
            var detalle = await Mvx.IoCProvider.Resolve<IRecibosManager>().DetalleRecibosPagados(cuenta.Iban, InputParameter.ReciboSeleccionado.NumeroRecibo);
            ReciboInfo = new DevolucionReciboInfoViewModel
            {
                NumeroCuenta = cuenta.Iban,
                AliasCuenta = cuenta.Alias,
                NumeroRecibo = detalle.NumeroRecibo,
                NumeroServicio = detalle.NumeroServicio,
                ReferenciaAbonado = detalle.ReferenciaAbonado,
                AmountImporte = detalle.ImporteRecibo,
                Importe = InputParameter.ReciboSeleccionado.Importe,
                Concepto = detalle.Concepto,
                EntidadOrdenante = detalle.NombreEntidadOrdenante,
                Fecha = detalle.FechaRecibo,
                FechaStr = detalle.FechaRecibo.ToString("dd/MM/yyyy"),
                ReferenciaDomiciliacion = detalle.ReferenciaDomiciliacion,
                Titular = detalle.NombreTitularRecibo,
                Emisor = detalle.NombreEmisorRecibo
            };
        }

        private async Task InicializarOperacion()
        {
            responseIniciar = await Mvx.IoCProvider.Resolve<IRecibosManager>().IniciarOperacionFirmaDevolucionRecibo(new DevolucionReciboInicioFirmaDomiciliacionRequest
            {
                NumeroServicio = ReciboInfo.NumeroServicio,
                ReferenciaAbonado = ReciboInfo.ReferenciaAbonado,
                NumeroRecibo = ReciboInfo.NumeroRecibo,
                Importe = ReciboInfo.AmountImporte,
                CuentaCargoIBAN = ReciboInfo.NumeroCuenta,
                FechaCargo = ReciboInfo.Fecha,
                TitularDomiciliacion = ReciboInfo.Titular,
                Emisora = ReciboInfo.Emisor,
                Concepto = ReciboInfo.Concepto,
                ReferenciaDomiciliacion = ReciboInfo.ReferenciaDomiciliacion
            });
            // On an error the method returns before Firma is created. Firma stays null, so
            // FirmarCommand can never execute on this screen.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<DevolucionRecibosErrorViewModel, DevolucionRecibosErrorViewModelArgs>(
                    new DevolucionRecibosErrorViewModelArgs { MensajeError = responseIniciar.Mensaje });
                return;
            }

            // The confirmation screen turns this id into a Guid to fetch the proof, so it must be
            // set before signing.
            ReciboInfo.IdOperacion = responseIniciar.IdOperacion;
            Firma = FirmaIdentidadViewModel.GetInstance(new OperacionFirmaIniciar
            {
                Error = responseIniciar.Error,
                Mensaje = responseIniciar.Mensaje,
                UrlFirma = responseIniciar.UrlFirma
            }, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // The signing view model triggers this screen's FirmarCommand, so finishing runs
            // through ExecuteFirmarCommand.
            Firma.FirmarCommand = FirmarCommand;
            await Firma.InicializarFirma();
        }

        /// <summary>
        /// The final false disallows concurrent executions, so a second tap while signing is in
        /// progress does not start another finish. CanExecute needs Firma to exist and be ready.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(ExecuteFirmarCommand, () => Firma != null && Firma.CanExecuteFirmar(), false);

        private async Task ExecuteFirmarCommand()
        {
            var recibosManager = Mvx.IoCProvider.Resolve<IRecibosManager>();
            try
            {
                IsBusy = true;
                var operacionFirmaFinalizar = await Firma.Firmar();
                // A null result means there is nothing to finish. The return still goes through
                // finally, which clears IsBusy.
                if (operacionFirmaFinalizar == null)
                    return;

                var request = operacionFirmaFinalizar.ToServiceRequest();
                // The finish request is tied to the operation started in InicializarOperacion
                // through its id.
                request.OperacionId = responseIniciar.IdOperacion;
                var response = await recibosManager.FinalizarOperacoinFirmaDevolucionRecibo(request);
                // Only an accepted signature leads to the confirmation. Any other state leads to
                // the error screen.
                if (response.EstadoFirma == EstadoFirma.ACEPTADO)
                {
                    await _navigationService.Navigate<DevolucionRecibosConfirmacionViewModel, DevolucionRecibosConfirmacionViewModelArgs>(
                        new DevolucionRecibosConfirmacionViewModelArgs { ReciboInfo = ReciboInfo, Flat = InputParameter?.Flat });
                }
                else
                {
                    // RejectedMessage is shown when present; otherwise the general Mensaje is
                    // shown.
                    await _navigationService.Navigate<DevolucionRecibosErrorViewModel, DevolucionRecibosErrorViewModelArgs>(
                        new DevolucionRecibosErrorViewModelArgs { MensajeError = response.RejectedMessage ?? response.Mensaje });
                }
            }
            catch (FirmaIdentidadException ex)
            {
                // A failed signature still closes the started operation, so it is not left open.
                var request = ex.OperacionFirmaFinalizar.ToServiceRequest();
                request.OperacionId = responseIniciar.IdOperacion;
                await Firma.OnFinalizarFirmarError(async () => await recibosManager.FinalizarOperacoinFirmaDevolucionRecibo(request), Title);
            }
            catch (Exception ex)
            {
                // Other errors are not blocking, so the user stays on this screen and can try
                // again.
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
