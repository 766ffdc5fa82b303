/*
 * Runs a strong customer authentication check for one operation and returns whether it passed.
 * Initialize finds a usable phone number and shows its last three digits in the instructions. It
 * then starts the SCA process for InputParameter.Operacion, keeps the returned process id and sets
 * one flag per required field type. Fido is not supported, so a Fido requirement closes the screen
 * with a failed result. AceptarCommand sends the typed values for the required fields and closes
 * with success once FinalizarProceso accepts them. ReintentarCommand and CerrarCommand work on the
 * same stored process id or close with a failed result.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Models;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Usuario = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;

namespace TorteZa.Core.ViewModels
{
    public class SCAValidacionViewModel : BaseViewModel<SCAValidacionViewModelArgs, SCAValidacionViewModelResult>
    {
        private readonly ISCAManager _scaManager;
        private readonly IUsuarioManager _usuarioManager;
        /// <summary>
        /// Set from the IniciarProceso response during Initialize and later sent by both Aceptar
        /// and Reintentar; it stays null if Initialize failed before that point.
        /// </summary>
        private string idProceso;
        public SCAValidacionViewModel(ISCAManager scaManager, IUsuarioManager usuarioManager)
        {
            _scaManager = scaManager;
            _usuarioManager = usuarioManager;
        }
        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                string? telefono = App.Usuario?.Telefono;
                // Contact data is fetched only when a stored phone exists and is shorter than 9
                // characters. A null user or null phone makes the lifted comparison false, so
                // nothing is fetched and the check below decides.
                if (App.Usuario?.Telefono?.Length < 9)
                {
                    // The ?. stops the whole chain, so a null response leaves telefono null rather
                    // than throwing.
                    telefono = (await _usuarioManager.GetDatosContacto())?.DatosContacto.Telefono;
                }
                // Negates a lifted comparison, so null fails as well: a null phone or "12345678"
                // (8 characters) throws, while "123456789" passes.
                if (!(telefono?.Length >= 9))
                {
                    // Thrown inside the try, so it goes to HandleTalvotixError like any other
                    // failure and stops the initialisation.
                    throw new ArgumentException("El teléfono no tiene longitud correcta");
                }

                // The length check above guarantees at least 9 characters, so Substring is safe
                // and "123456789" shows "789".
                Instrucciones = string.Format(GetLocalizedText("Instrucciones"), telefono.Substring(telefono.Length - 3, 3));

                // Validated before the process starts because MarcarValidado needs Identificador
                // after a successful validation.
                if (string.IsNullOrEmpty(InputParameter.Identificador))
                {
                    throw new ArgumentNullException("Identificador");
                }

                var scaIniciarProcesoResponse = await _scaManager.IniciarProceso(InputParameter.Operacion, null);

                idProceso = scaIniciarProcesoResponse.IdProcesoSca;
                // Any combination of fields may be required; if none is, every flag stays false
                // and Aceptar is enabled with an empty list of validations.
                RequiereSMS = scaIniciarProcesoResponse.CamposRequeridos.Any(c => c == TipoCampoSca.Sms);
                RequiereClaveFirma = scaIniciarProcesoResponse.CamposRequeridos.Any(c => c == TipoCampoSca.ClaveFirma);
                RequierePin = scaIniciarProcesoResponse.CamposRequeridos.Any(c => c == TipoCampoSca.Pin);
                RequiereFido = scaIniciarProcesoResponse.CamposRequeridos.Any(c => c == TipoCampoSca.Fido);

                // Alerts, then closes with ValidacionCorrecta false; CanExecuteAceptarCommand also
                // returns false while this flag is set.
                if (RequiereFido)
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorVersionNoSoportada"), "", GetLocalizedSharedText("Cerrar"));
                    SCAValidacionViewModelResult result2 = new() { ValidacionCorrecta = false };
                    await _navigationService.Close(this, result2);
                    return;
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
        private string _instrucciones = null!;
        public string Instrucciones
        {
            get => _instrucciones;
            set => SetProperty(ref _instrucciones, value);
        }
        private bool _requiereSMS = false!;
        public bool RequiereSMS
        {
            get => _requiereSMS;
            set => SetProperty(ref _requiereSMS, value);
        }
        private string _claveSMS = null!;
        public string ClaveSMS
        {
            get => _claveSMS;
            set
            {
                SetProperty(ref _claveSMS, value);
                // Each of these setters re-raises CanExecuteChanged so the Aceptar button
                // re-evaluates as the user types.
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }
        private bool _requiereClaveFirma = false!;
        public bool RequiereClaveFirma
        {
            get => _requiereClaveFirma;
            set
            {
                SetProperty(ref _requiereClaveFirma, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }
        private string _claveFirma = null!;
        public string ClaveFirma
        {
            get => _claveFirma;
            set
            {
                SetProperty(ref _claveFirma, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }
        private bool _requierePin = false!;
        public bool RequierePin
        {
            get => _requierePin;
            set
            {
                SetProperty(ref _requierePin, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }
        private string _pin = null!;
        public string Pin
        {
            get => _pin;
            set
            {
                SetProperty(ref _pin, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }
        private bool _requiereFido = false!;
        public bool RequiereFido
        {
            get => _requiereFido;
            set
            {
                SetProperty(ref _requiereFido, value);
                AceptarCommand.RaiseCanExecuteChanged();
            }
        }
        private IMvxAsyncCommand? _aceptarCommand;
        public IMvxAsyncCommand AceptarCommand => _aceptarCommand ??= new MvxAsyncCommand(async () => await ExecuteAceptarCommand(),
            () => CanExecuteAceptarCommand());

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                IsBusy = true;

                // Adds one entry per required field, in the order SMS, signature key and PIN; Fido
                // is never added.
                var validaciones = new List<ValidacionSca>();
                if (RequiereSMS)
                {
                    validaciones.Add(new ValidacionSca()
                    {
                        Tipo = TipoCampoSca.Sms,
                        Valor = ClaveSMS
                    });
                }
                if (RequiereClaveFirma)
                {
                    validaciones.Add(new ValidacionSca()
                    {
                        Tipo = TipoCampoSca.ClaveFirma,
                        Valor = ClaveFirma
                    });
                }
                if (RequierePin)
                {
                    validaciones.Add(new ValidacionSca()
                    {
                        Tipo = TipoCampoSca.Pin,
                        Valor = Pin
                    });
                }

                // A rejected validation leaves the screen open so the user can correct the values
                // or retry.
                if (!await _scaManager.FinalizarProceso(idProceso, validaciones))
                {
                    // Busy is cleared before the alert is shown; the finally block clears it
                    // again.
                    IsBusy = false;
                    // Any of signature key, PIN or Fido picks the generic error, even together
                    // with SMS. SMS alone picks the SMS error, and no required field shows no
                    // alert.
                    if (RequiereClaveFirma || RequierePin || RequiereFido)
                    {
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorGenerico"), "", GetLocalizedSharedText("Cerrar"));
                    }
                    else if (RequiereSMS)
                    {
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorSMS"), "", GetLocalizedSharedText("Cerrar"));
                    }
                    return;
                }

                // Records the operation and identifier as validated before the success result is
                // returned to the caller.
                _scaManager.MarcarValidado(InputParameter.Operacion, InputParameter.Identificador);
                var result = new SCAValidacionViewModelResult
                {
                    ValidacionCorrecta = true
                };

                await _navigationService.Close(this, result);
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

        /// <summary>
        /// Blocks while Fido is required and while any required field is empty; for example, SMS
        /// and PIN required with ClaveSMS "1234" and an empty Pin gives false.
        /// </summary>
        private bool CanExecuteAceptarCommand()
        {
            if (this.RequiereFido)
            {
                return false;
            }
            if (RequiereSMS && string.IsNullOrEmpty(ClaveSMS))
            {
                return false;
            }
            if (RequiereClaveFirma && string.IsNullOrEmpty(ClaveFirma))
            {
                return false;
            }
            if (RequierePin && string.IsNullOrEmpty(Pin))
            {
                return false;
            }
            return true;
        }
        
        private IMvxAsyncCommand? _reintentarCommand;
        /// <summary>
        /// Has no CanExecute, so it is always enabled; it retries with the stored idProceso and the
        /// same Operacion.
        /// </summary>
        public IMvxAsyncCommand ReintentarCommand => _reintentarCommand ??= new MvxAsyncCommand(async () => await ExecuteReintentarCommand());

        private async Task ExecuteReintentarCommand()
        {
            try
            {
                await _scaManager.ReintentarProceso(idProceso, InputParameter.Operacion);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private IMvxAsyncCommand? _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand());

        /// <summary>
        /// Closing by the user returns ValidacionCorrecta false, the same result as the unsupported
        /// Fido path.
        /// </summary>
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                SCAValidacionViewModelResult result = new() { ValidacionCorrecta = false };
                await _navigationService.Close(this, result);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

        }
    }
}
