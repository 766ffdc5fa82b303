/*
 * Shows the detail of a pending multi-signature pre-financing or post-financing operation, and
 * lets the user leave it pending, sign it, or open web banking. Initialize copies the signed flag
 * from the wizard input. LoadDetalleInfo then chooses a manager by the operation's TipoOperacion,
 * fetches the detail by the operation's Guid, and fills the bindable properties.
 * MappingDatosFirmantes turns the firmantes that have already signed into numbered rows. The three
 * commands are created on first use; each either closes this screen or navigates on, and any
 * exception goes to HandleTalvotixError.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.CuentasFinanciacion.PostFinanciacion;
using TorteZa.Core.JaltatixManagers.CuentasFinanciacion.PreFinanciacion;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Screen model fed through InputParameter; its display properties are filled during Initialize
    /// and bound by the view.
    /// </summary>
    public class MultiFirmaPrePostFinanciacionInfoViewModel : BaseWizardViewModel<MultiFirmaPrePostFinanciacionInfoViewModelArgs>
    {
        //Propiedades
        bool _esOperacionFirmada;
        /// <summary>
        /// Copied from InputParameter in Initialize. Each setter in this class goes through
        /// SetProperty, which raises a change notification only when the value differs; the
        /// returned flag is discarded.
        /// </summary>
        public bool EsOperacionFirmada
        {
            get => _esOperacionFirmada;
            set
            {
                _ = SetProperty(ref _esOperacionFirmada, value);
            }
        }

        bool _hayFirmasCompletadas;
        /// <summary>
        /// Stays false unless the detail response holds at least one firmante whose Firmado equals
        /// true; nothing in this class sets it back to false.
        /// </summary>
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set
            {
                _ = SetProperty(ref _hayFirmasCompletadas, value);
            }
        }

        string _subtitulo;
        /// <summary>
        /// Taken from the list item passed in, not from the service response.
        /// </summary>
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

        string _fechaMovimiento;
        /// <summary>
        /// Pre-financing fills this from FechaPrevista and post-financing from FechaMovimiento,
        /// both formatted as day/month/year hours:minutes.
        /// </summary>
        public string	FechaMovimiento
        {
            get => _fechaMovimiento;
            set
            {
                _ = SetProperty(ref _fechaMovimiento, value);
            }
        }

        string _concepto;
        public string Concepto
        {
            get => _concepto;
            set
            {
                _ = SetProperty(ref _concepto, value);
            }
        }

        string _dniTitular;
        public string DniTitular
        {
            get => _dniTitular;
            set
            {
                _ = SetProperty(ref _dniTitular, value);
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

        AmountViewModel _importe;
        /// <summary>
        /// Built from the response amount converted to double, with a fixed euro symbol.
        /// </summary>
        public AmountViewModel Importe
        {
            get => _importe;
            set
            {
                _ = SetProperty(ref _importe, value);
            }
        }

        string _cuentaAsociada;
        public string CuentaAsociada
        {
            get => _cuentaAsociada;
            set
            {
                _ = SetProperty(ref _cuentaAsociada, value);
            }
        }

        AmountViewModel _importeFinanciadoTotal;
        /// <summary>
        /// Pre-financing reuses the list item's ImporteAmount as is, while post-financing builds a
        /// new amount from the response's ImporteAFinanciar.
        /// </summary>
        public AmountViewModel ImporteFinanciadoTotal
        {
            get => _importeFinanciadoTotal;
            set
            {
                _ = SetProperty(ref _importeFinanciadoTotal, value);
            }
        }

        List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        /// <summary>
        /// Remains null when no signed firmante is found; HayFirmasCompletadas is set in the same
        /// step.
        /// </summary>
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set
            {
                _ = SetProperty(ref _listaFirmasCompletadas, value);
            }
        }

        /// <summary>
        /// Overrides the base wizard flag to false for this screen.
        /// </summary>
        public override bool UsarAspaParaCancelar => false;

        //Constructor
        public MultiFirmaPrePostFinanciacionInfoViewModel() : base()
        {
        }

        //Metodos
        public async override Task Initialize()
        {
            // Awaited before the try block, so an exception here is not routed to
            // HandleTalvotixError.
            await base.Initialize();

            try
            {
                // IsBusy stays true for the whole detail load and is cleared in finally, whether
                // the load succeeds or fails.
                this.IsBusy = true;

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;
                // With no FirmaPendiente the screen keeps only its title and signed flag, and no
                // service call is made.
                FirmasPendientesItemViewModel operacion = InputParameter?.FirmaPendiente;

                Title = GetLocalizedText("Title");

                if (operacion != null)
                {
                    await LoadDetalleInfo(operacion);
                }
            }
            catch (Exception ex)
            {
                // Any failure here, including a service error or an IdOperacion that Guid.Parse
                // rejects, shows the error and navigates back.
                await HandleTalvotixError(ex, navigateBack: true);
            }

            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Chooses the service by TipoOperacion. The MOV_ and DIG_ variants of each financing kind
        /// share one branch, and any other value leaves every detail property unset.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            if (_operacion.TipoOperacion == "MOV_PreFinanciacion" || _operacion.TipoOperacion == "DIG_PreFinanciacion")
            {
                // The manager is resolved from the MvvmCross IoC container at call time;
                // IdOperacion must be a Guid string or Guid.Parse throws.
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion.PreFinanciacion.GetDetalleMovimientoPreFinanciacionResponse respuesta = await Mvx.IoCProvider.Resolve<ICuentasPreFinanciacionManager>().GetDetalleMovimientoPreFinanciado(Guid.Parse(_operacion.IdOperacion));

                if (respuesta != null)
                {
                    // Properties are assigned only when the service returns a response; a null
                    // response leaves the detail fields blank.
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = respuesta.PreFinanciacion.NombreCreador;
                    // Custom format of day/month/year with 24-hour hours:minutes; the slash is the
                    // .NET date-separator placeholder, so the current culture's separator is used.
                    FechaOperacion = respuesta.PreFinanciacion.FechaFinanciacion.ToString("dd/MM/yyyy HH:mm");
                    Concepto = respuesta.PreFinanciacion.Concepto;
                    Titular = respuesta.PreFinanciacion.Titular;
                    Importe = new AmountViewModel(respuesta.PreFinanciacion.ImportePrevistoPago.ToDouble(), "€");
                    ImporteFinanciadoTotal = _operacion.ImporteAmount;
                    FechaMovimiento = respuesta.PreFinanciacion.FechaPrevista.ToString("dd/MM/yyyy HH:mm");

                    // A null DatosFirmantes is skipped, leaving HayFirmasCompletadas false and
                    // ListaFirmasCompletadas null.
                    if (respuesta.DatosFirma.DatosFirmantes != null)
                    {
                        // Only entries whose Firmado equals true count. The same lazy filter is
                        // passed to MappingDatosFirmantes, which enumerates it again.
                        if (respuesta.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(respuesta.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }
                }
            }

            else if (_operacion.TipoOperacion == "MOV_PostFinanciacion" || _operacion.TipoOperacion == "DIG_PostFinanciacion")
            {
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion.PostFinanciacion.GetDetalleMovimientoPostFinanciacionResponse respuesta = await Mvx.IoCProvider.Resolve<ICuentasPostFinanciacionManager>().GetDetalleMovimientoPostFinanciado(Guid.Parse(_operacion.IdOperacion));

                if (respuesta != null)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = respuesta.Movimiento.NombreCreador;
                    // Post-financing takes the operation date from FechaEjecucion rather than from
                    // a financing date.
                    FechaOperacion = respuesta.Movimiento.FechaEjecucion.ToString("dd/MM/yyyy HH:mm");
                    Concepto = respuesta.Movimiento.ConceptoPago;
                    Titular = respuesta.Movimiento.Titular;
                    Importe = new AmountViewModel(respuesta.Movimiento.Importe.ToDouble(), "€");
                    ImporteFinanciadoTotal = new AmountViewModel(Convert.ToDouble(respuesta.Movimiento.ImporteAFinanciar), "€");
                    FechaMovimiento = respuesta.Movimiento.FechaMovimiento.ToString("dd/MM/yyyy HH:mm");

                    if (respuesta.DatosFirma.DatosFirmantes != null)
                    {
                        if (respuesta.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(respuesta.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numbers the signed firmantes from 1 in enumeration order, so three signers give rows
        /// labelled Firma 1, Firma 2 and Firma 3, each carrying the signer's id and signing date.
        /// An empty sequence yields an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> operaciones = [];
            var index = 0;

            foreach (Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante firma in _firmas)
            {
                // Incremented before the row is built, so numbering starts at 1, not 0.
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
        IMvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            // Created on first access and cached in the field, so every binding gets the same
            // command instance.
            get => _consultarBancaDigitalCommand ??= new MvxAsyncCommand(async () =>
                    {
                        await ExecuteConsultarBancaDigitalCommand();
                    }, CanExecuteConsultarBancaDigitalCommand);
        }

        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // Looks up the web banking base address by the BancaWeb.Url.Base resource key
                // before anything is opened.
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.ObtenerRecursoResponse _url = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");

                // Opens the address as an external web page first; this screen is closed only
                // after that call returns.
                Navigate(string.Empty, TipoAccion.ExternalWeb, _url.Recurso, string.Empty, false);

                //Regreso a la pantalla inicial
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                // Errors here are shown without navigating back, so the screen stays open.
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            // Always enabled; nothing in this class raises CanExecuteChanged.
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
                // Leaving the operation pending only closes this screen; no service call is made.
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
        IMvxAsyncCommand _firmarPendientesCommand;
        public IMvxAsyncCommand FirmarPendientesCommand
        {
            get => _firmarPendientesCommand ??= new MvxAsyncCommand(async () =>
            {
                await ExecuteFirmarPendientesCommand();
            }, CanExecuteFirmarPendientesCommand);
        }

        private async Task ExecuteFirmarPendientesCommand()
        {
            try
            {
                // Sends this operation's IdOperacion as a one-element Operaciones list to the
                // individual signing screen, without closing this screen first.
                MultiFirmaIndividualFirmaViewModelArgs parametrosSiguiente = new() { Operaciones = [InputParameter.FirmaPendiente.IdOperacion] };
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(parametrosSiguiente);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteFirmarPendientesCommand()
        {
            return true;
        }

        /// <summary>
        /// Overridden so that back navigation just closes this screen.
        /// </summary>
        public async override Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }
}
