/*
 * Loads and shows the detail of one pending multi-signature account transfer, fetched through
 * ITraspasosManager.GetDetalleMovimientoTraspaso, together with any signatures already given and
 * its expiry message. From there the user can sign it, leave it pending or open online banking.
 * Initialize takes the pending item from the navigation arguments and, when it is present,
 * LoadDetalleInfo maps the result into bindable properties. LoadDetalleInfo also turns
 * FechaCaducidad into a message and a red flag. FirmarCommand and DejarPendienteCommand both read
 * InputParameter.FirmaPendiente, so they depend on the arguments this screen was opened with.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.ViewModels.Bizum;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using MvvmCross;
using MvvmCross.Commands;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments for the transfer detail screen: the pending list item whose IdOperacion
    /// is loaded, and whether it has already been signed.
    /// </summary>
    public class MultiFirmaCuentasTraspasoACuentaInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }

        public bool EsOperacionFirmada { get; set; }
    }
}


namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaCuentasTraspasoACuentaInfoViewModel : BaseWizardViewModel<MultiFirmaCuentasTraspasoACuentaInfoViewModelArgs>
    {
        private bool _esOperacionFirmada;

        public bool EsOperacionFirmada
        {
            get => _esOperacionFirmada;
            set => SetProperty(ref _esOperacionFirmada, value);
        }

        private string _subtitulo;

        public string Subtitulo
        {
            get => _subtitulo;
            set => SetProperty(ref _subtitulo, value);
        }

        private string _usuarioCreador;

        public string UsuarioCreador
        {
            get => _usuarioCreador;
            set => SetProperty(ref _usuarioCreador, value);
        }

        private string _fechaOperacion;

        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        private string _concepto;

        public string Concepto
        {
            get => _concepto;
            set => SetProperty(ref _concepto, value);
        }

        private string _mensaje;

        public string Mensaje
        {
            get => _mensaje;
            set => SetProperty(ref _mensaje, value);
        }

        /// <summary>
        /// EsFechaCaducidadRoja is true only when the expiry date is today or already past; any
        /// later date sets it to false.
        /// </summary>
        private bool _esFechaCaducidadRoja;

        public bool EsFechaCaducidadRoja
        {
            get => _esFechaCaducidadRoja;
            set => SetProperty(ref _esFechaCaducidadRoja, value);
        }

        private string _titular;

        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }

        private AmountViewModel _importe;

        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        private AmountViewModel _comision;

        public AmountViewModel Comision
        {
            get => _comision;
            set => SetProperty(ref _comision, value);
        }

        private string _divisa;

        public string Divisa
        {
            get => _divisa;
            set => SetProperty(ref _divisa, value);
        }

        private string _cuentaCargo;

        public string CuentaCargo
        {
            get => _cuentaCargo;
            set => SetProperty(ref _cuentaCargo, value);
        }

        private string _cuentaBeneficiario;

        public string CuentaBeneficiario
        {
            get => _cuentaBeneficiario;
            set => SetProperty(ref _cuentaBeneficiario, value);
        }

        private string _beneficiario;

        public string Beneficiario
        {
            get => _beneficiario;
            set => SetProperty(ref _beneficiario, value);
        }

        private bool _hayFirmasCompletadas;

        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }

        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// The command is built lazily on first access and then reused; its CanExecute always
        /// returns true.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand =>
            _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), CanExecuteConsultarBancaDigitalCommand));

        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // If the "BancaWeb.Url.Base" lookup throws, no navigation or close happens and the
                // error goes to HandleTalvotixError.
                var response = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");

                Navigate(string.Empty, TipoAccion.ExternalWeb, response.Recurso, string.Empty);

                // This screen is closed only after the external page has been requested.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand =>
            _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(async () => await ExecuteDejarPendienteCommand(), CanExecuteDejarPendienteCommand));

        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                // Unlike the signing flow, this opens a confirmation screen without closing this
                // one. It passes the item's expiry date and marks the flow as multi-signature with
                // no error.
                await _navigationService.Navigate<DejarPendienteTraspasosConfirmacionViewModel, DejarPendienteTraspasosConfirmacionViewModelArgs>(new DejarPendienteTraspasosConfirmacionViewModelArgs { HasError = false, FechaCaducidad = InputParameter.FirmaPendiente.FechaCaducidad, EsMultifirma = true });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand =>
            _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand));

        /// <summary>
        /// Sends the single operation id, wrapped in a list, to the individual signing screen; a
        /// null FirmaPendiente throws here and is routed to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                var inputParam = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Operaciones = new List<string>()
                    {
                        InputParameter.FirmaPendiente.IdOperacion
                    }
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(inputParam);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        public override bool UsarAspaParaCancelar => false;

        public MultiFirmaCuentasTraspasoACuentaInfoViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy covers the title setup and the detail load, and the finally block resets
                // it whether or not loading succeeds.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;

                // When FirmaPendiente is null, LoadDetalleInfo is skipped and the detail fields
                // stay empty.
                var _operacion = InputParameter?.FirmaPendiente;
                if (_operacion is not null)
                {
                    await LoadDetalleInfo(_operacion);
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

        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        { 
            // The operation id must parse as a GUID; a null or malformed value throws here, and
            // the exception reaches the catch in Initialize.
            var resultManager = await Mvx.IoCProvider.Resolve<ITraspasosManager>().GetDetalleMovimientoTraspaso(new Guid(_operacion.IdOperacion));
            if (resultManager != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = resultManager.NombreCreador;
                // FechaCreacion is formatted without a null check. The "/" and ":" in the pattern
                // take the current culture's separators.
                FechaOperacion = resultManager.FechaCreacion.ToString("dd/MM/yyyy HH:mm");
                Concepto = resultManager.Concepto;
                // Titular is filled with the creator's name, the same value used for
                // UsuarioCreador.
                Titular = resultManager.NombreCreador;
                // The amount is converted to double for AmountViewModel and shown in the charge
                // currency, MonedaCargo.
                Importe = new AmountViewModel(resultManager.Importe.ToDouble(), resultManager.MonedaCargo);
                CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(resultManager.IbanOrdenante);
                CuentaBeneficiario = StringToShortOfuscadoCuentaConverter.OfuscarNumero(resultManager.IbanBeneficiario);
                Divisa = resultManager.MonedaCargo;
                Beneficiario = resultManager.NombreBeneficiario;
                // The commission is always shown as zero in euros, whatever the value of
                // MonedaCargo.
                Comision = new AmountViewModel(0, "€");

                // Only signers with Firmado set are listed; the flag and list stay at their
                // defaults when none has signed yet.
                if (resultManager.DatosFirma != null)
                {
                    if (resultManager.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(resultManager.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }

                // With no expiry date, Mensaje stays null and EsFechaCaducidadRoja stays false.
                if(resultManager.FechaCaducidad.HasValue)
                {
                    DateTime hoy = DateTime.Today;
                    DateTime fechaLimite = resultManager.FechaCaducidad.Value;
                    // The difference is counted in whole calendar days, ignoring the time of day.
                    // An expiry three days ahead gives 3, today gives 0 and yesterday gives -1.
                    var diferencia = (fechaLimite.Date - hoy.Date).Days;
                    // These two assignments already match the outcome for today or a past date;
                    // the switch below then sets the final values for every difference.
                    Mensaje = string.Format(this.GetLocalizedText("FechaLimiteHoy"));
                    EsFechaCaducidadRoja = true;

                    switch (diferencia)
                    {
                        // Zero or a negative difference means the transfer expires today or has
                        // already expired, so the "today" text is shown in red.
                        case <= 0:
                            Mensaje = string.Format(this.GetLocalizedText("FechaLimiteHoy"));
                            EsFechaCaducidadRoja = true;
                            break;
                        // An expiry tomorrow shows the expiry date in the "FechaLimite" text, not
                        // in red.
                        case 1:
                            Mensaje = string.Format(this.GetLocalizedText("FechaLimite"), fechaLimite.Date.ToString("dd/MM/yyyy"));
                            EsFechaCaducidadRoja = false;
                            break;
                        // Any difference of two days or more is handled like tomorrow: the expiry
                        // date is inserted as dd/MM/yyyy and the red flag is cleared.
                        default:
                            Mensaje = string.Format(this.GetLocalizedText("FechaLimite"), fechaLimite.Date.ToString("dd/MM/yyyy"));
                            EsFechaCaducidadRoja = false;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Numbers the signed entries from 1 in enumeration order and copies each signer's
        /// IdFirmante and FechaFirma. Three entries give "Firma 1" to "Firma 3"; empty input gives
        /// an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> listaDatosFirmantes = [];

            int numFirma = 0;
            foreach (var firmaCompletada in _firmas)
            {
                // The counter is incremented before it is used, so the first label is "Firma 1".
                numFirma++;
                DatosFirmasItemViewModel datosFirmante = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {numFirma}",
                    IdFirmante = firmaCompletada.IdFirmante,
                    FechaCreacion = firmaCompletada.FechaFirma
                };
                listaDatosFirmantes.Add(datosFirmante);
            }
            return listaDatosFirmantes;
        }

        /// <summary>
        /// Back navigation closes this screen directly.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }
}
