/*
 * Shows the detail of a pending multi-signature loan repayment, either partial or total, and
 * offers to leave it pending, sign it, or open web banking. Initialize copies the signed flag.
 * LoadDetalleInfo then picks the partial or total detail call by TipoOperacion, sets the localized
 * section headings, and fills the bindable properties from the response, checking each nullable
 * amount. MappingDatosFirmantes turns the signed firmantes into numbered rows. The commands are
 * cached on first use; they either close this screen or move to the individual signing screen, and
 * exceptions go to HandleTalvotixError.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input carried into the loan detail screen: the pending list item to show, and whether the
    /// operation is already signed.
    /// </summary>
    public class MultiFirmaPrestamosInfoViewModelArgs
    {
        /// <summary>
        /// Supplies TipoOperacion, IdOperacion, Subtitulo and the id used for signing; when it is
        /// null, Initialize skips the detail load.
        /// </summary>
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }

    /// <summary>
    /// Screen model whose display properties are filled in Initialize from InputParameter and from
    /// a loan repayment detail call.
    /// </summary>
    public class MultiFirmaPrestamosInfoViewModel : BaseWizardViewModel<MultiFirmaPrestamosInfoViewModelArgs>
    {
        //Propiedades
        bool _esOperacionFirmada;
        /// <summary>
        /// Copied from InputParameter in Initialize. Like every property here, its setter uses
        /// SetProperty, which notifies only when the value changes.
        /// </summary>
        public bool EsOperacionFirmada
        {
            get => _esOperacionFirmada;
            set
            {
                _ = SetProperty(ref _esOperacionFirmada, value);
            }
        }

        string _titleDatosDe;
        /// <summary>
        /// Localized heading for the data section. It is chosen by repayment kind before the
        /// service call, so it is set even if that call fails or returns null.
        /// </summary>
        public string TitleDatosDe
        {
            get => _titleDatosDe;
            set
            {
                _ = SetProperty(ref _titleDatosDe, value);
            }
        }

        string _titleImporteDe;
        /// <summary>
        /// Localized heading for the amount section, chosen together with TitleDatosDe.
        /// </summary>
        public string TitleImporteDe
        {
            get => _titleImporteDe;
            set
            {
                _ = SetProperty(ref _titleImporteDe, value);
            }
        }

        string _subtitulo;
        public string Subtitulo
        {
            get => _subtitulo;
            set
            {
                _ = SetProperty(ref _subtitulo, value);
            }
        }

        string _usuarioCreador;
        public string UsuarioCreador
        {
            get => _usuarioCreador;
            set
            {
                _ = SetProperty(ref _usuarioCreador, value);
            }
        }

        string _fechaOperacion;
        public string FechaOperacion
        {
            get => _fechaOperacion;
            set
            {
                _ = SetProperty(ref _fechaOperacion, value);
            }
        }

        string _titular;
        public string Titular
        {
            get => _titular;
            set
            {
                _ = SetProperty(ref _titular, value);
            }
        }

        AmountViewModel _saldoActual;
        /// <summary>
        /// Left null when the response has no SaldoActual, because each amount is built only from a
        /// non-null value.
        /// </summary>
        public AmountViewModel SaldoActual
        {
            get => _saldoActual;
            set
            {
                _ = SetProperty(ref _saldoActual, value);
            }
        }

        AmountViewModel _totalCargo;
        public AmountViewModel TotalCargo
        {
            get => _totalCargo;
            set
            {
                _ = SetProperty(ref _totalCargo, value);
            }
        }

        string _numeroPrestamo;
        public string NumeroPrestamo
        {
            get => _numeroPrestamo;
            set
            {
                _ = SetProperty(ref _numeroPrestamo, value);
            }
        }

        string _fechaValor;
        /// <summary>
        /// Date only, formatted day/month/year, unlike FechaOperacion which adds hours and minutes;
        /// null when the response has no date.
        /// </summary>
        public string FechaValor
        {
            get => _fechaValor;
            set
            {
                _ = SetProperty(ref _fechaValor, value);
            }
        }

        AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            set
            {
                _ = SetProperty(ref _importe, value);
            }
        }

        bool _hayFirmasCompletadas;
        /// <summary>
        /// Set to true only when at least one firmante has Firmado equal to true; never reset in
        /// this class.
        /// </summary>
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set
            {
                _ = SetProperty(ref _hayFirmasCompletadas, value);
            }
        }

        List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        /// <summary>
        /// Null until a signed firmante is found.
        /// </summary>
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set
            {
                _ = SetProperty(ref _listaFirmasCompletadas, value);
            }
        }

        //********************************
        // CONSTRUCTOR
        //********************************
        public override bool UsarAspaParaCancelar => false;

        public MultiFirmaPrestamosInfoViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            // Awaited outside the try block, so its exceptions bypass HandleTalvotixError.
            await base.Initialize();

            try
            {
                // Cleared in finally, whether the load succeeds or fails.
                this.IsBusy = true;

                Title = GetLocalizedText("Title");

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;
                // Without a FirmaPendiente, only the title and signed flag are set.
                FirmasPendientesItemViewModel operacion = InputParameter?.FirmaPendiente;

                if (operacion != null)
                {
                    await LoadDetalleInfo(operacion);
                }
            }
            catch (Exception ex)
            {
                // A failed lookup, or an IdOperacion that Guid.Parse rejects, shows the error and
                // navigates back.
                await HandleTalvotixError(ex, navigateBack: true);
            }

            finally
            {
                this.IsBusy = false;
            }
        }
        
        //Metodos
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // Resolved once before the type check, so it is fetched even when TipoOperacion
            // matches neither branch. Any other type leaves all detail properties unset.
            IAmortizacionPrestamosManager amortizacionPrestamosManager = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>();
            // Partial repayment branch; the total branch below fills the same properties from the
            // total response.
            if (_operacion.TipoOperacion == "DIG_AmortizacionParcial")
            {
                TitleDatosDe = GetLocalizedText("DatosAmortizacionParcial");
                TitleImporteDe = GetLocalizedText("ImporteAmortizacion");

                // IdOperacion must parse as a Guid, or Guid.Parse throws and Initialize's catch
                // takes over.
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.ConsultaDetalleAmortizacionParcialV2Response respuesta = await amortizacionPrestamosManager.ConsultaDetalleAmortizacionParcialV2(Guid.Parse(_operacion.IdOperacion));

                if (respuesta != null)
                {
                    // The subtitle comes from the list item and the rest from DatosDetalle;
                    // nothing is assigned if the response is null.
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = respuesta.DatosDetalle.Creador;
                    // A null FechaOperacion gives a null string through the null-conditional call
                    // instead of throwing.
                    FechaOperacion = respuesta.DatosDetalle.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                    Titular = respuesta.DatosDetalle.Titular;

                    if(respuesta.DatosDetalle.SaldoActual != null)
                    {
                        SaldoActual = new AmountViewModel(Convert.ToDouble(respuesta.DatosDetalle.SaldoActual), "€");
                    }
                    if (respuesta.DatosDetalle.TotalCargo != null)
                    {
                        TotalCargo = new AmountViewModel(Convert.ToDouble(respuesta.DatosDetalle.TotalCargo), "€");
                    }

                    NumeroPrestamo = respuesta.DatosDetalle.NumeroPrestamo;
                    FechaValor = respuesta.DatosDetalle.FechaValor?.ToString("dd/MM/yyyy");

                    if (respuesta.DatosDetalle.Importe != null)
                    {
                        Importe = new AmountViewModel(Convert.ToDouble(respuesta.DatosDetalle.Importe), "€");
                    }

                    // Signers are read from DatosDetalle.Firma. A null list leaves both signature
                    // properties at their defaults.
                    if (respuesta.DatosDetalle.Firma.DatosFirmantes != null)
                    {
                        // Only Firmado equal to true counts; the filtered sequence is enumerated
                        // again by MappingDatosFirmantes.
                        if (respuesta.DatosDetalle.Firma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(respuesta.DatosDetalle.Firma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }

                }
            }
            else if (_operacion.TipoOperacion == "DIG_AmortizacionTotal")
            {
                // Total repayment uses the cancellation headings; otherwise it fills the same
                // properties the same way as the partial branch.
                TitleDatosDe = GetLocalizedText("DatosCancelacion");
                TitleImporteDe = GetLocalizedText("ImporteCancelacion");

                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.ConsultaDetalleAmortizacionTotalV2Response respuesta = await amortizacionPrestamosManager.ConsultaDetalleAmortizacionTotalV2(Guid.Parse(_operacion.IdOperacion));

                if (respuesta != null)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = respuesta.DatosDetalle.Creador;
                    FechaOperacion = respuesta.DatosDetalle.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                    Titular = respuesta.DatosDetalle.Titular;

                    if (respuesta.DatosDetalle.SaldoActual != null)
                    {
                        SaldoActual = new AmountViewModel(Convert.ToDouble(respuesta.DatosDetalle.SaldoActual), "€");
                    }
                    if (respuesta.DatosDetalle.TotalCargo != null)
                    {
                        TotalCargo = new AmountViewModel(Convert.ToDouble(respuesta.DatosDetalle.TotalCargo), "€");
                    }

                    NumeroPrestamo = respuesta.DatosDetalle.NumeroPrestamo;
                    FechaValor = respuesta.DatosDetalle.FechaValor?.ToString("dd/MM/yyyy");

                    if (respuesta.DatosDetalle.Importe != null)
                    {
                        Importe = new AmountViewModel(Convert.ToDouble(respuesta.DatosDetalle.Importe), "€");
                    }

                    if (respuesta.DatosDetalle.Firma.DatosFirmantes != null)
                    {
                        if (respuesta.DatosDetalle.Firma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(respuesta.DatosDetalle.Firma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Numbers the signed firmantes from 1 in enumeration order, so two signers become Firma 1
        /// and Firma 2, each with the signer id and signing date. An empty input gives an empty
        /// list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> operaciones = [];
            var index = 0;

            foreach (Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante firma in _firmas)
            {
                // Incremented before the row is built, so the first label is Firma 1.
                index++;
                DatosFirmasItemViewModel operacion = new()
                {
                    NumFirma = $"Firma {index}",
                    IdFirmante = firma.IdFirmante,
                    FechaCreacion = firma.FechaFirma
                };
                operaciones.Add(operacion);
            }
            return operaciones;
        }

        //Comandos

        //Consultar en BancaDigital
        IMvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            // Built on first access and cached, so bindings share one instance.
            get => _consultarBancaDigitalCommand ??= new MvxAsyncCommand(async () =>
                    {
                        await ExecuteConsultarBancaDigitalCommand();
                    }, CanExecuteConsultarBancaDigitalCommand);
        }

        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // Fetches the web banking base address from configuration by its resource key.
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.ObtenerRecursoResponse _url = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                
                // The external page is opened before this screen is closed.
                Navigate(string.Empty, TipoAccion.ExternalWeb, _url.Recurso, string.Empty, false);
                
                //Regreso a la pantalla inicial
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                // Shown without navigating back, which leaves this screen open.
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            // Always enabled; this class never raises CanExecuteChanged.
            return true;
        }

        //Dejar Pendiente
        IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get => _dejarPendienteCommand ??= new MvxAsyncCommand(async () =>
                    {
                        await ExecuteDejarPendienteCommand();
                    }, CanExecuteDejarPendienteCommand);
        }

        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                // Only closes the screen; the operation stays pending because no service call is
                // made.
                await _navigationService.Close(this);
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

        //Firmar Pendiente
        IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get => _firmarCommand ??= new MvxAsyncCommand(async () =>
            {
                await ExecuteFirmarCommand();
            }, CanExecuteFirmarCommand);
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // Passes this operation's IdOperacion as a one-element Operaciones list to the
                // individual signing screen, without closing this screen.
                MultiFirmaIndividualFirmaViewModelArgs parametrosSiguiente = new() { Operaciones = [InputParameter.FirmaPendiente.IdOperacion] };
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(parametrosSiguiente);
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

        //******************************************************
        // METODOS
        //******************************************************

        public async override Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

    }
}
