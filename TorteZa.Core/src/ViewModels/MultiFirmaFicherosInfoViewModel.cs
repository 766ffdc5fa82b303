/*
 * Shows the details of one file operation that is waiting for signatures, and offers commands to
 * sign it, leave it pending or open web banking. Initialize reads the navigation argument and
 * calls LoadDetalleInfo, which fetches the file detail through the resolved IFicherosManager. The
 * detail is formatted into bindable string and amount properties, and its already-signed signers
 * are mapped by MappingDatosFirmantes into numbered rows. The three commands are created lazily
 * and share the error path through HandleTalvotixError. Each command either closes this screen or
 * navigates forward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Ficheros;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Ficheros;
using MvvmCross;
using MvvmCross.Commands;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Its input parameter supplies the pending operation and whether it is already signed, and
    /// every property here is filled once during Initialize.
    /// </summary>
    public class MultiFirmaFicherosInfoViewModel : BaseWizardViewModel<MultiFirmaFicherosInfoViewModelArgs>
    {
        #region Variables

        private bool _esOperacionFirmada;
        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _fechaEnvio;
        private string _origen;
        private string _fechaProceso;
        private string _numeroOperacion;
        private string _dniTitular;
        private string _titular;
        private AmountViewModel _importe;
        private string _nombreRemesa;
        private string _cuentaCargo;
        private int _numOrdenes;
        private string _beneficiario;
        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        #endregion

        #region Constructor

        public MultiFirmaFicherosInfoViewModel()
        {
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Sets IsBusy for the whole load so the view can show progress, and resets it in finally
        /// even when loading throws.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // Copied before the detail is fetched, so this flag is set even if the service
                // call later fails.
                EsOperacionFirmada = InputParameter.EsOperacionFirmada;

                // When there is no pending item, nothing is fetched and every detail property
                // stays at its default.
                var disp = InputParameter?.FirmaPendiente;
                if (disp != null)
                {
                    await LoadDetalleInfo(disp);
                }
                
            }
            catch (Exception ex)
            {
                // Errors during initialization pass true to HandleTalvotixError, while the command
                // handlers below pass false.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The operation id must be a GUID string, because new Guid throws FormatException
        /// otherwise, and that exception is handled by the catch in Initialize.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // Llamada al servicio que obtiene los datos del envío
            var envio = await Mvx.IoCProvider.Resolve<IFicherosManager>().GetDetalleFichero(new Guid(_operacion.IdOperacion));
           
            // A null result leaves all detail properties unset without raising an error.
            if (envio != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = envio.UsuarioAlta;
                // Dates are shown as day/month/year with a 24-hour time, and a missing date gives
                // a null string rather than an exception.
                FechaOperacion = envio.FechaEnvio?.ToString("dd/MM/yyyy HH:mm");
                Titular = envio.Ordenantes?.FirstOrDefault()?.Nombre;
                NumeroOperacion = envio.IdFichero.ToString();
                // The settlement account is passed through the converter's OfuscarNumero before
                // binding, so the view never receives the raw number from this property.
                CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(envio.CuentaLiquidacion);
                // The amount is converted to double and paired with the euro symbol for display.
                Importe = new AmountViewModel(envio.Importe.ToDouble(), "€");
                NumOrdenes = envio.NumOrden;
                NombreRemesa = envio.Comentarios;
                // Both the holder name and this send date come from the first ordering party only,
                // so any further ordering parties are ignored.
                FechaEnvio = envio.Ordenantes?.FirstOrDefault()?.FechaEnvio?.ToString("dd/MM/yyyy HH:mm");
                FechaProceso = envio.FechaProceso?.ToString("dd/MM/yyyy HH:mm");
                Origen = envio.Origen;

                // The flag and list are set only when at least one signer has Firmado true.
                // Otherwise HayFirmasCompletadas stays false and ListaFirmasCompletadas stays
                // null.
                if (envio.DatosFirma is not null && envio.DatosFirma.DatosFirmantes is not null && envio.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                {
                    HayFirmasCompletadas = true;
                    // Only signed entries are passed on, so unsigned signers never appear in the
                    // list.
                    ListaFirmasCompletadas = MappingDatosFirmantes(envio.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                }
            }
        }

        /// <summary>
        /// Builds one row per signer in input order, with a label numbered from 1.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> res = new List<DatosFirmasItemViewModel>();
            int cont = 0;

            foreach (Firmante _list in _firmas)
            {
                // The counter numbers only the signers passed in, not their position in the full
                // list. For example, with three signers where the second is unsigned, the filtered
                // input has two entries, labelled "Firma 1" and "Firma 2".
                cont++;
                DatosFirmasItemViewModel newItem = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {cont}",
                    IdFirmante = _list.IdFirmante,
                    FechaCreacion = _list.FechaFirma
                };
                res.Add(newItem);
            }

            return res;
        }

        #endregion

        #region Propiedades

        public bool EsOperacionFirmada
        {
            get => _esOperacionFirmada;
            set => SetProperty(ref _esOperacionFirmada, value);
        }

        public string Subtitulo
        {
            get => _subtitulo;
            set => SetProperty(ref _subtitulo, value);
        }

        public string UsuarioCreador
        {
            get => _usuarioCreador;
            set => SetProperty(ref _usuarioCreador, value);
        }

        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        public string FechaEnvio
        {
            get => _fechaEnvio;
            set => SetProperty(ref _fechaEnvio, value);
        }

        public string Origen
        {
            get => _origen;
            set => SetProperty(ref _origen, value);
        }

        public string FechaProceso
        {
            get => _fechaProceso;
            set => SetProperty(ref _fechaProceso, value);
        }

        public string NumeroOperacion
        {
            get => _numeroOperacion;
            set => SetProperty(ref _numeroOperacion, value);
        }

        public string DniTitular
        {
            get => _dniTitular;
            set => SetProperty(ref _dniTitular, value);
        }

        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }

        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        public string NombreRemesa
        {
            get => _nombreRemesa;
            set => SetProperty(ref _nombreRemesa, value);
        }

        public string CuentaCargo
        {
            get => _cuentaCargo;
            set => SetProperty(ref _cuentaCargo, value);
        }

        public int NumOrdenes
        {
            get => _numOrdenes;
            set => SetProperty(ref _numOrdenes, value);
        }

        public string Beneficiario
        {
            get => _beneficiario;
            set => SetProperty(ref _beneficiario, value);
        }

        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }

        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }
        #endregion

        #region Mvx'Commands

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            get
            {
                // Created on first access and cached in the field. The final false disallows
                // concurrent runs, so a second tap while the command is executing does not start
                // it again.
                return _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteConsultarBancaDigitalCommand();
                }, () =>
                {
                    return CanExecuteConsultarBancaDigitalCommand();
                },
                false));
            }
        }

        /// <summary>
        /// Reads the base web-banking URL from configuration and opens it externally, then closes
        /// this screen. If fetching the resource throws, neither the navigation nor the close
        /// happens.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var url = await Mvx.IoCProvider.Resolve<TorteZa.Core.JaltatixManagers.IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate("", TipoAccion.ExternalWeb, url.Recurso, "", false);
                // The close runs after the external navigation call, so the user returns to the
                // previous screen rather than to this detail.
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
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get
            {
                return _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteDejarPendienteCommand();
                }, () =>
                {
                    return CanExecuteDejarPendienteCommand();
                },
                false));
            }
        }

        /// <summary>
        /// Leaving the operation pending only closes this screen, and nothing is sent to a service.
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
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteFirmarCommand();
                }, () =>
                {
                    return CanExecuteFirmarCommand();
                },
                false));
            }
        }

        /// <summary>
        /// Starts the signing flow for this single operation and keeps this screen open underneath
        /// it.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // The signing screen takes a list of ids, and here it gets a single-item list
                // holding the current operation's id. This reads InputParameter.FirmaPendiente
                // directly, so a missing pending item throws and is handled below.
                var args = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Operaciones = new List<string> { InputParameter.FirmaPendiente.IdOperacion }
                };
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

        #region Overrides
        /// <summary>
        /// Returns false for this base-class switch, so this screen does not use the cross icon to
        /// cancel.
        /// </summary>
        public override bool UsarAspaParaCancelar => false;

        /// <summary>
        /// Back navigation just closes this screen, with no confirmation or extra cleanup.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
        #endregion

    }

    /// <summary>
    /// Carries a pending-signature item and a signed flag, the same two values that Initialize
    /// reads from its input parameter.
    /// </summary>
    public class MultiFirmaFinanciacionTarjetasInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada {  get; set; }
    }
}
