/*
 * Runs the signing step of editing an account-book contact. Initialize sends the edit data from
 * the navigation arguments to IAgendaTransferenciasManager to start the operation. On success it
 * builds a FirmaIdentidadViewModel from the returned message and signing URL and hands it this
 * screen's sign and resend commands. When signing returns a result, the operation is finalized.
 * The app then navigates to the confirmation screen with a receipt reference, or to the error
 * screen if either service call reports an error. Two toggle commands flip the ClaveFirmaVisible
 * and ClaveSMSVisible flags.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado.Response;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A plain carrier of the edited beneficiary's details; its fields are copied one by one into
    /// the start request and, in part, into the confirmation arguments.
    /// </summary>
    public class AgendaCuentasEditarFirmarViewModelArgs
    {
        public string BIC { get; set; }

        public string Alias { get; set; }

        public string CuentaDestino { get; set; }

        public string IBAN { get; set; }

        public string CodigoPais { get; set; }

        public string Destinatario { get; set; }

        public string Domicilio { get; set; }

        public bool EsIban { get; set; }

        public bool EsIbanSepa { get; set; }

        public string Pais { get; set; }

        public string Poblacion { get; set; }

        public int Id { get; set; }        

        public TipoBeneficiario TipoBeneficiario { get; set; }
    }

    public class AgendaCuentasEditarFirmarViewModel : BaseReturnableWizardViewModel<AgendaCuentasEditarFirmarViewModelArgs>
    {

        #region Variables       

        /// <summary>
        /// This is resolved from the IoC container in the constructor, so the type must be
        /// registered before this screen is created.
        /// </summary>
        private readonly IAgendaTransferenciasManager agendaTransfManager;

        /// <summary>
        /// This stays null until InicializarOperacion succeeds; it remains null when the start call
        /// reports an error or throws.
        /// </summary>
        private FirmaIdentidadViewModel _firma;

        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand _reenviarSMSCommand;
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;
        #endregion

        #region Constructor
        public AgendaCuentasEditarFirmarViewModel()
        {
            agendaTransfManager = Mvx.IoCProvider.Resolve<IAgendaTransferenciasManager>();
        }
        #endregion

        #region Inicialización datos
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
                // Failures while starting the operation, including those raised in
                // InicializarOperacion, are reported with HandleTalvotixError's second argument
                // true.
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region Propiedades

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteFirmarCommand();
        }, () =>
        {
            return CanExecuteFirmarCommand();
        }));

        #region Métodos

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                var firmaResult = await Firma.Firmar();

                // A null result ends the command without navigating or reporting anything.
                if (firmaResult != null)
                {
                    await OnFinalizarFirmarOk(firmaResult);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                // A FirmaIdentidadException carries the operation to finalize. Handling is
                // delegated to Firma, which receives the screen title and a callback that
                // finalizes the edit with that data.
                _log.LogDebug("Error firmando " + fex.Message);
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await agendaTransfManager.FinalizarOperacionModificacionBeneficiario(fex.OperacionFirmaFinalizar.ToServiceRequest());
                }, Title);
            }
            catch (Exception ex)
            {
                // Any other failure, including a null Firma, is reported here, and the finally
                // block still clears IsBusy.
                await HandleTalvotixError(ex, false, "Client Operation");
            }
            finally
            { 
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // The command stays disabled until the signature component exists and reports that it
            // can sign.
            return Firma != null && Firma.CanExecuteFirmar();
        }
        #endregion

        public async Task InicializarOperacion()
        {
            // EsIban, EsIbanSepa and TipoBeneficiario are read without null-conditionals, so null
            // arguments throw a NullReferenceException while this request is built; the catch in
            // Initialize reports it.
            var requestIniciarEditar = new IniciarOperacionModificacionBeneficiarioRequest()
            {
                BIC = InputParameter?.BIC,
                Alias = InputParameter?.Alias,
                CodigoPais = InputParameter?.CodigoPais,
                CuentaDestino = InputParameter?.CuentaDestino,
                Destinatario = InputParameter?.Destinatario,
                Domicilio = InputParameter?.Domicilio,
                EsIban = InputParameter.EsIban,
                EsIbanSepa = InputParameter.EsIbanSepa,
                IBAN = InputParameter?.IBAN,
                Pais = InputParameter?.Pais,
                Poblacion = InputParameter?.Poblacion,
                Id = InputParameter?.Id ?? 0,
                TipoBeneficiario = InputParameter.TipoBeneficiario
            };

            var responseIniciarEditar = await agendaTransfManager.IniciarOperacionModificacionBeneficiario(requestIniciarEditar);

            // After navigating to the error screen the method returns; the signature is only
            // built from a successful response.
            if (responseIniciarEditar.Error)
            {
                await _navigationService.Navigate<AgendaCuentasEditarErrorViewModel>();
                return;
            }

            // Error is always false at this point, so only Mensaje and UrlFirma carry information
            // into the signature component.
            var operacionFirmaIniciar = new OperacionFirmaIniciar()
            {
                Error = responseIniciarEditar.Error,
                Mensaje = responseIniciarEditar.Mensaje,
                UrlFirma = responseIniciarEditar.UrlFirma
            };

            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));

            // Both commands are set before InicializarFirma runs, so the signature component
            // triggers this screen's handlers for finalizing and for resending with busy state.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;

            await Firma.InicializarFirma();
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                // An error flag sends the user to the error screen, while a thrown exception is
                // reported through HandleTalvotixError with no navigation.
                var firmaResponseEditar = await agendaTransfManager.FinalizarOperacionModificacionBeneficiario(operacionFirmaFinalizar.ToServiceRequest());

                if (!firmaResponseEditar.Error)
                {
                    // AliasStr becomes "Alias: Casa" for the alias "Casa", and "Sin alias" when
                    // the alias is null or empty. The account shown is IBAN when EsIban is true
                    // and CuentaDestino otherwise.
                    var navArgs = new AgendaCuentasEditarConfirmacionViewModelArgs
                    {
                        NombreBeneficiario = InputParameter?.Destinatario,
                        AliasStr = !string.IsNullOrEmpty(InputParameter?.Alias)? $"Alias: {InputParameter?.Alias}" : "Sin alias",
                        IBAN = InputParameter.EsIban? InputParameter?.IBAN : InputParameter?.CuentaDestino,
                        CodigoReferenciaJustificante = firmaResponseEditar.CodigoReferenciaJustificante
                    };

                    await _navigationService.Navigate<AgendaCuentasEditarConfirmacionViewModel, AgendaCuentasEditarConfirmacionViewModelArgs>(navArgs);
                }
                else
                {
                    await _navigationService.Navigate<AgendaCuentasEditarErrorViewModel>();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        /// <summary>
        /// This command is synchronous, created once on first read, and has no can-execute check.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each run flips the flag, so two runs restore it, and SetProperty raises the change
            // notification.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { SetProperty(ref claveFirmaVisible, value); }
        }

        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }

        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteReenviarSMSCommand();
        }, () =>
        {
            return CanExecuteReenviarSMSCommand();
        }));

        #region Métodos

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // The 100 ms pause comes after IsBusy is set, so the busy state is already raised
                // before the resend request starts.
                await Task.Delay(100);
                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
            finally
            { 
                IsBusy = false;
            }
        }

        private bool CanExecuteReenviarSMSCommand()
        {
            // Always true, so this check never blocks resending.
            return true;
        }
        #endregion
        #endregion
    }
}
