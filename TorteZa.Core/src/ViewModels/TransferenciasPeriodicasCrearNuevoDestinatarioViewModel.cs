/*
 * Drives a form step where the user enters a new recipient account, either national (IBAN) or
 * international (account number plus an optional BIC), and closes the step returning a
 * CuentaItemViewModel. Initialize pre-fills the form from a destination passed in and picks the
 * mode from its SEPA flag. SiguienteCommand sends the entered number to ITransferenciasManager
 * through ValidarCuenta. For an international account that fails, the first press reveals the BIC
 * field, and a second press validates the BIC through ValidarBic. Each success path stores the
 * built account in CuentaSeleccionada, which both closing paths hand back. Property setters keep
 * the two mode flags exclusive, tie the trust flag to the agenda flag and refresh whether
 * SiguienteCommand can run.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciasPeriodicasCrearNuevoDestinatarioViewModel : BaseReturnableWizardViewModel<TransferenciasNuevoDestinatarioViewModelArgs, CuentaItemViewModel>
    {
        ValidarCuentaResponse validarCuentaResponse;

        private IMvxAsyncCommand _seleccionarNacionalCommand;
        private IMvxAsyncCommand _seleccionarInternacionalCommand;
        private IMvxAsyncCommand _siguienteCommand;
        private IMvxAsyncCommand _agregarAgendaCommand;
        private IMvxAsyncCommand _agregarCuentaConfianzaCommand;
        private IMvxAsyncCommand _cerrarCommand;

        private CuentaItemViewModel _CuentaSeleccionada;
        /// <summary>
        /// The property setters keep _NacionalSeleccionado and _InternacionalSeleccionado from both
        /// being true; Initialize picks one of them.
        /// </summary>
        private bool _NacionalSeleccionado;
        private bool _InternacionalSeleccionado;
        private string _Nombre;
        private string _Alias;
        private string _IBAN;
        private string _CuentaAbono;
        private string _CodigoBic;
        /// <summary>
        /// Becomes true after an international account fails validation, so the next
        /// SiguienteCommand press validates the BIC as well.
        /// </summary>
        private bool _CodigoBicVisible;
        private bool _AgregarAgenda;
        private bool _AgregarCuentaConfianza;
        private string _ErrorIban;
        private string _ErrorCuenta;
        private string _ErrorBic;
        private bool _IsValid;
        private string _NombreEntidad;
        private string _PaisDestinatario;
        private string _PoblacionDestinatario;

        protected override bool IsNonReturnableCheckpoint => false;
        /// <summary>
        /// Fills the form only when the caller passed a destination not taken from the agenda. A
        /// non-SEPA one opens international mode with its Iban in CuentaAbono and its BIC shown
        /// when present; a SEPA one opens national mode with its Iban in IBAN. Anything else opens
        /// national mode with an empty form. The mode is set through the properties rather than the
        /// commands, so ResetDatos does not run and the pre-filled values survive.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                if (InputParameter?.DestinoSeleccionado != null && !InputParameter.DestinoSeleccionado.IsDestinoAgenda)
                {
                    if(!InputParameter.DestinoSeleccionado.EsIbanSepa)
                    {
                        this.InternacionalSeleccionado = true;
                        Nombre = InputParameter?.DestinoSeleccionado.NombreBeneficiario;
                        Alias = InputParameter?.DestinoSeleccionado.Alias;
                        CuentaAbono = InputParameter?.DestinoSeleccionado?.Iban;
                        if (!string.IsNullOrEmpty(InputParameter.DestinoSeleccionado.BIC))
                        {
                            CodigoBic = InputParameter.DestinoSeleccionado.BIC;
                            CodigoBicVisible = true;
                        }
                        else
                        {
                            CodigoBic = "";
                            CodigoBicVisible = false;
                        }
                        
                    }
                    else
                    {
                        this.NacionalSeleccionado = true;
                        Nombre = InputParameter?.DestinoSeleccionado.NombreBeneficiario;
                        Alias = InputParameter?.DestinoSeleccionado.Alias;
                        IBAN = InputParameter?.DestinoSeleccionado?.Iban;
                   }
                }
                else
                {
                    this.NacionalSeleccionado = true;
                }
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

        #region Commands
        public IMvxAsyncCommand SeleccionarNacionalCommand
        {
            get
            {
                return _seleccionarNacionalCommand ??=
                    new MvxAsyncCommand(async () => await ExecuteSeleccionarNacionalCommand());
            }
        }

        /// <summary>
        /// Switching to national clears every entered value and error text, so data typed for the
        /// other mode never reaches validation; CuentaSeleccionada keeps whatever it held.
        /// </summary>
        private async Task ExecuteSeleccionarNacionalCommand()
        {
            try
            {
                NacionalSeleccionado = true;
                ResetDatos();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public IMvxAsyncCommand SeleccionarInternacionalCommand
        {
            get
            {
                return _seleccionarInternacionalCommand ??=
                    new MvxAsyncCommand(async () => await ExecuteSeleccionarInternacionalCommand());
            }
        }

        private async Task ExecuteSeleccionarInternacionalCommand()
        {
            try
            {
                InternacionalSeleccionado = true;
                // Hiding the BIC field restarts the two-press international flow: the next failed
                // account check reveals it again.
                CodigoBicVisible = false;
                ResetDatos();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Clears the entered data, both checkbox flags and the three error texts. IsValid,
        /// CodigoBicVisible, NombreEntidad, PaisDestinatario and PoblacionDestinatario are left
        /// untouched.
        /// </summary>
        private void ResetDatos()
        {
            Nombre = string.Empty;
            Alias = string.Empty;
            CodigoBic = string.Empty;
            CuentaAbono = string.Empty;
            IBAN = string.Empty;
            AgregarAgenda = false;
            AgregarCuentaConfianza = false;
            ErrorBic = string.Empty;
            ErrorCuenta = string.Empty;
            ErrorIban = string.Empty;
        }

        public IMvxAsyncCommand SiguienteCommand
        {
            get
            {
                return _siguienteCommand ??=
                    new MvxAsyncCommand(async () => await ExecuteSiguienteCommand(), CanExecuteSiguienteCommand);
            }
        }

        /// <summary>
        /// Only ErrorCuenta is cleared up front. ErrorIban is reset by ValidarCuenta on success and
        /// ErrorBic by ValidarBic on success, so a message from an earlier press stays until the
        /// matching check passes.
        /// </summary>
        private async Task ExecuteSiguienteCommand()
        {
            try
            {
                IsBusy = true;
                IsValid = false;
                ErrorCuenta = string.Empty;
                if (NacionalSeleccionado) //Cuenta nacional
                {
                    // In national mode the step closes only when the account is valid and the
                    // reply marks it SEPA; a valid non-SEPA reply leaves the page open with no
                    // error text.
                    IsValid = await ValidarCuenta(IBAN);
                    if (!IsValid)
                    {
                        ErrorIban = GetLocalizedText("ErrorIban");
                    }
                    else if (IsValid && CuentaSeleccionada.EsIbanSepa)
                    {
                        await _navigationService.Close(this, CuentaSeleccionada);
                    }

                }
                else//Cuenta internacional
                {
                    // ValidarCuenta also overwrites IBAN and may set ErrorIban, although this mode
                    // works with CuentaAbono.
                    IsValid = await ValidarCuenta(CuentaAbono);
                    if (IsValid)
                    {
                        await _navigationService.Close(this, CuentaSeleccionada);
                    }
                    else
                    {
                        if (IsValid == false)
                        {
                            ErrorCuenta = GetLocalizedText("ErrorCuenta");
                            // Trace: the first press with an unknown account sets ErrorCuenta and,
                            // with the BIC field still hidden, only reveals it. A second press
                            // fails the account check again, now validates CodigoBic, and on
                            // success closes with the account built by ObtenerCuenta.
                            if (CodigoBicVisible)
                            {
                                IsValid = await ValidarBic(CodigoBic);
                                if (!IsValid)
                                {
                                    ErrorBic = GetLocalizedText("ErrorBIC");
                                }
                                else
                                {
                                    await _navigationService.Close(this, CuentaSeleccionada);
                                }
                            }
                            // Set after the BIC check, so the first failure only reveals the field
                            // and never validates a BIC the user has not yet entered.
                            this.CodigoBicVisible = true;
                        }
                        else if(IsValid && CuentaSeleccionada.EsIbanSepa)
                        {
                            this.CodigoBicVisible = false;
                            await _navigationService.Close(this, CuentaSeleccionada);
                        }
                        else
                        {
                            if (!CuentaSeleccionada.EsIbanSepa)
                            {
                                this.CodigoBicVisible = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// National mode needs Nombre and IBAN; international mode needs Nombre and CuentaAbono.
        /// The BIC is not required here. The setters of these properties call
        /// RaiseCanExecuteChanged, so the button state follows typing.
        /// </summary>
        private bool CanExecuteSiguienteCommand()
        {
            if (NacionalSeleccionado)
            {
                return !string.IsNullOrEmpty(Nombre) && !string.IsNullOrEmpty(IBAN);
            }
            else
            {
                return !string.IsNullOrEmpty(Nombre) && !string.IsNullOrEmpty(CuentaAbono);
            }
        }

        /// <summary>
        /// Resolves ITransferenciasManager from the MvvmCross IoC container on each call and sends
        /// the number upper-cased, so lower-case input is accepted. A valid reply replaces IBAN
        /// with the reply's IBAN and builds CuentaSeleccionada from the reply plus the user's
        /// Nombre, Alias and checkbox flags. An invalid reply sets ErrorIban and returns false
        /// without touching CuentaSeleccionada. An exception, including a null reply, goes to
        /// HandleTalvotixError and also returns false.
        /// </summary>
        private async Task<bool> ValidarCuenta(string numero)
        {
            ValidarCuentaResponse? vc = null;
            try
            {
                var transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
                vc = await transferenciasManager.ValidarCuenta(numero.ToUpper());

                IsValid = vc.Valido;
                if (IsValid)
                {
                    IBAN = vc?.IBAN;
                    ErrorIban = string.Empty;
                    // The reply's IBAN fills both Iban and NumCuenta. The checkbox flags are
                    // copied at this moment, so toggling them later does not change the stored
                    // account.
                    CuentaItemViewModel c = new CuentaItemViewModel()
                    {
                        NombreBeneficiario = Nombre,
                        Iban = vc?.IBAN,
                        NumCuenta = vc?.IBAN,
                        Alias = Alias,
                        PaisDestinatario = vc?.Pais,
                        EsIbanSepa = vc!.EsPaisSEPA,
                        NombreEntidad = vc?.NombreEntidad,
                        AgregarAgenda = AgregarAgenda,
                        BIC = vc?.BIC,
                        EsCuentaConfianza = AgregarCuentaConfianza
                    };

                    CuentaSeleccionada = c;
                    return await Task.FromResult(true);
                }
                else
                {
                    ErrorIban = GetLocalizedText("ErrorIban");
                    return await Task.FromResult(false);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            return await Task.FromResult(false);
        }

        /// <summary>
        /// Returns false when the service reports no data for the BIC. Otherwise, unless something
        /// throws, it stores the reply's city and upper-cased country, rebuilds CuentaSeleccionada
        /// through ObtenerCuenta and returns true. The two success branches differ in one way. With
        /// IbanDisponible, ErrorCuenta gets the ElBancoNecesita text and NombreEntidad keeps its
        /// earlier value. Without it, ErrorCuenta is cleared and NombreEntidad comes from the
        /// reply.
        /// </summary>
        private async Task<bool> ValidarBic(string bic)
        {
            ValidarBicCuentaResponse? vb = null;
            try
            {
                var transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
                vb = await transferenciasManager.ValidarBic(bic.ToUpper());
                if(vb.InformacionNoEncontrada)
                {
                    ErrorBic = GetLocalizedText("ErrorBIC");
                    return await Task.FromResult(false);
                }

                if (!vb.InformacionNoEncontrada && vb.IbanDisponible)
                {
                    this.PoblacionDestinatario = vb?.Ciudad;
                    this.PaisDestinatario = vb?.Pais.ToUpper();
                    ErrorBic = string.Empty;
                    ErrorCuenta = GetLocalizedText("ElBancoNecesita");

                    CuentaSeleccionada = ObtenerCuenta();
                    return await Task.FromResult(true);
                }
                else if (!vb.InformacionNoEncontrada && !vb.IbanDisponible)
                {

                    this.PoblacionDestinatario = vb?.Ciudad;
                    this.PaisDestinatario = vb?.Pais.ToUpper();
                    ErrorBic = string.Empty;
                    ErrorCuenta = string.Empty;
                    NombreEntidad = vb.Banco;
                    
                    CuentaSeleccionada = ObtenerCuenta();

                    return await Task.FromResult(true);
                }
                
            }
            catch (Exception ex)
            {
                // Any failure, including a null reply, is shown as a BIC error and clears the bank
                // name. HandleTalvotixError is not called here.
                ErrorBic = GetLocalizedText("ErrorBIC");
                NombreEntidad = string.Empty;
            }
            return await Task.FromResult(false);
        }

        /// <summary>
        /// Builds the international result from the form and the BIC lookup, always with EsIbanSepa
        /// false. NumCuenta gets CuentaAbono only when CodigoBic is non-empty and is null
        /// otherwise.
        /// </summary>
        private CuentaItemViewModel ObtenerCuenta()
        {
            CuentaItemViewModel c = new CuentaItemViewModel()
            {
                NombreBeneficiario = Nombre,
                Alias = Alias,
                Iban = CuentaAbono,
                PaisDestinatario = PaisDestinatario,
                EsIbanSepa = false,
                NombreEntidad = NombreEntidad,
                AgregarAgenda = AgregarAgenda,
                EsCuentaConfianza = AgregarCuentaConfianza,
                BIC = CodigoBic,
                PoblacionDestinatario = PoblacionDestinatario,
                NumCuenta = !string.IsNullOrEmpty(CodigoBic) ? CuentaAbono : null //Si hay BIC, no tiene IBAN
            };
            return c; 
        }

        public IMvxAsyncCommand AgregarAgendaCommand
        {
            get
            {
                return _agregarAgendaCommand ??=
                    new MvxAsyncCommand(async () => await ExecuteAgregarAgendaCommand(), CanExecuteAgregarAgendaCommand);
            }
        }

        private async Task ExecuteAgregarAgendaCommand()
        {
            try
            {
                // The AgregarAgenda setter also clears AgregarCuentaConfianza when this toggle
                // turns the flag off.
                AgregarAgenda = !AgregarAgenda;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteAgregarAgendaCommand()
        {
            return true;
        }

        public IMvxAsyncCommand AgregarCuentaConfianzaCommand
        {
            get
            {
                return _agregarCuentaConfianzaCommand ??=
                    new MvxAsyncCommand(async () => await ExecuteAgregarCuentaConfianzaCommand(), CanExecuteAgregarCuentaConfianzaCommand);
            }
        }

        private async Task ExecuteAgregarCuentaConfianzaCommand()
        {
            try
            {
                // Turning trust on also turns AgregarAgenda on through the setter; turning it off
                // leaves AgregarAgenda as it was.
                AgregarCuentaConfianza = !AgregarCuentaConfianza;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteAgregarCuentaConfianzaCommand()
        {
            return true;
        }

        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return _cerrarCommand ??=
                    new MvxAsyncCommand(async () => await ExecuteCerrarCommand());
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // When the caller supplied a destination and nothing has been validated yet, that
                // original destination goes back to the caller. Otherwise the validated account is
                // returned, which is null if none was built.
                if(this.InputParameter?.DestinoSeleccionado != null && this.CuentaSeleccionada == null)
                {
                    await _navigationService.Close(this, this.InputParameter?.DestinoSeleccionado);
                    return;
                }

                await _navigationService.Close(this, CuentaSeleccionada);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        #endregion

        #region Properties

        public CuentaItemViewModel CuentaSeleccionada
        {
            get { return _CuentaSeleccionada; }
            set { SetProperty(ref _CuentaSeleccionada, value); }
        }

        public bool NacionalSeleccionado
        {
            get { return _NacionalSeleccionado; }
            set
            {
                // SetProperty runs before the exclusivity step. Setting true clears
                // InternacionalSeleccionado, whose setter receives false and stops, so the pair
                // never recurses. Setting false leaves the other flag alone, so both can be false.
                SetProperty(ref _NacionalSeleccionado, value);
                SiguienteCommand.RaiseCanExecuteChanged();

                if (value) InternacionalSeleccionado = false;
            }
        }

        public bool InternacionalSeleccionado
        {
            get { return _InternacionalSeleccionado; }
            set
            {
                SetProperty(ref _InternacionalSeleccionado, value);
                SiguienteCommand.RaiseCanExecuteChanged();

                // Same rule as NacionalSeleccionado, the other way round.
                if (value) NacionalSeleccionado = false;
            }
        }

        public string Nombre
        {
            get { return _Nombre; }
            set
            {
                SetProperty(ref _Nombre, value);
                SiguienteCommand.RaiseCanExecuteChanged();
            }
        }

        public string Alias
        {
            get { return _Alias; }
            set { SetProperty(ref _Alias, value); }
        }

        public string IBAN
        {
            get { return _IBAN; }
            set
            {
                SetProperty(ref _IBAN, value);
                SiguienteCommand.RaiseCanExecuteChanged();
            }
        }

        public string CuentaAbono
        {
            get { return _CuentaAbono; }
            set
            {
                SetProperty(ref _CuentaAbono, value);
                SiguienteCommand.RaiseCanExecuteChanged();
            }
        }

        public string CodigoBic
        {
            get { return _CodigoBic; }
            set
            {
                SetProperty(ref _CodigoBic, value);
                SiguienteCommand.RaiseCanExecuteChanged();
            }
        }

        public bool CodigoBicVisible
        {
            get { return _CodigoBicVisible; }
            set { SetProperty(ref _CodigoBicVisible, value); }
        }

        public bool AgregarAgenda
        {
            get { return _AgregarAgenda; }
            set {
                SetProperty(ref _AgregarAgenda, value);

                // Turning the agenda flag off also turns trust off, which keeps the rule that
                // trust implies agenda; turning it on changes nothing else.
                if (!value) AgregarCuentaConfianza = false;
            }
        }

        public bool AgregarCuentaConfianza
        {
            get { return _AgregarCuentaConfianza; }
            set
            {
                SetProperty(ref _AgregarCuentaConfianza, value);
                
                // The reverse link: turning trust on forces AgregarAgenda on, and that setter
                // receives true, so it does not loop back.
                if(value) AgregarAgenda = value;
            }
        }

        public string ErrorIban
        {
            get { return _ErrorIban; }
            set { SetProperty(ref _ErrorIban, value); }
        }
        
        public string ErrorCuenta
        {
            get { return _ErrorCuenta; }
            set { SetProperty(ref _ErrorCuenta, value); }
        }

        public string ErrorBic
        {
            get { return _ErrorBic; }
            set { SetProperty(ref _ErrorBic, value); }
        }

        /// <summary>
        /// SiguienteCommand clears it at the start of each press. ValidarCuenta and
        /// SiguienteCommand then write it with each check's result.
        /// </summary>
        public bool IsValid
        {
            get { return _IsValid; }
            set { SetProperty(ref _IsValid, value); }
        }

        public string NombreEntidad
        {
            get { return _NombreEntidad; }
            set { SetProperty(ref _NombreEntidad, value); }
        }

        public string PaisDestinatario
        {
            get { return _PaisDestinatario; }
            set { SetProperty(ref _PaisDestinatario, value); }
        }

        public string PoblacionDestinatario
        {
            get { return _PoblacionDestinatario; }
            set { SetProperty(ref _PoblacionDestinatario, value); }
        }

        public override bool UsarAspaParaCancelar => true;

        #endregion

        #region OnCancelRequested
        /// <summary>
        /// Uses the same result rule as ExecuteCerrarCommand, but returns the navigation service's
        /// close result. With no try block here, exceptions propagate to the caller.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            if (this.InputParameter?.DestinoSeleccionado != null && this.CuentaSeleccionada == null)
            {
                return await _navigationService.Close(this, this.InputParameter?.DestinoSeleccionado);
            }

            return await _navigationService.Close(this, CuentaSeleccionada);
        }
        #endregion
    }
}
