/*
 * Drives the first screen of a Bizum sign-up wizard: it loads the user's accounts, lets the user
 * pick one, requires acceptance of two legal texts and then hands the chosen account to the
 * signing step. Initialize shows the phone number from App.Usuario, tracks analytics step 1 and
 * loads accounts through IBizumComunManager. When no account remains after filtering, it navigates
 * to an error screen instead. The selected account, the terms flag and the data-protection flag
 * each re-evaluate ContinuarCommand, which is enabled only when all three are set. The account
 * picker and both legal readers are child screens, and the value each one returns decides whether
 * local state changes.
 */
using TorteZa.Core.JaltatixManagers.Bizum.ConfiguracionBizum;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.Bizum.BizumEnviar.Parcial;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Configuracion;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BizumAltaViewModel : BaseReturnableWizardViewModel<BizumAltaViewModelArgs>
    {
        #region "Props"
        List<CuentaBizumItemViewModel> cuentas;
        string _telefonoAsociado;
        CuentaBizumItemViewModel cuentaSeleccionada;

        bool _CuentasBizumDesplegableVisible;
        IMvxAsyncCommand _mostrarCuentasBizumCommand;

        /// <summary>
        /// Account numbers with any ten digits followed by "07" match this pattern and are left out
        /// by MappingCuentas. For example, "1234567890070001" matches and is skipped, while
        /// "1234567890080001" is kept.
        /// </summary>
        readonly Regex _regexCuentasPatrimoniales = new(@"^\d{10}07");

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;
        #endregion

        IMvxAsyncCommand _LeerTerminosYCondicionesCommand;
        bool _TerminosYCondicionesLeido;

        IMvxAsyncCommand _LeerProteccionDatosCommand;
        bool _ProteccionDatosLeido;

        IMvxAsyncCommand _ContinuarCommand;

        public BizumAltaViewModel()
        {

        }

        #region Initialize
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                TelefonoAsociado = App.Usuario.Telefono;

                // Step 1 is tracked before LoadCuentas so that it reaches analytics ahead of the
                // step 2 event that LoadCuentas sends.
                AltaInicioFlat();

                await LoadCuentas();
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
        /// Fetches and filters the accounts, then either leaves for the error screen or preselects
        /// the first account. Exceptions are not caught here, so they reach the catch block in
        /// Initialize.
        /// </summary>
        private async Task LoadCuentas()
        {
            cuentas = MappingCuentas(await Mvx.IoCProvider.Resolve<IBizumComunManager>().ObtenerCuentasBizum());

            // An empty list covers three cases: the manager returned no accounts, it returned
            // null, or the pattern filtered out every account. In all three, CuentaSeleccionada
            // stays null, so ContinuarCommand remains disabled.
            if (cuentas == null || (cuentas?.Count == 0))
            {
                var args = new BizumAltaErrorViewModelArgs()
                {
                    MensajeError = "No dispone de cuentas para realizar esta operación."
                };

                await _navigationService.Navigate<BizumAltaErrorViewModel, BizumAltaErrorViewModelArgs>(args);

                return;
            }

            // The picker is offered only when there is a real choice. With exactly one account the
            // value is false, and MostrarCuentasBizumCommand becomes non-executable through its
            // CanExecute.
            CuentasBizumDesplegableVisible = cuentas is not null && cuentas.Count > 1;
            // The first account that survives filtering becomes the default, which in turn
            // re-evaluates ContinuarCommand through the property setter.
            CuentaSeleccionada = cuentas?.FirstOrDefault();

            SeleccionarCuentaFlat();
        }

        /// <summary>
        /// Turns service accounts into item view models, skipping those that match
        /// _regexCuentasPatrimoniales. It returns an empty list for null or empty input, never
        /// null. Regex.Match throws on a null Numero.
        /// </summary>
        public List<CuentaBizumItemViewModel> MappingCuentas(List<CuentaBizum> cuentaBizum)
        {
            var result = new List<CuentaBizumItemViewModel>();

            if (cuentaBizum != null && cuentaBizum.Any())
            {
                foreach (var item in cuentaBizum)
                {
                    if (_regexCuentasPatrimoniales.Match(item.Numero).Success) continue;

                    // Amounts are wrapped with the account's own currency code. ImporteDiscreto is
                    // a masked text: for a currency code "EUR" it is "**** EUR".
                    var tmp = new CuentaBizumItemViewModel()
                    {
                        Alias = item.Alias,
                        CodigoMoneda = item.CodigoMoneda,
                        Iban = item.Iban,
                        NumCuenta = item.Numero,
                        SaldoCapital = new AmountViewModel(item.SaldoCapital, item.CodigoMoneda),
                        Disponible = new AmountViewModel(item.Disponible, item.CodigoMoneda),
                        DisponibleStr = GetLocalizedText("Disponible"),
                        FechaApertura = item.Fecha,
                        EsConsultable = item.EsConsultable,
                        EsOperable = item.EsOperable,
                        ImporteDiscreto = $"**** {item.CodigoMoneda}"
                    };

                    result.Add(tmp);
                }
            }

            return result;
        }

        public string TelefonoAsociado
        {
            get { return _telefonoAsociado; }
            set { SetProperty(ref _telefonoAsociado, value); }
        }

        public CuentaBizumItemViewModel CuentaSeleccionada
        {
            get { return cuentaSeleccionada; }
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                // The Continuar button depends on having a selection, so every assignment
                // re-checks it. Reading ContinuarCommand here also creates the cached command if
                // it does not exist yet.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public bool CuentasBizumDesplegableVisible
        {
            get { return _CuentasBizumDesplegableVisible; }
            set
            {
                SetProperty(ref _CuentasBizumDesplegableVisible, value);
                // MostrarCuentasBizumCommand can run only while this flag is true, so every change
                // must notify the command.
                MostrarCuentasBizumCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand MostrarCuentasBizumCommand
        {
            get
            {
                // The command is created once and cached, so the instance the view binds to is the
                // same one that later RaiseCanExecuteChanged calls notify.
                _mostrarCuentasBizumCommand = _mostrarCuentasBizumCommand ?? new MvxAsyncCommand(
                    async () => { await ExecuteMostrarCuentasBizumCommand(); },
                    () => { return CanExecuteMostrarCuentasBizumCommand(); });
                return _mostrarCuentasBizumCommand;
            }
        }

        private async Task ExecuteMostrarCuentasBizumCommand()
        {
            try
            {
                // Mostramos la cuenta que está actualmente seleccionada
                foreach (var item in cuentas)
                {
                    // Marks the current account so the picker opens with it highlighted. The
                    // comparison is by account number, not by object reference.
                    item.IsSelected = item.NumCuenta == CuentaSeleccionada.NumCuenta;
                }

                var args = new BizumAltaSeleccionarCuentaViewModelArgs()
                {
                    Cuentas = cuentas,
                    Flat = InputParameter?.Flat
                };

                CuentaBizumItemViewModel cuentaSeleccionada =
                    await _navigationService.Navigate<BizumAltaSeleccionarCuentaViewModel, BizumAltaSeleccionarCuentaViewModelArgs, CuentaBizumItemViewModel>(args);

                // A null result (the picker closed without a choice) or the same account number
                // leaves the selection as it was. Only a real change replaces it and sends
                // analytics step 2 again.
                if (cuentaSeleccionada is not null && cuentaSeleccionada.NumCuenta != CuentaSeleccionada.NumCuenta)
                {
                    CuentaSeleccionada = cuentaSeleccionada;
                    SeleccionarCuentaFlat();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }

        }

        private bool CanExecuteMostrarCuentasBizumCommand()
        {
            return CuentasBizumDesplegableVisible;
        }

        public IMvxAsyncCommand LeerTerminosYCondicionesCommand
        {
            get
            {
                _LeerTerminosYCondicionesCommand = _LeerTerminosYCondicionesCommand ?? new MvxAsyncCommand(
                    async () => { await ExecuteLeerTerminosYCondicionesCommand(); },
                    () => { return CanExecuteLeerTerminosYCondicionesCommand(); });
                return _LeerTerminosYCondicionesCommand;
            }
        }

        private async Task ExecuteLeerTerminosYCondicionesCommand()
        {
            try
            {
                IsBusy = true;

                // Only the returned Html is used. It is shown in the reader screen, and the
                // current Flat is passed along for that screen's analytics.
                ObtenerTerminosParticularesPayResponse terminos = await Mvx.IoCProvider.Resolve<IConfiguracionBizumManager>().ObtenerTerminosParticularesPay();

                var args = new BizumAltaLeerInformacionViewModelArgs()
                {
                    Title = GetLocalizedText("TerminosYCondicionesTitle"),
                    TextoHtml = terminos.Html,
                    Flat = InputParameter?.Flat
                };

                BizumAltaLeerInformacionItemViewModel result =
                    await _navigationService.Navigate<BizumAltaLeerInformacionViewModel, BizumAltaLeerInformacionViewModelArgs, BizumAltaLeerInformacionItemViewModel>(args);

                // Only an explicit acceptance sets the flag and sends step 3. Reopening the text
                // and leaving without accepting sets the flag back to false, which disables
                // Continuar again.
                if (result is not null && result.Aceptado)
                {
                    TerminosYCondicionesLeido = true;

                    TerminosCondicionesFlat();
                }
                else
                {
                    TerminosYCondicionesLeido = false;
                }
            }
            catch (Exception ex)
            {
                // A failure to load or show the terms also clears the flag, so Continuar cannot be
                // enabled by an earlier acceptance after a failed re-read.
                TerminosYCondicionesLeido = false;
                await HandleTalvotixError(ex, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteLeerTerminosYCondicionesCommand()
        {
            return true;
        }

        public bool TerminosYCondicionesLeido
        {
            get { return _TerminosYCondicionesLeido; }
            set
            {
                SetProperty(ref _TerminosYCondicionesLeido, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand LeerProteccionDatosCommand
        {
            get
            {
                _LeerProteccionDatosCommand = _LeerProteccionDatosCommand ?? new MvxAsyncCommand(
                    async () => { await ExecuteLeerProteccionDatosCommand(); },
                    () => { return CanExecuteLeerProteccionDatosCommand(); });
                return _LeerProteccionDatosCommand;
            }
        }

        private async Task ExecuteLeerProteccionDatosCommand()
        {
            try
            {
                IsBusy = true;

                // Follows the same flow as the terms command, but no Flat is passed to the reader
                // and no analytics step is tracked on acceptance.
                ObtenerTerminosGdprPayResponse terminos = await Mvx.IoCProvider.Resolve<IConfiguracionBizumManager>().ObtenerTerminosGdprPay();

                var args = new BizumAltaLeerInformacionViewModelArgs()
                {
                    Title = GetLocalizedText("ProteccionDatosTitle"),
                    TextoHtml = terminos.Html
                };

                BizumAltaLeerInformacionItemViewModel result =
                    await _navigationService.Navigate<BizumAltaLeerInformacionViewModel, BizumAltaLeerInformacionViewModelArgs, BizumAltaLeerInformacionItemViewModel>(args);

                // As with the terms, the flag is true only after an explicit acceptance, and any
                // other outcome, including an exception, clears it.
                if (result is not null && result.Aceptado)
                {
                    ProteccionDatosLeido = true;
                }
                else
                {
                    ProteccionDatosLeido = false;
                }
            }
            catch (Exception ex)
            {
                ProteccionDatosLeido = false;
                await HandleTalvotixError(ex, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteLeerProteccionDatosCommand()
        {
            return true;
        }

        public bool ProteccionDatosLeido
        {
            get { return _ProteccionDatosLeido; }
            set
            {
                SetProperty(ref _ProteccionDatosLeido, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                _ContinuarCommand = _ContinuarCommand ?? new MvxAsyncCommand(async () =>
                {
                    await ExecuteContinuarCommand();
                },
                () =>
                {
                    return CanExecuteContinuarCommand();
                });
                return _ContinuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                // Whether the account is operable is checked only when the command runs, not in
                // CanExecuteContinuarCommand. A non-operable account therefore leaves the button
                // enabled, and pressing it shows this alert and stays on the screen.
                if (!CuentaSeleccionada.EsOperable)
                {
                    await _navigationService.ShowAlertDialogAsync("La cuenta seleccionada no es operable");

                    return;
                }

                // The signing step receives the selected item itself together with the current
                // analytics Flat.
                var args = new BizumAltaFirmaViewModelArgs()
                {
                    CuentaOrigen = CuentaSeleccionada,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<BizumAltaFirmaViewModel, BizumAltaFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // All three conditions must hold together. Each of the three properties re-raises
            // CanExecuteChanged from its setter, so the button updates as soon as any one of them
            // changes.
            return CuentaSeleccionada is not null
                && TerminosYCondicionesLeido
                && ProteccionDatosLeido;
        }

        public override async Task<bool> OnCancelRequested()
        {
            // The user is asked to confirm with the wizard's shared texts. A "no" returns false
            // and leaves the wizard open.
            bool confirmCancel = await RequestCancelConfirmationFromUser(
                GetLocalizedSharedText("WizardCancelMessage"),
                GetLocalizedSharedText("WizardCancelTitle"),
                GetLocalizedSharedText("WizardCancelYes"),
                GetLocalizedSharedText("WizardCancelNo"));

            // When confirmed, the result is whatever the navigation service reports for returning
            // to the root view.
            if (confirmCancel)
                return await _navigationService.ChangePresentation(new RootViewPresentationHint(false));

            return confirmCancel;
        }

        public async override Task OnBackNavigation()
        {
            // Back closes only this screen, with no cancel confirmation, unlike OnCancelRequested.
            await _navigationService.Close(this);
        }

        #endregion

        #region "Datalayer"
        private void AltaInicioFlat()
        {
            // The process name is written into InputParameter.Flat before tracking. That same Flat
            // is then handed to the picker, the terms reader and the signing step through their
            // args.
            InputParameter.Flat.ProcessName = "alta bizum";

            TrackState(new DataLayerBuilder()
                    .WithSubsections(
                        sub1: "cuentas",
                        sub2: "alta bizum",
                        sub3: "1 inicio")
                    .WithProductName(InputParameter.Flat?.ProductName)
                    .WithProductType("cuentas")
                    .WithProductArea("particulares")
                    .WithProductCode(InputParameter.Flat?.ProductCode)
                    .WithTransactionID(InputParameter.Flat?.TransactionId)
                    .WithProcessStep("1")
                    .WithProcessType("operativa cliente")
                    .WithProcessName("alta bizum")
                    .WithProcessStatus("iniciado")
                    .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                    .WithEvent(paso: 1, InputParameter?.Flat?.TransactionId)
                    .Build());
        }

        private void SeleccionarCuentaFlat()
        {
            // Step 2 is sent on the initial load and again on every real account change. Unlike
            // steps 1 and 3, it uses a fixed product name, "bizum", instead of Flat.ProductName.
            TrackState(new DataLayerBuilder()
                    .WithSubsections(
                        sub1: "cuentas",
                        sub2: "alta bizum",
                        sub3: "2 cuenta asociada")
                    .WithProductName("bizum")
                    .WithProductType("cuentas")
                    .WithProductArea("particulares")
                    .WithProductCode(InputParameter?.Flat?.ProductCode)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithProcessStep("2")
                    .WithProcessType("operativa cliente")
                    .WithProcessName("alta bizum")
                    .WithProcessStatus("en curso")
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithEvent(paso: 2, InputParameter?.Flat?.TransactionId)
                    .Build());

        }

        private void TerminosCondicionesFlat()
        {
            // Step 3 is sent each time the terms are accepted, including repeated acceptances
            // after rereading.
            InputParameter.Flat.ProcessName = "alta bizum";
            TrackState(new DataLayerBuilder()
                    .WithSubsections(
                        sub1: "cuentas",
                        sub2: "alta bizum",
                        sub3: "3 terminos y condiciones")
                    .WithProductName(InputParameter.Flat?.ProductName)
                    .WithProductType("cuentas")
                    .WithProductArea("particulares")
                    .WithProductCode(InputParameter.Flat?.ProductCode)
                    .WithTransactionID(InputParameter.Flat?.TransactionId)
                    .WithProcessStep("3")
                    .WithProcessType("operativa cliente")
                    .WithProcessName("alta bizum")
                    .WithProcessStatus("en curso")
                    .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                    .WithEvent(paso: 3, InputParameter?.Flat?.TransactionId)
                    .Build());
        }
        #endregion
    }
}
