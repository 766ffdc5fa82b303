/*
 * Runs the first step of resetting a forgotten signing key. Initialize first checks that the user
 * has a phone number; if not, it shows an error with a contact number and closes the view.
 * Otherwise it picks instruction text by login type and builds an analytics data layer, which also
 * creates the transaction id. The two key fields strip spaces and re-evaluate the submit command.
 * That command is enabled only when both keys pass the length rule and match, and some login types
 * must also pass the validator service. Submit then navigates to the validation step with the
 * first key and the transaction id.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class OlvidaClaveFirmaViewModel : BaseReturnableWizardViewModel
    {
        private IMvxCommand _visualizarNuevaClaveFirma;
        private bool _nuevaClaveFirmaVisible;
        private IMvxCommand _visualizarRepetirClaveFirma;
        private bool _repetirClaveFirmaVisible;
        private IMvxCommand _solicitarCommand;
        private string _nuevaClaveFirma1 = string.Empty;
        private string _nuevaClaveFirma2 = string.Empty;

        private string transactionId;
        private bool _EsNegocioFamilia;

        private string _Instrucciones;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public OlvidaClaveFirmaViewModel()
        {

        }

        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // A null user and a user with an empty phone both take this branch.
                if (string.IsNullOrEmpty(App.Usuario?.Telefono))
                {
                    await InformarError(App.Usuario.TipoUsuario.ToTipoUsuarioLegacy(),tieneTelefono:false);
                    await _navigationService.Close(this);
                    return;
                }

                // True only for the BlueAutonomo and Autonomo login types. It selects the
                // family-specific instructions below.
                EsNegocioFamilia = App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.BlueAutonomo || App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.Autonomo;
                Instrucciones = EsNegocioFamilia ? GetLocalizedText("InstruccionesFamilias") : GetLocalizedText("Instrucciones");

                // Must run here, because it sets transactionId, which the submit step later passes
                // on.
                GenerarDataLayer();
            }
            catch(Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Runs even after the early return in the no-phone branch, so the busy flag is
                // always cleared.
                IsBusy = false;
            }
           
        }

        private async Task InformarError(Models.TipoUsuario tipoUsuario, bool tieneTelefono = true)
        {
            var telefonos = await Mvx.IoCProvider.Resolve<JaltatixManagers.IConfiguracionManager>().GetTelefonosSeccion();
            // Reads the first phone section: element 1 for company users, element 0 for everyone
            // else. It trims the description and drops its first four characters.
            string telefonoContacto = tipoUsuario == Models.TipoUsuario.Empresas ? telefonos[0].Elementos[1].Descripcion.Trim().Substring(4) : telefonos[0].Elementos[0].Descripcion.Trim().Substring(4);
            // Both messages append the same contact number. Only the localized prefix depends on
            // whether the user lacks a phone.
            string mensajeError = !tieneTelefono ? GetLocalizedText("ErrorSinTelefono") + telefonoContacto : GetLocalizedText("ErrorClaveBloqueada") + telefonoContacto;
            await _navigationService.ShowAlertDialogAsync(mensajeError, GetLocalizedSharedText("Error"));
        }

        public string NuevaClaveFirma1
        {
            get => _nuevaClaveFirma1;
            set
            {
                // Spaces are removed before storing, so "12 34 5" is kept as "12345". Re-raising
                // CanExecuteChanged lets the submit button follow every edit.
                SetProperty(ref _nuevaClaveFirma1, value.Replace(" ", ""));

                SolicitarCommand.RaiseCanExecuteChanged();
            }
        }

        public string NuevaClaveFirma2
        {
            get => _nuevaClaveFirma2;
            set
            {
                SetProperty(ref _nuevaClaveFirma2, value.Replace(" ", ""));
                SolicitarCommand.RaiseCanExecuteChanged();
            }
        }

        public bool NuevaClaveFirmaVisible
        {
            get => _nuevaClaveFirmaVisible;
            set => SetProperty(ref _nuevaClaveFirmaVisible, value);
        }

        public IMvxCommand VisualizarNuevaClaveFirma
        {
            get
            {
                _visualizarNuevaClaveFirma = _visualizarNuevaClaveFirma ?? new MvxCommand(ExecuteVisualizarNuevaClaveFirma);
                return _visualizarNuevaClaveFirma;
            }
        }

        private void ExecuteVisualizarNuevaClaveFirma()
        {
            // Toggles masking of the first key field. The second field has its own independent
            // flag.
            NuevaClaveFirmaVisible = !NuevaClaveFirmaVisible;
        }

        public bool RepetirClaveFirmaVisible
        {
            get => _repetirClaveFirmaVisible;
            set => SetProperty(ref _repetirClaveFirmaVisible, value);
        }

        public IMvxCommand VisualizarRepetirClaveFirma
        {
            get
            {
                _visualizarRepetirClaveFirma = _visualizarRepetirClaveFirma ?? new MvxCommand(ExecuteVisualizarRepetirClaveFirmaCommand);
                return _visualizarRepetirClaveFirma;
            }
        }

        private void ExecuteVisualizarRepetirClaveFirmaCommand()
        {
            RepetirClaveFirmaVisible = !RepetirClaveFirmaVisible;
        }

        public IMvxCommand SolicitarCommand
        {
            get
            {
                // The command is created once and cached. Its body checks CanExecute again,
                // because the binding may not have refreshed before a tap.
                _solicitarCommand = ((_solicitarCommand != null) ? _solicitarCommand : new MvxCommand(async delegate ()
                {
                    if (CanExecuteSolicitarCommand())
                    {
                        await ExecuteSolicitarCommand();
                    }
                }, CanExecuteSolicitarCommand));
                return _solicitarCommand;
            }
        }

        private async Task ExecuteSolicitarCommand()
        {
            // Third check of the same rule, kept so a direct call also cannot submit an invalid
            // pair.
            if (!SolicitarCommand.CanExecute())
            {
                return;
            }

            try
            {
                if (ValidateParDeClaves())
                {
                    // Only the first key is sent, since the two keys were already checked to be
                    // equal.
                    await _navigationService.Navigate<OlvidaClaveFirmaValidacionViewModel, OlvidaClaveFirmaValidacionViewModelArgs>(new OlvidaClaveFirmaValidacionViewModelArgs
                    {
                        Clave = NuevaClaveFirma1,
                        TransationId = transactionId
                    });
                }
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

        private bool CanExecuteSolicitarCommand()
        {
            return ValidateParDeClaves();
        }

        private bool ValidateParDeClaves()
        {
            // Because && binds tighter than ||, the last clause means: not Particular and not
            // SinCanales, or the validator accepts the key. For example, "12345" typed twice
            // passes at once for an Autonomo user. For a Particular user it also needs
            // ValidarClaveFirmaNueva("12345") to return true.
            return ValidateClaveFirma(NuevaClaveFirma1)
                && ValidateClaveFirma(NuevaClaveFirma2)
                && NuevaClaveFirma1 == NuevaClaveFirma2
                && (App.Usuario.TipoUsuario != Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.Particular
                    && App.Usuario.TipoUsuario != Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.SinCanales
                    || Mvx.IoCProvider.Resolve<IValidatorService>().ValidarClaveFirmaNueva(NuevaClaveFirma1));            
        }

        private bool ValidateClaveFirma(string clave)
        {
            // The length bound is inclusive from 5 to 8 characters: "1234" fails, "12345678"
            // passes and "123456789" fails. It is checked after spaces have been stripped.
            return !string.IsNullOrEmpty(clave) && clave.Length >= 5 && clave.Length <=8;
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // A GUID string has 36 characters, including hyphens. Keeping the first 20 gives an id
            // that includes three hyphens. Each call replaces the stored id.
            transactionId = Guid.NewGuid().ToString().Substring(0, 20);

            // Describes step 1 of the "clave olvidada" process as started from the side menu.
            // Event 1 is tagged with the same transaction id.
            DataLayerBuilder dataLayer = new DataLayerBuilder()
                              .WithSubsections("claves", "1  introducir nueva clave", "", "", "", "")
                              .WithProcessType("operativa cliente")
                              .WithProcessName("clave olvidada")
                              .WithProcessStatus("iniciado")
                              .WithProcessStep("1")
                              .WithTransactionID(transactionId)
                              .WithProcessOrigin("menu lateral")
                              .WithEvent(1, transactionId);

            return dataLayer.Build();

        }

        public bool EsNegocioFamilia
        {
            get => _EsNegocioFamilia;
            set => SetProperty(ref _EsNegocioFamilia, value);
        }

        public string Instrucciones
        {
            get => _Instrucciones;
            set => SetProperty(ref _Instrucciones, value);
        }
    }

    /// <summary>
    /// Carries a single acceptance flag. Nothing in this view model reads it.
    /// </summary>
    public class CondicionesUsoFamiliasViewModelArgs : BaseViewModelArgs
    {
        public bool PrimeraVezAceptacion { get; set; }

    }
}
