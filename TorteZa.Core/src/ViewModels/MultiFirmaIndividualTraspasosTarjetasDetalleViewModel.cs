/*
 * Loads and shows the detail of one pending card transfer that is waiting for signatures.
 * Initialize takes the pending-list item from the input arguments, fetches the transfer detail
 * through the card-transfer manager, and fills the bindable properties chosen by the
 * operation-type branch. Signers marked as signed become a numbered list. Two commands leave the
 * screen: one opens the configured online-banking address and closes this screen, and the other
 * moves on to the signing screen with this operation's id. Back navigation closes the screen.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.Consultas;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the pending-list item whose card transfer is shown.
    /// </summary>
    public class MultiFirmaIndividualTraspasosTarjetasDetalleViewModelArgs
    {
        /// <summary>
        /// Initialize skips loading when this is null, but FirmarCommand reads IdOperacion from it
        /// directly, so signing expects it to be set.
        /// </summary>
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }
    /// <summary>
    /// Detail screen for a pending card transfer. The operation type picks the branch, and the
    /// branch decides which origin and destination fields are filled; the view should expect the
    /// others to stay null.
    /// </summary>
    public class MultiFirmaIndividualTraspasosTarjetasDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualTraspasosTarjetasDetalleViewModelArgs>
    {
        /// <summary>
        /// Never set in this class, so it keeps false unless it is set from elsewhere.
        /// </summary>
        private bool _esOperacionFirmada;
        /// <summary>
        /// Each bindable property goes through MvvmCross SetProperty, which stores the value and
        /// raises a change notification only when the new value differs from the old one.
        /// </summary>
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
        /// <summary>
        /// Holds the creation time as ready-made text in day/month/year order with a 24-hour clock,
        /// so the view shows it as is.
        /// </summary>
        private string _fechaOperacion;
        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }
        private string _titular;
        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }
        /// <summary>
        /// Importe comes straight from the pending-list item, while ImporteNeto is computed from
        /// the detail response's own Importe, so the two figures rest on different sources.
        /// </summary>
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
        private AmountViewModel _importeNeto;
        public AmountViewModel ImporteNeto
        {
            get => _importeNeto;
            set => SetProperty(ref _importeNeto, value);
        }
        /// <summary>
        /// ProductoOrigen, ProductoDestino, CuentaBeneficiario and CuentaOrigen hold masked text
        /// produced by StringToShortOfuscadoCuentaConverter.OfuscarNumero, not raw numbers.
        /// </summary>
        private string _productoOrigen;
        public string ProductoOrigen
        {
            get => _productoOrigen;
            set => SetProperty(ref _productoOrigen, value);
        }
        private string _productoDestino;
        public string ProductoDestino
        {
            get => _productoDestino;
            set => SetProperty(ref _productoDestino, value);
        }
        private string _cuentaBeneficiario;
        public string CuentaBeneficiario
        {
            get => _cuentaBeneficiario;
            set => SetProperty(ref _cuentaBeneficiario, value);
        }
        private string _cuentaOrigen;
        public string CuentaOrigen
        {
            get => _cuentaOrigen;
            set => SetProperty(ref _cuentaOrigen, value);
        }
        /// <summary>
        /// Set to true only when at least one signer is marked as signed; nothing in this class
        /// sets it back to false.
        /// </summary>
        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }
        /// <summary>
        /// Stays null, not empty, when the response has no Firmantes or none of them is signed, so
        /// the view should handle a missing list.
        /// </summary>
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }

        /// <summary>
        /// Overrides the base wizard flag with false for this screen.
        /// </summary>
        public override bool UsarAspaParaCancelar => false;

        public MultiFirmaIndividualTraspasosTarjetasDetalleViewModel()
        {
        }

        /// <summary>
        /// The base initialization runs first, and then the detail load. IsBusy stays true for the
        /// whole load and is cleared in finally, even when the load fails.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                // The title comes from the localized text under the key "Title".
                Title = GetLocalizedText("Title");

                // Without a pending operation nothing is requested and every field stays empty.
                var _operacion = InputParameter?.FirmaPendiente;
                if (_operacion is not null)
                {
                    await LoadDetalleInfo(_operacion);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the load, including a bad GUID or a failed service call, ends
                // here. Properties already set before the failure keep their values.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Handles three groups of operation types: card to account, account to card, and card to
        /// card. Any other type leaves every field empty and raises no error. IdOperacion must
        /// parse as a GUID; otherwise new Guid throws and the error is reported by Initialize.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // Card to account: fills ProductoOrigen and CuentaBeneficiario, while ProductoDestino
            // and CuentaOrigen stay null.
            if (_operacion.TipoOperacion == "DIG_Traspaso_Credito_Cuenta" || _operacion.TipoOperacion == "DIG_Traspaso_Prepago_Cuenta")
            {
                // The manager is resolved from the MvvmCross IoC container each time a branch
                // runs; it is not held in a field.
                var _manager = Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>();

                ObtenerDetalleOperacionTraspasosTarjetasResponse _detalleResponse = await _manager.ObtenerDetalleOperacionTraspasosTarjetas(new Guid(_operacion.IdOperacion));

                // A null response leaves every property at its earlier value, which after
                // construction is null or false.
                if (_detalleResponse is not null)
                {
                    Subtitulo = _operacion.Subtitulo;

                    // The creator shown is the Ordenante field of the card response.
                    UsuarioCreador = _detalleResponse.Ordenante;

                    // Unlike the periodic screen, the date comes from the pending-list item, not
                    // from the detail response.
                    FechaOperacion = _operacion.FechaCreacion.ToString("dd/MM/yyyy HH:mm");

                    Titular = _detalleResponse.Titular;

                    Importe = _operacion.ImporteAmount;

                    // Origen and Destino are read with no null check. A null there throws, the
                    // error goes to Initialize's handler, and the later fields stay unset.
                    ProductoOrigen = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalleResponse.Origen.Numero);

                    CuentaBeneficiario = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalleResponse.Destino.Nombre);

                    // The currency symbol is fixed to euros for both the commission and the net
                    // amount.
                    Comision = new AmountViewModel(Convert.ToDouble(_detalleResponse.Comision), "€");

                    // Net amount is the amount minus the commission, computed in double: 100.00
                    // with a commission of 1.50 gives 98.50.
                    ImporteNeto = new AmountViewModel((_detalleResponse.Importe.ToDouble() - Convert.ToDouble(_detalleResponse.Comision)), "€");


                    // DatosFirmantes is filtered twice, once to test for any signed entry and
                    // again to build the list.
                    if (_detalleResponse.Firmantes is not null)
                    {
                        // Only signed entries are listed and numbered; pending signers are left
                        // out.
                        if (_detalleResponse.Firmantes.DatosFirmantes.Where(_list => _list.Firmado is true).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(_detalleResponse.Firmantes.DatosFirmantes.Where(_list => _list.Firmado is true));
                        }
                    }
                }
            }
            else if (_operacion.TipoOperacion == "DIG_Traspaso_Cuenta_Credito" || _operacion.TipoOperacion == "DIG_Traspaso_Cuenta_Prepago")
            {
                // Account to card: fills ProductoDestino from the destination number and
                // CuentaOrigen from the origin name, while ProductoOrigen and CuentaBeneficiario
                // stay null.
                var _manager = Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>();
                ObtenerDetalleOperacionTraspasosTarjetasResponse _detalleResponse = await _manager.ObtenerDetalleOperacionTraspasosTarjetas(new Guid(_operacion.IdOperacion));

                if (_detalleResponse is not null)
                {
                    Subtitulo = _operacion.Subtitulo;

                    UsuarioCreador = _detalleResponse.Ordenante;

                    FechaOperacion = _operacion.FechaCreacion.ToString("dd/MM/yyyy HH:mm");

                    Titular = _detalleResponse.Titular;

                    Importe = _operacion.ImporteAmount;

                    ProductoDestino = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalleResponse.Destino.Numero);

                    CuentaOrigen = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalleResponse.Origen.Nombre);

                    Comision = new AmountViewModel(Convert.ToDouble(_detalleResponse.Comision), "€");

                    // Same net calculation as the first branch: an amount of 50.00 with a
                    // commission of 0.75 gives 49.25.
                    ImporteNeto = new AmountViewModel((_detalleResponse.Importe.ToDouble() - Convert.ToDouble(_detalleResponse.Comision)), "€");


                    if (_detalleResponse.Firmantes is not null)
                    {
                        if (_detalleResponse.Firmantes.DatosFirmantes.Where(_list => _list.Firmado is true).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(_detalleResponse.Firmantes.DatosFirmantes.Where(_list => _list.Firmado is true));
                        }
                    }
                }
            }
            else if (_operacion.TipoOperacion == "DIG_Traspaso_Credito_Prepago_A" || _operacion.TipoOperacion == "DIG_Traspaso_Credito_Prepago_D" ||
                _operacion.TipoOperacion == "DIG_Traspaso_Prepago_Credito_A" || _operacion.TipoOperacion == "DIG_Traspaso_Prepago_Credito_D")
            {
                // Card to card in either direction: fills both ProductoOrigen and ProductoDestino
                // from the numbers, while CuentaBeneficiario and CuentaOrigen stay null.
                var _manager = Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>();
                var _detalleResponse = await _manager.ObtenerDetalleOperacionTraspasosTarjetas(new Guid(_operacion.IdOperacion));

                if (_detalleResponse is not null)
                {
                    Subtitulo = _operacion.Subtitulo;

                    UsuarioCreador = _detalleResponse.Ordenante;

                    FechaOperacion = _operacion.FechaCreacion.ToString("dd/MM/yyyy HH:mm");

                    Titular = _detalleResponse.Titular;

                    Importe = _operacion.ImporteAmount;

                    ProductoOrigen = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalleResponse.Origen.Numero);

                    ProductoDestino = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalleResponse.Destino.Numero);

                    Comision = new AmountViewModel(Convert.ToDouble(_detalleResponse.Comision), "€");

                    // Because the net amount is computed in double, values that binary floating
                    // point cannot store exactly may carry tiny rounding errors.
                    ImporteNeto = new AmountViewModel((_detalleResponse.Importe.ToDouble() - Convert.ToDouble(_detalleResponse.Comision)), "€");


                    if (_detalleResponse.Firmantes is not null)
                    {
                        if (_detalleResponse.Firmantes.DatosFirmantes.Where(_list => _list.Firmado is true).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(_detalleResponse.Firmantes.DatosFirmantes.Where(_list => _list.Firmado is true));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numbers signatures in the order received, starting at "Firma 1". An empty sequence gives
        /// an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            // Builds a new list each time, so earlier results are not shared with later calls.
            List<DatosFirmasItemViewModel> _ret = new List<DatosFirmasItemViewModel>();
            int _contador = 0;

            foreach (Firmante _firma in _firmas)
            {
                // The counter goes up before it is used, so the first signer gets "Firma 1". Three
                // signed entries give "Firma 1", "Firma 2" and "Firma 3" in the order the response
                // lists them.
                _contador++;

                // FechaCreacion of the item receives the signer's FechaFirma, so in this list the
                // field holds the signing time.
                var _fType = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {_contador}",
                    IdFirmante = _firma.IdFirmante,
                    FechaCreacion = _firma.FechaFirma,
                };
                _ret.Add(_fType);
            }
            return _ret;
        }

        /// <summary>
        /// The command is created on first access and then cached, so every binding gets the same
        /// instance.
        /// </summary>
        private MvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand =>
                          _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () =>
                          {
                              await ExecuteConsultarBancaDigitalCommand();
                          }, CanExecuteConsultarBancaDigitalCommand));

        /// <summary>
        /// Reads the online-banking base address from the configuration manager, opens it as an
        /// external web page, and then closes this screen.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var _configuracionService = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                // The resource is looked up under the key "BancaWeb.Url.Base", and its Recurso
                // member is the address passed to the navigation.
                var _wwwBase = await _configuracionService.ObtenerRecurso("BancaWeb.Url.Base");

                // Opens the configured online-banking URL, then closes this screen.
                Navigate(
                    string.Empty,
                    TipoAccion.ExternalWeb,
                    _wwwBase.Recurso,
                    string.Empty);
                // The close runs only after Navigate returns. A failure in the lookup or the close
                // is passed to HandleTalvotixError without the extra argument that Initialize
                // uses.
                await _navigationService.Close(this, default);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Always returns true, so the command is always enabled.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }


        /// <summary>
        /// Cached the same way as ConsultarBancaDigitalCommand.
        /// </summary>
        private MvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand =>
                          _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
                          {
                              await ExecuteFirmarCommand();
                          }, CanExecuteFirmarCommand));

        /// <summary>
        /// Wraps this single operation in a list, because the signing screen takes its operations
        /// as a list of ids.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                var operaciones = new List<string>();
                // Only the operation id is passed; this screen sends no analytics state to the
                // signing screen.
                operaciones.Add(InputParameter.FirmaPendiente.IdOperacion);

                var args = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Operaciones = operaciones
                };

                // Unlike the banking command, this screen is not closed here, so it stays on the
                // navigation stack behind the signing screen.
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Always returns true; no check of loaded data or signature state gates signing.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation closes this view model through the navigation service.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this, default);
        }
    }
}
