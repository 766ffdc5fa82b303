/*
 * Removes a beneficiary from the account agenda by starting a removal operation, having the user
 * sign it through a FirmaIdentidadViewModel, and then finishing it. Initialize calls
 * InicializarOperacion, which stores responseIniciarBaja and wires this view model's FirmarCommand
 * and ReenviarSMSCommand into Firma before calling InicializarFirma. FirmarCommand calls
 * Firma.Firmar, and a non-null result goes to OnFinalizarFirmarOk. That method finishes the
 * operation and opens either the confirmation screen, with responseIniciarBaja.IdOperacion as the
 * receipt reference, or the error screen. A FirmaIdentidadException instead hands the finishing
 * call to Firma.OnFinalizarFirmarError, while the other commands toggle key visibility or return
 * to the agenda list.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using Microsoft.Extensions.Logging;
using TorteZa.Core.Models.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;

namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasEliminarViewModel : BaseReturnableWizardViewModel<AgendaCuentasEliminarViewModelArgs>
    {
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Set by InicializarOperacion and read later by OnFinalizarFirmarOk for IdOperacion, so
        /// the signing flow depends on InicializarOperacion having completed first.
        /// </summary>
        private IniciarOperacionResponse responseIniciarBaja;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand _reenviarSMSCommand;
        private IMvxAsyncCommand _cancelarCommand;

        public AgendaCuentasEliminarViewModel()
        {

        }

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// The base initialization runs before the try block, so its failures are not handled here.
        /// IsBusy is cleared in finally even when starting the operation throws.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                await InicializarOperacion();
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

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        public IMvxAsyncCommand FirmarCommand
        {
            // Created once and cached. Its CanExecute checks Firma, so the command stays disabled
            // until InicializarOperacion has assigned Firma.
            get => _firmarCommand ??= new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand());
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // A null result from Firmar skips the finishing step entirely, and only IsBusy is
                // reset.
                var operacionFirmaFinalizada = await Firma.Firmar();

                if (operacionFirmaFinalizada != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizada);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                _log.LogDebug($"Error firmando {fex.Message}");

                // The exception carries its own OperacionFirmaFinalizar. The callback passed to
                // Firma.OnFinalizarFirmarError still sends it to
                // FinalizarOperacionBajaBeneficiario, so the started removal is finalized through
                // the manager even when signing fails. Title is passed along to that call.
                IAgendaTransferenciasManager agendaTransfManager = MvvmCross.Mvx.IoCProvider.Resolve<IAgendaTransferenciasManager>();
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await agendaTransfManager.FinalizarOperacionBajaBeneficiario(fex.OperacionFirmaFinalizar.ToServiceRequest());
                }, Title);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            // Reads InputParameter.Cuenta.Id with no null checks. A missing argument throws here,
            // and the exception is caught by Initialize.
            IniciarOperacionBajaBeneficiarioRequest iniciarOperacionBajaBeneficiarioRequest = new IniciarOperacionBajaBeneficiarioRequest()
            {
                IdRegistroAgendaBeneficiario = InputParameter.Cuenta.Id
            };

            responseIniciarBaja = await MvvmCross.Mvx.IoCProvider.Resolve<IAgendaTransferenciasManager>().IniciarOperacionBajaBeneficiario(iniciarOperacionBajaBeneficiarioRequest);

            // An Error flag from the start call opens the error screen.
            if (responseIniciarBaja.Error)
            {
                await _navigationService.Navigate<AgendaCuentasEliminarErrorViewModel>();
            }

            // Only Error, Mensaje and UrlFirma from the start response are copied into the signing
            // input.
            OperacionFirmaIniciar operacionInicio = new OperacionFirmaIniciar()
            {
                Error = responseIniciarBaja.Error,
                Mensaje = responseIniciarBaja.Mensaje,
                UrlFirma = responseIniciarBaja.UrlFirma
            };

            Firma = FirmaIdentidadViewModel.GetInstance(operacionInicio, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // Firma receives this view model's commands so its view triggers the handlers defined
            // here. These assignments come before InicializarFirma.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Función que gestiona el flujo de OK de la firma.
        /// Cerramos el flujo realizado y vamos a la pantalla CONFIRMACIÓN.
        /// </summary>
        /// <param name="operacionFirmaFinalizar"></param>
        /// <returns></returns>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IAgendaTransferenciasManager agendaTransfManager = MvvmCross.Mvx.IoCProvider.Resolve<IAgendaTransferenciasManager>();
                // ToServiceRequest turns the signing result into the request that closes the
                // removal operation.
                FinalizarFirmaBaseResponse response = await agendaTransfManager.FinalizarOperacionBajaBeneficiario(operacionFirmaFinalizar.ToServiceRequest());

                // Si ha ido bien la firma y la BBDD
                if (!response.Error)
                {
                    // Cuenta is passed with a null-conditional, but the receipt reference is read
                    // directly from responseIniciarBaja.
                    AgendaCuentasEliminarConfirmacionViewModelArgs confirmacionArgs = new AgendaCuentasEliminarConfirmacionViewModelArgs()
                    {
                        Cuenta = InputParameter?.Cuenta,
                        CodigoReferenciaJustificante = responseIniciarBaja.IdOperacion
                    };
                    // Navegamos a la confirmación
                    await _navigationService.Navigate<AgendaCuentasEliminarConfirmacionViewModel, AgendaCuentasEliminarConfirmacionViewModelArgs>(confirmacionArgs);
                }
                else
                {
                    // Sacar pantalla Ko
                    await _navigationService.Navigate<AgendaCuentasEliminarErrorViewModel>();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxCommand VisualizarClaveFirmaCommand
        {
            // Lazily created on first access and reused afterwards.
            get => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
        }

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Flips the bound flag, for example false to true, to show or hide the signing key.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand
        {
            get => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            // Flips the flag for the SMS key in the same way.
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible { get => claveFirmaVisible; set => this.SetProperty(ref claveFirmaVisible, value); }
        public bool ClaveSMSVisible { get => claveSMSVisible; set => this.SetProperty(ref claveSMSVisible, value); }

        public IMvxAsyncCommand ReenviarSMSCommand
        {
            // Its CanExecute always returns true, so resending is never disabled by this view
            // model.
            get => _reenviarSMSCommand ??= new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(), () => CanExecuteReenviarSMSCommand());
        }

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100);
                // Resending is delegated to Firma. Failures, including a null Firma, are caught
                // and reported below.
                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }

        public IMvxAsyncCommand CancelarCommand
        {
            get => _cancelarCommand ??= new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand());
        }

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // Cancel navigates forward to the agenda list instead of closing this screen.
                await _navigationService.Navigate<AgendaCuentasViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteCancelarCommand()
        {
            return true;
        }
    }
}
