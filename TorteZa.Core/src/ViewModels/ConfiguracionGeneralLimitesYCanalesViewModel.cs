/*
 * Shows the user's daily limits for transfers, transfers between own accounts ("traspasos") and
 * immediate transfers, plus the phone banking switch, and starts a signed request to change them.
 * Initialize fetches the current limits from IPerfiladoManager and keeps the response in result,
 * the baseline that every edit is compared against. LoadData fills the display properties, and the
 * text and "sin límites" setters keep the numeric limit fields in step with what the user types or
 * toggles. Each of those setters refreshes GuardarCommand, whose CanExecute asks whether anything
 * differs from result. Saving sends only the changed categories and then opens the signature
 * screen with the returned operation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ConfiguracionGeneralLimitesYCanalesViewModel : BaseReturnableWizardViewModel
    {
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Resolved in the constructor from the MvvmCross IoC container, not injected.
        /// </summary>
        private IPerfiladoManager perfiladoManager;

        /// <summary>
        /// Server response loaded in Initialize; it stays null until that call succeeds, and the
        /// save logic reads its values as the "previous" values.
        /// </summary>
        GetLimitesResponse result;
        /// <summary>
        /// Numeric limits as edited by the user, set from the server values in LoadData and
        /// afterwards only by the text setters when they parse a positive amount.
        /// </summary>
        decimal? LimiteTransferencias;
        decimal? LimiteTraspasos;
        decimal? LimiteTransferenciaInmediata;
        public ConfiguracionGeneralLimitesYCanalesViewModel() : base()
        {
            perfiladoManager = Mvx.IoCProvider.Resolve<IPerfiladoManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                SetToolbarInferiorVisibilityCommand.Execute(true);
                // Waits two seconds before asking for the limits, while IsBusy is already true.
                await Task.Delay(2000);

                // A null response is not an error: the screen simply stays unfilled and result
                // stays null.
                result = await perfiladoManager.GetLimites();
                if (result != null)
                {
                    LoadData(result);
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

        /// <summary>
        /// Each of the three categories is filled only when the server returned it, so a missing
        /// category keeps its previous or default values.
        /// </summary>
        private void LoadData(GetLimitesResponse result)
        {

            if (result.LimiteTransferencia != null)
            {
                // A limit of zero is shown as the localized "SinLimites" text instead of "0 €".
                LimiteDiarioTransferencias = result.LimiteTransferencia.Limite == 0 ? GetLocalizedText("SinLimites") 
                    : string.Format("{0}", new AmountViewModel(Convert.ToDouble(result.LimiteTransferencia.Limite), "€"));
                // Convert.ToInt64 rounds the decimal to a whole number, so a limit of 1500.60 is
                // held as 1501.
                LimiteTransferencias = Convert.ToInt64(result.LimiteTransferencia.Limite);
                SinLimitesTransferencias = result.LimiteTransferencia.SinLimites;
                AcumuladoTransferencias = new AmountViewModel(Convert.ToDouble(result.LimiteTransferencia.Acumulado), "€");
                // N0 uses the current culture's thousands separator, for example "1.500" or
                // "1,500". The setter parses it back, and decimal.TryParse accepts group
                // separators. A positive value sets SinLimitesTransferencias back to false, after
                // the line above has set it.
                LimiteTransferenciasStr = LimiteTransferencias?.ToString("N0") ?? string.Empty;
            }
            if (result.LimiteTraspaso != null)
            {
                LimiteDiarioTraspasos = result.LimiteTraspaso.Limite == 0 ? GetLocalizedText("SinLimites") 
                    : string.Format("{0}", new AmountViewModel(Convert.ToDouble(result.LimiteTraspaso.Limite), "€"));
                LimiteTraspasos = Convert.ToInt64(result.LimiteTraspaso.Limite);
                SinLimitesTraspasos = result.LimiteTraspaso.SinLimites;
                AcumuladoTraspasos = new AmountViewModel(Convert.ToDouble(result.LimiteTraspaso.Acumulado), "€");
                LimiteTraspasosStr = LimiteTraspasos?.ToString("N0") ?? string.Empty;
            }
            if (result.LimiteTransferenciaInmediata != null)
            {
                // Immediate transfers read LimiteUsuario and SinLimite, where the other two
                // categories read Limite and SinLimites.
                LimiteDiarioInmediatas = result.LimiteTransferenciaInmediata.LimiteUsuario == 0 ? GetLocalizedText("SinLimites") 
                    : string.Format("{0}", new AmountViewModel(Convert.ToDouble(result.LimiteTransferenciaInmediata.LimiteUsuario), "€"));
                LimiteTransferenciaInmediata = Convert.ToInt64(result.LimiteTransferenciaInmediata.LimiteUsuario);
                SinLimitesInmediatas = result.LimiteTransferenciaInmediata.SinLimite;
                AcumuladoInmediatas = new AmountViewModel(Convert.ToDouble(result.LimiteTransferenciaInmediata.Acumulado), "€");
                LimiteInmediatasStr = LimiteTransferenciaInmediata?.ToString("N0") ?? string.Empty;
            }
            BancaTelefonica = result.BancaTelefonica;
        }

        /// <summary>
        /// Called by every editable setter so that the save button's enabled state is recalculated.
        /// </summary>
        void CheckIsFirma()
        {
            GuardarCommand.RaiseCanExecuteChanged();
        }
        private IMvxAsyncCommand _guardarCommand;
        public IMvxAsyncCommand GuardarCommand
        {
            get
            {
                // Created lazily on first access and reused afterwards; LoadData already reaches
                // it through the setters' CheckIsFirma calls.
                return _guardarCommand ?? (_guardarCommand = new MvxAsyncCommand(async () => { await ExecuteGuardarCommand(); }, () => { return CanExecuteGuardarCommand(); }));
            }
        }

        async Task ExecuteGuardarCommand()
        {
            try
            {
                // Without ControlTotal, phone banking can't be switched on from here when the
                // server had it off. The alert is shown before IsBusy is set, and nothing is sent.
                if (result.ControlTotal == false && BancaTelefonica && result.BancaTelefonica == false)
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("MensajeBancaTelefonica"),
                                 "Error Banca Telefónica", "Ok");
                    return;
                }
                IsBusy = true;
                var request = new IniciarModificarLimitesRequest();

                // && binds tighter than ||, so the category counts as changed when either a
                // positive limit differs from the server value with unlimited off, or unlimited is
                // on and the server had it off. Example: server limit 1000, user types 2000, so
                // the first clause holds and 2000 is sent with 1000 as the previous limit.
                if (!SinLimitesTransferencias
                            && LimiteTransferencias > 0
                            && LimiteTransferencias != result?.LimiteTransferencia?.Limite
                            || (SinLimitesTransferencias && SinLimitesTransferencias != result?.LimiteTransferencia?.SinLimites))
                {

                    // When unlimited was just switched on, this still sends the last numeric
                    // limit, because clearing the text does not reset LimiteTransferencias.
                    request.LimiteTransferencias = LimiteTransferencias.HasValue ? LimiteTransferencias.Value : 0;

                    request.SinLimitesTransferencias = SinLimitesTransferencias;
                    request.ModificarTransferencias = true;
                    // Reads result without a null check, so it relies on Initialize having loaded
                    // the limits.
                    request.LimiteTransferenciasAnterior = result.LimiteTransferencia.Limite;
                }

                if (!SinLimitesInmediatas
                    && LimiteTransferenciaInmediata > 0
                    && LimiteTransferenciaInmediata != result?.LimiteTransferenciaInmediata?.LimiteUsuario
                    || (SinLimitesInmediatas && SinLimitesInmediatas != result?.LimiteTransferenciaInmediata?.SinLimite))
                {
                    request.LimiteTransferenciasInmediatas = LimiteTransferenciaInmediata.HasValue ? LimiteTransferenciaInmediata.Value : 0;
                    request.SinLimitesTransferenciasInmediatas = SinLimitesInmediatas;
                    request.ModificarTransferenciasInmediatas = true;
                    request.LimiteTransferenciasInmediatasAnterior = result.LimiteTransferenciaInmediata.LimiteUsuario;
                }

                if (!SinLimitesTraspasos &&
                    LimiteTraspasos > 0 &&
                    LimiteTraspasos != result?.LimiteTraspaso?.Limite
                    || (SinLimitesTraspasos && SinLimitesTraspasos != result?.LimiteTraspaso?.SinLimites))
                {
                    request.LimiteTraspasos = LimiteTraspasos.HasValue ? LimiteTraspasos.Value : 0;
                    request.SinLimitesTraspasos = SinLimitesTraspasos;
                    request.ModificarTraspasos = true;
                    request.LimiteTraspasosAnterior = result.LimiteTraspaso.Limite;
                }

                // Phone banking is sent only when it differs from the loaded value.
                if (BancaTelefonica != result.BancaTelefonica)
                {
                    request.BancaTelefonica = BancaTelefonica;
                    request.ModificarBancaTelefonica = true;


                }

                // The server returns the operation id and signature URL, which are passed to the
                // signature screen; the limits are not applied from this screen.
                var operacionIniciar = await perfiladoManager.IniciarModificarLimites(request);

                var op = new OperacionFirmaIniciar()
                {
                    UrlFirma = operacionIniciar.UrlFirma,
                    IdOperacion = operacionIniciar.IdOperacion
                };

                var args = new ConfiguracionGeneralLimitesYCanalesFirmaViewModelArgs()
                {
                    OperacionFirmaIniciar = op
                };
                await _navigationService.Navigate<ConfiguracionGeneralLimitesYCanalesFirmaViewModel, ConfiguracionGeneralLimitesYCanalesFirmaViewModelArgs>(args);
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
        /// Mirrors the change tests used in ExecuteGuardarCommand, so the button is enabled only
        /// when there is something to send.
        /// </summary>
        bool CanExecuteGuardarCommand()
        {
            if (result != null)
            {
                if (BancaTelefonica != result.BancaTelefonica)
                {
                    return true;
                }
                if (SinLimitesTransferencias && SinLimitesTransferencias != result?.LimiteTransferencia?.SinLimites)
                {
                    return true;
                }
                if (!SinLimitesTransferencias && LimiteTransferencias > 0 && LimiteTransferencias != result?.LimiteTransferencia?.Limite)
                {
                    return true;
                }
                if (SinLimitesTraspasos && SinLimitesTraspasos != result?.LimiteTraspaso?.SinLimites)
                {
                    return true;
                }
                if (!SinLimitesTraspasos && LimiteTraspasos > 0 && LimiteTraspasos != result?.LimiteTraspaso?.Limite)
                {
                    return true;
                }
            }
            // These two checks sit outside the result null check; with result null, a bool
            // compared to a null bool? is unequal, so switching on unlimited immediate transfers
            // still returns true.
            if (SinLimitesInmediatas && SinLimitesInmediatas != result?.LimiteTransferenciaInmediata?.SinLimite)
            {
                return true;
            }
            if (!SinLimitesInmediatas && LimiteTransferenciaInmediata > 0 && LimiteTransferenciaInmediata != result?.LimiteTransferenciaInmediata?.LimiteUsuario)
            {
                // Only for a changed immediate limit, every category must also have a non-empty
                // text other than "0" or be unlimited. Example: LimiteTraspasosStr "0" with
                // SinLimitesTraspasos false gives false.
                return (!string.IsNullOrEmpty(LimiteTransferenciasStr) && LimiteTransferenciasStr != "0" || SinLimitesTransferencias)
                    && (!string.IsNullOrEmpty(LimiteTraspasosStr) && LimiteTraspasosStr != "0" || SinLimitesTraspasos)
                    && (!string.IsNullOrEmpty(LimiteInmediatasStr) && LimiteInmediatasStr != "0" || SinLimitesInmediatas);
            }
            return false;
        }

        private String limiteDiarioTransferencias;
        public String LimiteDiarioTransferencias
        {
            get { return limiteDiarioTransferencias; }
            set { SetProperty(ref limiteDiarioTransferencias, value); }
        }
        private AmountViewModel acumuladoTransferencias;
        public AmountViewModel AcumuladoTransferencias
        {
            get { return acumuladoTransferencias; }
            set { SetProperty(ref acumuladoTransferencias, value); }
        }
        private String limiteTransferenciasStr;
        public String LimiteTransferenciasStr
        {
            get { return limiteTransferenciasStr; }
            // Empty, unparseable or zero text leaves LimiteTransferencias unchanged, because
            // TryParse yields 0 and the branch is skipped. Typing a positive amount turns
            // unlimited off.
            set
            {
                SetProperty(ref limiteTransferenciasStr, value);

                decimal d;
                decimal.TryParse(value, out d);

                if (!string.IsNullOrEmpty(value) && d > 0)
                {
                    LimiteTransferencias = d;
                    SinLimitesTransferencias = false;
                }
                CheckIsFirma();
            }
        }
        private bool sinLimitesTransferencias;
        public bool SinLimitesTransferencias
        {
            get { return sinLimitesTransferencias; }
            // Turning unlimited on clears the text field. That set goes through the text setter
            // with an empty value, which leaves the flag alone, so the two setters don't loop.
            set
            {
                SetProperty(ref sinLimitesTransferencias, value);
                if (value)
                {
                    LimiteTransferenciasStr = string.Empty;
                }
                CheckIsFirma();
            }
        }
        private string limiteDiarioTraspasos;
        public string LimiteDiarioTraspasos
        {
            get { return limiteDiarioTraspasos; }
            set { SetProperty(ref limiteDiarioTraspasos, value); }
        }
        private AmountViewModel acumuladoTraspasos;
        public AmountViewModel AcumuladoTraspasos
        {
            get { return acumuladoTraspasos; }
            set { SetProperty(ref acumuladoTraspasos, value); }
        }
        private string limiteTraspasosStr;
        public string LimiteTraspasosStr
        {
            get { return limiteTraspasosStr; }
            // Same parse rule as LimiteTransferenciasStr, applied to LimiteTraspasos and
            // SinLimitesTraspasos.
            set
            {
                SetProperty(ref limiteTraspasosStr, value);

                decimal d;
                decimal.TryParse(value, out d);

                if (!string.IsNullOrEmpty(value) && d > 0)
                {
                    LimiteTraspasos = d;
                    SinLimitesTraspasos = false;
                }
                CheckIsFirma();
            }
        }

        private bool sinLimitesTraspasos;
        public bool SinLimitesTraspasos
        {
            get { return sinLimitesTraspasos; }
            // Turning unlimited on clears the traspasos text; the numeric limit is kept.
            set
            {
                SetProperty(ref sinLimitesTraspasos, value);
                if (value)
                {
                    LimiteTraspasosStr = string.Empty;
                }
                CheckIsFirma();
            }
        }

        private string _limiteDiarioInmediatas;
        public string LimiteDiarioInmediatas
        {
            get { return _limiteDiarioInmediatas; }
            set { SetProperty(ref _limiteDiarioInmediatas, value); }
        }
        private AmountViewModel _acumuladoInmediatas;
        public AmountViewModel AcumuladoInmediatas
        {
            get { return _acumuladoInmediatas; }
            set { SetProperty(ref _acumuladoInmediatas, value); }
        }
        private string _limiteInmediatasStr;
        public string LimiteInmediatasStr
        {
            get { return _limiteInmediatasStr; }
            // Same parse rule as the other text setters, writing LimiteTransferenciaInmediata and
            // SinLimitesInmediatas.
            set
            {
                SetProperty(ref _limiteInmediatasStr, value);
                decimal d;
                decimal.TryParse(value, out d);

                if (!string.IsNullOrEmpty(value) && d > 0)
                {
                    LimiteTransferenciaInmediata = d;
                    SinLimitesInmediatas = false;
                }
                CheckIsFirma();
            }
        }

        private bool _sinLimitesInmediatas;
        public bool SinLimitesInmediatas
        {
            get { return _sinLimitesInmediatas; }
            // Turning unlimited on clears the immediate-transfer text; the numeric limit is kept.
            set
            {
                SetProperty(ref _sinLimitesInmediatas, value);
                if (value)
                {
                    LimiteInmediatasStr = string.Empty;
                }
                CheckIsFirma();
            }
        }

        private bool bancaTelefonica;
        public bool BancaTelefonica
        {
            get { return bancaTelefonica; }
            // Notifies the save command through CheckIsFirma and then directly again.
            set
            {
                SetProperty(ref bancaTelefonica, value);
                CheckIsFirma();
                GuardarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Builds the Adobe Analytics data layer for this screen from fixed section labels and a
        /// process origin.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()

        {

            var dataLayer = new AdobeAnalyticsService.DataLayerBuilder()

                .WithSubsections("otras pantallas", "limites y canales", "", "", "", "")
                .WithProcessOrigin("perfil usuario")
                .Build();



            return dataLayer;

        }
    }
}
