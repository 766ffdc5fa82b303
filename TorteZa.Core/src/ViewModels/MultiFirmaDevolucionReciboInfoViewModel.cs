/*
 * Displays one pending multi-signature operation to return a paid direct-debit receipt, with
 * actions to open web banking, leave it pending or sign it. The navigation arguments carry the
 * pending item and the already-signed flag. LoadDetalleInfo fetches the operation detail from the
 * receipts manager by the item's id and fills the bindable fields. Dates become formatted text and
 * the charge account is masked. Signers marked as signed are numbered into a list for display. The
 * commands and back navigation work the same way as on the default multi-signature detail screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.Devoluciones;
using TorteZa.Core;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;
using TipoAccion = TorteZa.Core.Models.TipoAccion;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments for this screen: the pending item to show and whether it is already
    /// signed.
    /// </summary>
    public class MultiFirmaDevolucionReciboInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }

    public class MultiFirmaDevolucionReciboInfoViewModel : BaseWizardViewModel<MultiFirmaDevolucionReciboInfoViewModelArgs>
    {
        #region Propiedades

        private bool _esOperacionFirmada;
        public bool EsOperacionFirmada
        {
            get { return _esOperacionFirmada; }
            set { SetProperty(ref _esOperacionFirmada, value); }
        }

        private string _subtitulo;
        public string Subtitulo
        {
            get { return _subtitulo; }
            set { SetProperty(ref _subtitulo, value); }
        }

        private string _usuarioCreador;
        public string UsuarioCreador
        {
            get { return _usuarioCreador; }
            set { SetProperty(ref _usuarioCreador, value); }
        }

        /// <summary>
        /// Stored as preformatted text, unlike a raw date. It is null when the response has no
        /// operation date.
        /// </summary>
        private string _fechaOperacion;
        public string FechaOperacion
        {
            get { return _fechaOperacion; }
            set { SetProperty(ref _fechaOperacion, value); }
        }

        private string _titular;
        public string Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value); }
        }

        private string _referenciaDomiciliacion;
        public string ReferenciaDomiciliacion
        {
            get { return _referenciaDomiciliacion; }
            set { SetProperty(ref _referenciaDomiciliacion, value); }
        }

        private string _emisora;
        public string Emisora
        {
            get { return _emisora; }
            set { SetProperty(ref _emisora, value); }
        }

        private string _referenciaMandato;
        public string ReferenciaMandato
        {
            get { return _referenciaMandato; }
            set { SetProperty(ref _referenciaMandato, value); }
        }

        private string _cuentaCargo;
        public string CuentaCargo
        {
            get { return _cuentaCargo; }
            set { SetProperty(ref _cuentaCargo, value); }
        }

        /// <summary>
        /// Built in LoadDetalleInfo from the response amount, paired with the euro symbol.
        /// </summary>
        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get { return _importe; }
            set { SetProperty(ref _importe, value); }
        }

        private string _numReferencia;
        public string NumReferencia
        {
            get { return _numReferencia; }
            set { SetProperty(ref _numReferencia, value); }
        }

        private string _fechaCargo;
        public string FechaCargo
        {
            get { return _fechaCargo; }
            set { SetProperty(ref _fechaCargo, value); }
        }

        /// <summary>
        /// Only ever set to true, and only when at least one signer is marked as signed. Otherwise
        /// it stays false.
        /// </summary>
        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get { return _hayFirmasCompletadas; }
            set { SetProperty(ref _hayFirmasCompletadas, value); }
        }

        /// <summary>
        /// Stays null when there are no completed signatures, so the view must not assume a list.
        /// </summary>
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get { return _listaFirmasCompletadas; }
            set { SetProperty(ref _listaFirmasCompletadas, value); }
        }

        /// <summary>
        /// Created once and cached. The false third argument stops MvvmCross from starting a second
        /// run while one is still in progress.
        /// </summary>
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            get
            {
                return _consultarBancaDigitalCommand ??
                    (_consultarBancaDigitalCommand = new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteConsultarBancaDigitalCommand();
                        },
                        () => CanExecuteConsultarBancaDigitalCommand(),
                        false));
            }
        }

        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get
            {
                return _dejarPendienteCommand ??
                    (_dejarPendienteCommand = new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteDejarPendienteCommand();
                        },
                        () => CanExecuteDejarPendienteCommand(),
                        false));
            }
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ??
                    (_firmarCommand = new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteFirmarCommand();
                        },
                        () => CanExecuteFirmarCommand(),
                        false));
            }
        }

        public override bool UsarAspaParaCancelar
        {
            get { return false; }
        }
        #endregion

        #region Constructor
        public MultiFirmaDevolucionReciboInfoViewModel() : base()
        {
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Unlike the default detail screen, the title is always the localized text keyed by
        /// "Title", not the operation's own title. Any exception from the service call or the
        /// mapping reaches the catch here and navigates back.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;
                FirmasPendientesItemViewModel _operacion = InputParameter?.FirmaPendiente;

                if (_operacion != null)
                {
                    await LoadDetalleInfo(_operacion);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: true, nombreOperacion: "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The item's IdOperacion must be a GUID string. new Guid throws on any other format, and
        /// Initialize's handler catches that. The manager is resolved from the IoC container on
        /// each load.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            IRecibosManager _recibosManager = Mvx.IoCProvider.Resolve<IRecibosManager>();
            GetDetalleOperacionDevolucionReciboPagadoResponse _response = await _recibosManager.DetalleOperacionDevolucionReciboPagado(new Guid(_operacion.IdOperacion));
            // A null response leaves every detail property at its default and shows no signatures.
            if (_response != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = _response.Ordenante;
                // Formatted as two-digit day, two-digit month, four-digit year, then 24-hour hours
                // and minutes, with slashes and a colon. FechaCargo below keeps only the date
                // part.
                FechaOperacion = _response.FechaOperacion.HasValue ? _response.FechaOperacion.GetValueOrDefault().ToString("dd/MM/yyyy HH:mm") : null;
                Titular = _response.Titular;
                ReferenciaDomiciliacion = _response.ReferenciaDomiciliacion;
                Emisora = _response.Emisora;
                ReferenciaMandato = _response.ReferenciaMandato;
                // Only the masked form of the charge account is stored for display; the full
                // number is never kept in a property.
                CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_response.CuentaCargo);
                // Reads Importe.Value, so the response is expected to carry an amount. The decimal
                // is converted to double for AmountViewModel.
                Importe = new AmountViewModel((double)_response.Importe.Value, "€");
                NumReferencia = _response.ReferenciaRecibo;
                FechaCargo = _response.FechaCargo.HasValue ? _response.FechaCargo.GetValueOrDefault().ToString("dd/MM/yyyy") : null;

                // Both DatosFirma and its DatosFirmantes must be present before any signer is
                // inspected.
                if (_response.DatosFirma != null)
                {
                    if (_response.DatosFirma.DatosFirmantes is not null)
                    {
                        // Comprobar si existen firmes completadas
                        if (_response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            HayFirmasCompletadas = true;

                            // Obtener datos de las firmas completas
                            ListaFirmasCompletadas = MappingDatosFirmantes(_response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The URL comes from the "BancaWeb.Url.Base" configuration resource. The external page
        /// opens with an empty title and then this screen closes. Errors are handled without
        /// navigateBack.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                IConfiguracionManager _configuracionManager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                ObtenerRecursoResponse _recursoResponse = await _configuracionManager.ObtenerRecurso("BancaWeb.Url.Base");

                Navigate(title: string.Empty, TipoAccion.ExternalWeb, targetUrl: _recursoResponse.Recurso);
                await _navigationService.Close(this);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        /// <summary>
        /// Only closes the screen; the operation stays pending and nothing is sent.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }

        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }

        /// <summary>
        /// The single operation id goes into a one-element list for the signing screen's arguments.
        /// This screen stays open underneath it.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                var param = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Operaciones = new List<string> { InputParameter.FirmaPendiente.IdOperacion }
                };
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(param);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }
        #endregion

        #region Métodos privados
        /// <summary>
        /// Numbers signatures from 1 in the order the input yields them, so the caller's
        /// signed-only filter decides the numbering. For example, if the second of three signers
        /// has not signed, the remaining two become "Firma 1" and "Firma 2". Empty input gives an
        /// empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> _listaFirmas = new List<DatosFirmasItemViewModel>();

            int _contFirma = 0;
            foreach (Firmante item in _firmas)
            {
                _contFirma++;
                DatosFirmasItemViewModel _datosFirma = new DatosFirmasItemViewModel()
                {
                    NumFirma = "Firma " + _contFirma,
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma
                };
                _listaFirmas.Add(_datosFirma);
            }

            return _listaFirmas;
        }
        #endregion

        #region ICommands OnBackNavigation

        /// <summary>
        /// Back navigation closes only this screen, as the "leave pending" command does.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
        #endregion
    }
}
