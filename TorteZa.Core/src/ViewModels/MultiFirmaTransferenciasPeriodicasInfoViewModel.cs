/*
 * Shows the detail of one pending periodic transfer and offers three actions on it. Initialize
 * copies the signed flag from the input arguments, then, if a pending item is present, fetches
 * that operation's detail from the periodic-transfer manager resolved through the IoC container
 * and maps it into bindable properties, including a numbered list of signers who have already
 * signed. One command opens a configured web address externally and closes the screen, another
 * closes it and leaves the operation as it is, and the third opens the individual signing screen
 * for this operation's id. Errors from loading and from every command go to HandleTalvotixError.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TipoAccion = TorteZa.Core.Models.TipoAccion;


namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaTransferenciasPeriodicasInfoViewModel : BaseWizardViewModel<MultiFirmaTransferenciasPeriodicasInfoViewModelArgs>
    {

        #region Properties

        /// <summary>
        /// Set once from InputParameter in Initialize and not changed anywhere else in this class.
        /// </summary>
        private bool _esOperacionFirmada;
        public bool EsOperacionFirmada { get => _esOperacionFirmada; set => SetProperty(ref _esOperacionFirmada, value); }

        private string _subtitulo;
        public string Subtitulo { get => _subtitulo; set => SetProperty(ref _subtitulo, value); }

        private string _usuarioCreador;
        public string UsuarioCreador { get => _usuarioCreador; set => SetProperty(ref _usuarioCreador, value); }

        private string _fechaOperacion;
        public string FechaOperacion { get => _fechaOperacion; set => SetProperty(ref _fechaOperacion, value); }

        private string _concepto;
        public string Concepto { get => _concepto; set => SetProperty(ref _concepto, value); }

        private string _titular;
        public string Titular { get => _titular; set => SetProperty(ref _titular, value); }

        /// <summary>
        /// Filled from the pending list item passed in, not from the fetched detail.
        /// </summary>
        private AmountViewModel _importe;
        public AmountViewModel Importe { get => _importe; set => SetProperty(ref _importe, value); }

        /// <summary>
        /// Shown masked through StringToShortOfuscadoCuentaConverter, while CuentaBeneficiario is
        /// shown exactly as received.
        /// </summary>
        private string _cuentaCargo;
        public string CuentaCargo { get => _cuentaCargo; set => SetProperty(ref _cuentaCargo, value); }

        private string _cuentaBeneficiario;
        public string CuentaBeneficiario { get => _cuentaBeneficiario; set => SetProperty(ref _cuentaBeneficiario, value); }

        private string _beneficiario;
        public string Beneficiario { get => _beneficiario; set => SetProperty(ref _beneficiario, value); }

        /// <summary>
        /// Either the localized "Indefinida" text when there is no end date, or a "start - end"
        /// range of two day/month/year dates.
        /// </summary>
        private string _duracion;
        public string Duracion { get => _duracion; set => SetProperty(ref _duracion, value); }

        private string _periodicidad;
        public string Periodicidad { get => _periodicidad; set => SetProperty(ref _periodicidad, value); }

        private string _tipologia;
        public string Tipologia { get => _tipologia; set => SetProperty(ref _tipologia, value); }

        /// <summary>
        /// Only ever set to true, so it keeps its default false when no signer has signed or the
        /// signer list is null.
        /// </summary>
        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas { get => _hayFirmasCompletadas; set => SetProperty(ref _hayFirmasCompletadas, value); }

        /// <summary>
        /// Stays null unless at least one signer has Firmado set.
        /// </summary>
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas { get => _listaFirmasCompletadas; set => SetProperty(ref _listaFirmasCompletadas, value); }

        public override bool UsarAspaParaCancelar => false;

        #endregion


        #region Constructor


        public MultiFirmaTransferenciasPeriodicasInfoViewModel()
        {

        }
        #endregion


        #region Overrides

        /// <summary>
        /// Any failure while loading is routed to HandleTalvotixError with the operation error
        /// type; IsBusy is cleared in finally so the busy indicator never stays on after an error.
        /// </summary>
        public override async Task Initialize()
        {
            // Awaited outside the try, so a failure in the base initialization is not routed to
            // HandleTalvotixError and happens before IsBusy is set.
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;

                // When there is no pending item, only Title and EsOperacionFirmada are filled and
                // every detail property keeps its default.
                var operacion = InputParameter?.FirmaPendiente;
                if (operacion != null)
                {
                    await LoadDetalleInfo(operacion);
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fetches the detail by the item's IdOperacion. A null result leaves every property unset,
        /// and any exception rises to the catch in Initialize.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            var _detalle = await Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>().GetDetallePeriodica(_operacion.IdOperacion);

            if (_detalle != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = _detalle.DatosOperacion.NombreCreador;
                // In a .NET custom format string "/" stands for the current culture's date
                // separator and "HH" gives a 24-hour hour.
                FechaOperacion = _detalle.FechaOperacion.ToString("dd/MM/yyyy HH:mm");
                Concepto = _detalle.DatosOperacion.ConceptoUsuario;
                Titular = _detalle.Ordenante.NombreOrdenante;
                Importe = _operacion.ImporteAmount;
                CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalle.Ordenante.NumeroCuenta);
                CuentaBeneficiario = _detalle.Beneficiario.NumeroCuenta;
                Beneficiario = _detalle.Beneficiario.Nombre;
                // The start date appears only when an end date exists, because a null FechaFin
                // selects the "Indefinida" text instead.
                Duracion = _detalle.DatosOperacion.FechaFin == null ? GetLocalizedText("Indefinida") : $"{_detalle.DatosOperacion.FechaInicio.ToString("dd/MM/yyyy")} - {_detalle.DatosOperacion.FechaFin?.ToString("dd/MM/yyyy")}";
                // Uses the value's own ToString, so the text is not localized here.
                Periodicidad = _detalle.DatosOperacion.Periodicidad.ToString();
                Tipologia = _detalle.DatosOperacion.ConceptoAH;


                // A null signer list leaves HayFirmasCompletadas false and ListaFirmasCompletadas
                // null.
                if (_detalle.DatosFirma.DatosFirmantes != null)
                {
                    // The Firmado filter runs twice, once to test that any signer has signed and
                    // once to build the list, so unsigned signers never appear in it.
                    if (_detalle.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(_detalle.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }

            }
        }
        /// <summary>
        /// Numbers the signers from 1 in enumeration order: three signed signers become "Firma 1",
        /// "Firma 2" and "Firma 3". The "Firma" label is literal text and is not localized.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            var result = new List<DatosFirmasItemViewModel>();
            int contador = 0;

            foreach (var firma in _firmas)
            {
                contador++;
                var datosFirmaViewModel = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {contador}",
                    IdFirmante = firma.IdFirmante,
                    FechaCreacion = firma.FechaFirma
                };

                result.Add(datosFirmaViewModel);
            }

            return result;
        }

        #endregion


        #region Commands

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// Created on first access and cached in the field, so every binding gets the same command
        /// instance.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand =>
            _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), CanExecuteConsultarBancaDigitalCommand));

        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // Reads the "BancaWeb.Url.Base" resource from configuration, and its Recurso value
                // is used as the address to open.
                var configResponse = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");

                // Opens the address as an external web action and then closes this screen. If the
                // configuration call throws, the screen stays open and the error is handled.
                Navigate(string.Empty, TipoAccion.ExternalWeb, configResponse.Recurso);

                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand =>
            _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(async () => await ExecuteDejarPendienteCommand(), CanExecuteDejarPendienteCommand));

        /// <summary>
        /// Only closes the screen. No service is called, so the operation's state is left as it
        /// was.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }


        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand =>
            _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand));

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // Wrapped in a one-item list because the signing screen's arguments take a list of
                // operation ids.
                var operacionesList = new List<string>
                {
                    InputParameter.FirmaPendiente.IdOperacion
                };

                var args = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Operaciones = operacionesList
                };

                // This screen is not closed here, so it stays in the navigation stack beneath the
                // signing screen.
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(args);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }


        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Back navigation closes the screen the same way DejarPendienteCommand does, but any error
        /// here is not routed to HandleTalvotixError.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        #endregion
    }
}
