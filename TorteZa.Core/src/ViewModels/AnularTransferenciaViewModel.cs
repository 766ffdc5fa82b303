/*
 * Drives the screen that presents a transfer and lets the user cancel it, leave the cancellation
 * pending, or open an information page. Initialize turns the incoming DatosOperacionTransferencia
 * into formatted display strings, records an analytics state through ResumenFlat and decides
 * whether the leave-pending option is shown. The cancel command asks ITransferenciasManager to
 * start the cancellation, stores the result on the same DatosOperacionTransferencia object and
 * passes that object, with TransactionID and ProcessOrigin, to the signature screen. The
 * leave-pending command sends its own request and then moves to a confirmation screen whether or
 * not the request was rejected. Every command reads InputParameter, so each depends on Initialize
 * having run with the incoming arguments.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for this screen. Initialize may overwrite TransactionID and ProcessOrigin, and the
    /// commands forward both to the next screens.
    /// </summary>
    public class AnularTransferenciaViewModelArgs
    {
        public DatosOperacionTransferencia DatosOperacionTransferencia { get; set; }
        public string TransactionID { get; set; }
        public bool DesdeDetalleTransferencia { get; set; }
        public string ProcessOrigin { get; set; }
    }

    public class AnularTransferenciaViewModel : BaseReturnableWizardViewModel<AnularTransferenciaViewModelArgs>
    {
        private IMvxAsyncCommand _anularTransferenciaCommand;
        private string _mensaje;
        private bool _esFechaCaducidadRoja;
        private string _aliasOrigen;
        private string _cuentaOrigen;
        private string _beneficiario;
        private string _cuentaDestino;
        private string _concepto;
        private string _importe;
        private string _tipoOperacion;
        private string _numOrden;
        private AmountViewModel _comision;
        private string _fechaOperacion;
        private string _fechaValor;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar
        {
            get
            {
                return true;
            }
        }

        public AnularTransferenciaViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // When only DatosOperacionTransferencia is null, these fields stay null, but the
                // tracking and FirmaPendienteVisible steps after this block still run.
                if (InputParameter != null && InputParameter.DatosOperacionTransferencia != null)
                {
                    AliasOrigen = InputParameter?.DatosOperacionTransferencia?.Alias;
                    CuentaOrigen = InputParameter?.DatosOperacionTransferencia?.CuentaCargo;
                    // Beneficiario, CuentaDestino, Concepto and Importe are built by inserting the
                    // raw value into a localized format string, so these properties hold finished
                    // text rather than bare values.
                    Beneficiario = string.Format(GetLocalizedText("Beneficiario"), InputParameter?.DatosOperacionTransferencia?.Beneficiario);
                    CuentaDestino = string.Format(GetLocalizedText("CuentaDestino"), InputParameter?.DatosOperacionTransferencia?.CuentaAbono);
                    Concepto = string.Format(GetLocalizedText("Concepto"), InputParameter?.DatosOperacionTransferencia?.Concepto);
                    // string.Format turns the AmountViewModel into text here, while Comision below
                    // keeps its AmountViewModel for the view.
                    Importe = string.Format(GetLocalizedText("Importe"), new AmountViewModel(Convert.ToDouble(InputParameter?.DatosOperacionTransferencia?.Importe.AmountValue), InputParameter?.DatosOperacionTransferencia?.Importe.Currency));
                    TipoOperacion = InputParameter?.DatosOperacionTransferencia?.TipoOperacion;
                    NumOrden = InputParameter?.DatosOperacionTransferencia?.NumeroOrden;
                    // The commission takes its currency from MonedaCargo, not from the amount's
                    // own currency.
                    Comision = new AmountViewModel(Convert.ToDouble(InputParameter?.DatosOperacionTransferencia?.Comision), InputParameter?.DatosOperacionTransferencia?.MonedaCargo);
                    FechaOperacion = InputParameter?.DatosOperacionTransferencia?.FechaOperacion.ToString("dd/MMM/yyyy").Replace(".", "");

                    // FechaValor is optional. Without a value the property stays as it was, which
                    // is null on a fresh view model.
                    if (InputParameter.DatosOperacionTransferencia.FechaValor.HasValue)
                    {
                        FechaValor = InputParameter?.DatosOperacionTransferencia?.FechaValor?.ToString("dd/MMM/yyyy").Replace(".", "");
                    }

                    Mensaje = string.Format(GetLocalizedText("FechaLimiteHoy"), InputParameter.DatosOperacionTransferencia.FechaOperacion.Date.ToString("HH:mm"));
                    // Set to true whenever transfer data is present, and no branch here sets it to
                    // false.
                    EsFechaCaducidadRoja = true;
                }

                // Opening from the transfer detail starts a new tracked process. The new
                // TransactionID is the first 20 characters of a GUID string, which are 8 hex
                // digits, a hyphen, 4, a hyphen, 4, a hyphen and 1 more. This branch sends event
                // 1, and any other entry keeps the caller's values.
                if (InputParameter != null && InputParameter.DesdeDetalleTransferencia == true)
                {
                    InputParameter.TransactionID = Guid.NewGuid().ToString().Substring(0, 20);
                    InputParameter.ProcessOrigin = "detalle de transferencia";
                    ResumenFlat(1);
                }
                else
                {
                    // With a null InputParameter this branch still runs, and ResumenFlat's
                    // unguarded ProcessOrigin read throws into the catch, so FirmaPendienteVisible
                    // keeps its false default.
                    ResumenFlat(3);
                }

                var _operativasManager = Mvx.IoCProvider.Resolve<IOperativasManager>();

                // True only when the login type is OMNI or CLASICA and the operativas manager
                // allows the AnularTransferencia operation. The && skips the ReglaPermitada call
                // for any other login type.
                FirmaPendienteVisible = (App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.OMNI || App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.CLASICA) &&
                _operativasManager.ReglaPermitada(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente.TipoOperativa.AnularTransferencia);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand AnularTransferenciaCommand
        {
            get
            {
                // Created on first read and cached, so repeated bindings share one command.
                return _anularTransferenciaCommand ?? (_anularTransferenciaCommand = new MvxAsyncCommand(async () =>
                 {
                     await ExecuteAnularTransferenciaCommand();
                 }));
            }
        }

        private async Task ExecuteAnularTransferenciaCommand()
        {
            var _transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();

            try
            {
                IsBusy = true;

                // new Guid throws FormatException if IdTransferencia is not a valid GUID.
                // HandleTalvotixError in the catch below then takes that exception.
                var anularTransferenciaIniciarRequest = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.AnularTransferenciaIniciarRequest()
                {
                    FechaCreacion = DateTime.Now,
                    IdTransferencia = new Guid(InputParameter.DatosOperacionTransferencia.IdTransferencia),
                    NombreCreador = InputParameter.DatosOperacionTransferencia.NombreCreador
                };

                // The request carries the device's local DateTime.Now as FechaCreacion and the
                // creator name from the transfer data, unlike the leave-pending request further
                // down.
                var result = await _transferenciasManager.IniciarAnularTransferencia(anularTransferenciaIniciarRequest);

                // Any non-empty Mensaje stops the flow even when Error is false. The message is
                // shown with an OK button, and the return still passes through finally, which
                // clears IsBusy.
                if (result.Error || !string.IsNullOrEmpty(result.Mensaje))
                {
                    await _navigationService.ShowAlertDialogAsync(result.Mensaje, null, GetLocalizedSharedText("OK"));
                    return;
                }

                // The start result travels to the signature screen inside the shared
                // DatosOperacionTransferencia object rather than as a separate argument.
                InputParameter.DatosOperacionTransferencia.OperacionFirmaIniciar = result;

                var viewModelParams = new AnularTransferenciaFirmaViewModelArgs
                {
                    DatosOperacionTransferencia = InputParameter.DatosOperacionTransferencia,
                    TransactionID = InputParameter.TransactionID,
                    ProcessOrigin = InputParameter.ProcessOrigin,
                };

                await _navigationService.Navigate<AnularTransferenciaFirmaViewModel, AnularTransferenciaFirmaViewModelArgs>(viewModelParams);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Mensaje
        {
            get => _mensaje;
            set => SetProperty(ref _mensaje, value);
        }
        public bool EsFechaCaducidadRoja
        {
            get => _esFechaCaducidadRoja;
            set => SetProperty(ref _esFechaCaducidadRoja, value);
        }

        public string AliasOrigen
        {
            get => _aliasOrigen;
            set => SetProperty(ref _aliasOrigen, value);
        }

        public string CuentaOrigen
        {
            get => _cuentaOrigen;
            set => SetProperty(ref _cuentaOrigen, value);
        }

        public string Beneficiario
        {
            get => _beneficiario;
            set => SetProperty(ref _beneficiario, value);
        }

        public string CuentaDestino
        {
            get => _cuentaDestino;
            set => SetProperty(ref _cuentaDestino, value);
        }

        public string Concepto
        {
            get => _concepto;
            set => SetProperty(ref _concepto, value);
        }

        public string Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        public string TipoOperacion
        {
            get => _tipoOperacion;
            set => SetProperty(ref _tipoOperacion, value);
        }

        public string NumOrden
        {
            get => _numOrden;
            set => SetProperty(ref _numOrden, value);
        }

        public AmountViewModel Comision
        {
            get => _comision;
            set => SetProperty(ref _comision, value);
        }

        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        public string FechaValor
        {
            get => _fechaValor;
            set => SetProperty(ref _fechaValor, value);
        }

        private IMvxAsyncCommand _acercaDeCommand;

        public IMvxAsyncCommand AcercaDeCommand => _acercaDeCommand ?? (_acercaDeCommand = new MvxAsyncCommand(async () => await ExecuteAcercaDeCommand()));

        private async Task ExecuteAcercaDeCommand()
        {
            try
            {
                // Only the tracking values are forwarded, and the information screen gets no
                // transfer data.
                var viewModelParams = new AnularTransferenciaAcercaDeViewModelArgs()
                {
                    TransactionID = InputParameter.TransactionID,
                    ProcessOrigin = InputParameter.ProcessOrigin
                };

                await _navigationService.Navigate<AnularTransferenciaAcercaDeViewModel, AnularTransferenciaAcercaDeViewModelArgs>(viewModelParams);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool firmaPendienteVisible = false;
        public bool FirmaPendienteVisible
        {
            get => firmaPendienteVisible;
            set => SetProperty(ref firmaPendienteVisible, value);
        }

        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand => _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(async () => await ExecuteDejarPendienteCommand()));

        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                IsBusy = true;

                // Here FechaCreacion is the transfer's FechaOperacion and NombreCreador is the
                // signed-in user's full name from App.Usuario. An IdTransferencia that is not a
                // GUID throws and goes to the catch.
                var request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.DejarPendienteAnularTransferenciaRequest()
                {
                    IdTransferencia = new Guid(InputParameter.DatosOperacionTransferencia.IdTransferencia),
                    FechaCreacion = InputParameter.DatosOperacionTransferencia.FechaOperacion,
                    NombreCreador = App.Usuario.NombreCompleto
                };

                var response = await Mvx.IoCProvider.Resolve<ITransferenciasManager>().DejarPendienteAnularTransferencia(request);

                // response.Rejected becomes HasError, FechaCaducidad takes the operation date, and
                // EsMultifirma is always false from this screen.
                var viewModelParams = new DejarPendienteAnularTransferenciaConfirmacionViewModelArgs()
                {
                    HasError = response.Rejected,
                    FechaCaducidad = InputParameter?.DatosOperacionTransferencia?.FechaOperacion,
                    EsMultifirma = false,
                    Flat = new PropiedadesFlat
                    {
                        TransactionId = InputParameter?.TransactionID,
                        ProcessOrigin = InputParameter?.ProcessOrigin
                    }
                };

                await _navigationService.Navigate<DejarPendienteAnularTransferenciaConfirmacionViewModel, DejarPendienteAnularTransferenciaConfirmacionViewModelArgs>(viewModelParams);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Records the analytics state for step 3 of the cancellation process. valueEvent 1 gives
        /// the status "iniciado" and any other value gives "en curso". The same number is sent as
        /// the event together with the TransactionID.
        /// </summary>
        public void ResumenFlat(int valueEvent)
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("anular transferencia", "3 resumen", "", "", "", "")
                .WithTransactionID(InputParameter?.TransactionID)
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessName("anular transferencia")
                .WithProcessStatus(valueEvent == 1 ? "iniciado" : "en curso")
                .WithProcessOrigin(InputParameter.ProcessOrigin)
                .WithEvent(valueEvent, InputParameter?.TransactionID)

                .Build());
        }

        /// <summary>
        /// Returns null, because this screen builds its tracking data in ResumenFlat instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
    }
}
