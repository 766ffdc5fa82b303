/*
 * Runs the signing step of the Euro6000 flow for either a new registration or a change of the
 * associated product, chosen by ModificarProductoAsociado. Initialize starts the operation on the
 * server. On success it builds a FirmaIdentidadViewModel from the returned signing URL and hands
 * it this screen's FirmarCommand. Firmar then gets the finalize data from that sub-view and
 * finishes the operation with the matching manager call. It moves to the confirmation screen when
 * the state is Firmado and to the error screen otherwise. The start response is kept in a field
 * because its IdOperacion is needed after signing.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;

namespace TorteZa.Core.ViewModels
{
    public class Euro6000FirmaViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Supplies the IBAN, PAN and product type that are sent when the operation starts.
        /// </summary>
        public Euro6000ProductoAsociadoItem ProductoAsociadoItem { get; set; }
        public bool ModificarProductoAsociado { get; internal set; }
    }
    public class Euro6000FirmaViewModel : BaseReturnableWizardViewModel<Euro6000FirmaViewModelArgs>
    {
        /// <summary>
        /// Set by InicializarOperacion and read later by OnFinalizarFirmarOk, which takes from it
        /// the operation id passed to the confirmation screen.
        /// </summary>
        private IniciarOperacionResponse responseIniciar;
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public Euro6000FirmaViewModel()
        {
        }

        #region Inicialización
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Any exception while starting the operation reaches the catch below. That catch
                // calls the error handler with true, unlike the commands, which pass false.
                await InicializarOperacion();               
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        private FirmaIdentidadViewModel _firma;
        /// <summary>
        /// Stays null until InicializarOperacion succeeds, and CanExecuteFirmarCommand depends on
        /// it.
        /// </summary>
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }
        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ??
                       (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(),
                           () => CanExecuteFirmarCommand()));
            }
        }
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result from Firmar skips finalization, and the busy flag is cleared in
                // finally.
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
            }
            catch (FirmaIdentidadException ex)
            {
                // A failed signature carries its own finalize data in the exception. That data is
                // converted into a service request used to close the operation.
                _log.LogDebug("Error firmando " + ex.Message);
                IEuro6000Manager _euro6000Manager = Mvx.IoCProvider.Resolve<IEuro6000Manager>();
                var request = ex.OperacionFirmaFinalizar.ToServiceRequest();
                // Si intenta la operacion y hay un error en la OTP
                // la operacion hay que finalizarla para que no quede colgado un registro de operación en proceso de firma
                if (InputParameter?.ModificarProductoAsociado ?? false)
                {
                    // The finalize call is passed as a delegate together with the screen Title.
                    // Its endpoint matches the one used to start the operation in this mode.
                    await Firma.OnFinalizarFirmarError(async () => await _euro6000Manager.FinalizarOperacionModificarProductoAsociadoEuro6000Plus(request), Title);
                }
                else
                {
                    await Firma.OnFinalizarFirmarError(async () => await _euro6000Manager.FinalizarOperacionRegistroEuro6000Plus(request), Title);
                }

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteFirmarCommand()
        {
            // Disabled until the signing sub-view exists and reports that it can sign.
            return Firma != null && Firma.CanExecuteFirmar();
        }
        public async Task InicializarOperacion()
        {
            // The manager is resolved from the IoC container on each call.
            IEuro6000Manager _euro6000Manager = Mvx.IoCProvider.Resolve<IEuro6000Manager>();

            // In both request types an empty IBAN or PAN string is sent as null, and the product
            // type is copied as is. For example, an item with Pan "" sends PanTarjeta as null.
            if (InputParameter?.ModificarProductoAsociado ?? false)
            {
                // Modificar
                IniciarModificarProductoAsociadoEuro6000PlusRequest request =
                new IniciarModificarProductoAsociadoEuro6000PlusRequest
                {
                    IbanCuenta = string.IsNullOrEmpty(InputParameter?.ProductoAsociadoItem.Iban) ? null : InputParameter?.ProductoAsociadoItem.Iban,
                    NombreCreador = App.Usuario.NombreCompleto,
                    PanTarjeta = string.IsNullOrEmpty(InputParameter?.ProductoAsociadoItem.Pan) ? null : InputParameter?.ProductoAsociadoItem.Pan,
                    TipoProducto = InputParameter.ProductoAsociadoItem.TipoProductoEuro6000
                };
                // Both start calls store their result in the same field, so the code after this
                // branch does not depend on the mode.
                responseIniciar = await _euro6000Manager.IniciarOperacionModificarProductoAsociadoEuro6000Plus(request);
            }
            else
            {
                // Registro/alta
                IniciarOperacionRegistroAltaEuro6000PlusRequest request =
                    new IniciarOperacionRegistroAltaEuro6000PlusRequest
                    {
                        CuentaIban = string.IsNullOrEmpty(InputParameter?.ProductoAsociadoItem.Iban) ? null : InputParameter?.ProductoAsociadoItem.Iban,
                        NombreCreador = App.Usuario.NombreCompleto,
                        Pan = string.IsNullOrEmpty(InputParameter?.ProductoAsociadoItem.Pan) ? null : InputParameter?.ProductoAsociadoItem.Pan,
                        TipoProductoEuro6000 =InputParameter.ProductoAsociadoItem.TipoProductoEuro6000
                    };
                responseIniciar = await _euro6000Manager.IniciarOperacionRegistroEuro6000Plus(request);
            }
            // A start error navigates to Euro6000ErrorViewModel and leaves Firma null, so the
            // Firmar command stays disabled.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<Euro6000ErrorViewModel>();
            }
            else
            {
                // Only Error, Mensaje and UrlFirma from the start response are copied into the
                // object the signing sub-view is built from.
                OperacionFirmaIniciar initResponse = new OperacionFirmaIniciar
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma
                };
                Firma = FirmaIdentidadViewModel.GetInstance(initResponse, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // The sub-view is given this screen's command, so executing that command runs the
                // finalize logic in this class.
                Firma.FirmarCommand = FirmarCommand;
                await Firma.InicializarFirma();

            }
        }
        #endregion

        #region Finalizar firma
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {

                // Stays false unless the finalize response's EstadoFirma equals
                // EstadoFirma.Firmado. A false value sends the user to the error screen.
                bool finalizarFirmaOk = false;
                // 1. Finalizar operacion
                //  Resultado Operación OK
                //  EstadoFirma = FIRMADO
                IEuro6000Manager _euro6000Manager = Mvx.IoCProvider.Resolve<IEuro6000Manager>();
                if (InputParameter?.ModificarProductoAsociado ?? false)
                {
                    FinalizarModificarProductoAsociadoEuro6000PlusResponse finalizarModificar =
                        await _euro6000Manager.FinalizarOperacionModificarProductoAsociadoEuro6000Plus(operacionFirmaFinalizar.ToServiceRequest());
                    // A null finalize response throws here. The catch below handles it, so the
                    // user does not reach the error screen.
                    finalizarFirmaOk = finalizarModificar.EstadoFirma == EstadoFirma.Firmado;
                }
                else
                {
                    FinalizarOperacionRegistroAltaEuro6000PlusResponse finalizarRegistro =
                        await _euro6000Manager.FinalizarOperacionRegistroEuro6000Plus(operacionFirmaFinalizar.ToServiceRequest());
                    finalizarFirmaOk = finalizarRegistro.EstadoFirma == EstadoFirma.Firmado;
                }

                // 2. Redirección a Confirmación
                if (finalizarFirmaOk)
                {
                    // The confirmation screen receives the IdOperacion from the start response and
                    // the same mode flag. A null InputParameter is treated as a registration.
                    Euro6000ConfirmacionViewModelArgs euro6000ConfirmacionViewModelArgs = new Euro6000ConfirmacionViewModelArgs()
                    {
                        IdOperacion = responseIniciar.IdOperacion,
                        ModificarProductoAsociado = InputParameter != null ? InputParameter.ModificarProductoAsociado : false,
                    };
                    await _navigationService.Navigate<Euro6000ConfirmacionViewModel, Euro6000ConfirmacionViewModelArgs>(euro6000ConfirmacionViewModelArgs);
                }
                else
                {
                    await _navigationService.Navigate<Euro6000ErrorViewModel>();
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }
        #endregion
        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                return visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand =
                    new MvxCommand(
                        ExecuteVisualizarClaveFirmaCommand));
            }
        }
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each execution flips the flag, and SetProperty raises a change notification for a
            // bound view.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }
        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                return visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand =
                    new MvxCommand(
                        ExecuteVisualizarClaveSMSCommand));
            }
        }
        private void ExecuteVisualizarClaveSMSCommand()
        {
            // Uses the same toggle pattern for the SMS key visibility. Both flags start false.
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible = false;
        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value);
        }

        private bool claveSMSVisible = false;
        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }
    }
}
