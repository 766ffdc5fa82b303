/*
 * Shows the detail of a pending multi-signature foreign-trade operation and offers three commands:
 * open web banking, leave the operation pending, or go on to sign it. Initialize copies the flag
 * from the input arguments and, when an operation is present, LoadDetalleInfo picks one of two
 * detail calls by the operation type and fills the bindable properties. Completed signatures are
 * numbered by MappingDatosFirmantes. Every property setter goes through SetProperty so the view is
 * notified, and the commands are built lazily on first read and then reused; each command catches
 * and reports its own errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.ConsultaComex;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Argumentos de entrada para el ViewModel MultiFirmaComexInfoViewModel.
    /// </summary>
    public class MultiFirmaComexInfoViewModelArgs
    {
        /// <summary>
        /// Obtiene o establece la operacion.
        /// </summary>
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }

        /// <summary>
        /// Obtiene o establece si la operacion ha sido firmada previamente o no.
        /// </summary>
        public bool EsOperacionFirmada { get; set; }
    }

    /// <summary>
    /// ViewModel para la pantalla de información de operación de COMEX (Operaciones multifirma).
    /// </summary>
    public class MultiFirmaComexInfoViewModel : BaseWizardViewModel<MultiFirmaComexInfoViewModelArgs>
    {
        #region Constructor

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="MultiFirmaComexInfoViewModel"/>.
        /// </summary>
        public MultiFirmaComexInfoViewModel()
        {
        }

        #endregion

        #region Navigation Override

        /// <inheritdoc />
        public override bool UsarAspaParaCancelar => false;

        /// <inheritdoc />
        public override async Task Initialize()
        {
            // The base initialization runs before the try block, so a failure there is not
            // reported by HandleTalvotixError here and IsBusy is never raised.
            await base.Initialize();
            try
            {
                // IsBusy stays raised for the whole load and is lowered in the finally block, so
                // it returns to false whether the detail loads, fails, or no operation is given.
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;

                // When no operation was passed, no detail call is made and every detail property
                // keeps its default: null text and false flags.
                FirmasPendientesItemViewModel? operacion = InputParameter?.FirmaPendiente;

                if (operacion != null)
                {
                    await LoadDetalleInfo(operacion);
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading, including an IdOperacion string that is not a valid
                // Guid format, goes to the shared handler with its default options, unlike the
                // commands below, which pass navigateBack false.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Carga el detalle de la operación.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // The manager is resolved from the IoC container on each load; it is resolved even
            // when the operation type matches neither branch below.
            IConsultaComexManager consultaComexManager = MvvmCross.Mvx.IoCProvider.Resolve<IConsultaComexManager>();

            #region CCI

            // Only two operation type strings are handled; any other value makes no call and
            // leaves the screen with just the flag from Initialize. EsApertura tells the view
            // which branch filled the data, and only this branch fills Pais and NumCodigoBic.
            if (_operacion.TipoOperacion == "DIG_SolicitudAperturaCDI")
            {
                EsApertura = true;
                // The id string is parsed into a Guid for the request; a null response leaves all
                // detail properties as they were.
                ObtenerDetalleOperacionSolicitudAperturaResponse? response = await consultaComexManager.ObtenerDetalleOperacionSolicitudApertura(new Guid(_operacion.IdOperacion));

                if (response != null)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = response.DatosGenerales.NombreCreador;
                    // A missing date leaves FechaOperacion null. In this custom format "/" is the
                    // current culture's date separator and HH is the 24-hour clock, so a time of
                    // 9:05 in the evening shows as "21:05".
                    FechaOperacion = response.DatosGenerales.Fecha?.ToString("dd/MM/yyyy HH:mm");
                    Titular = response.DatosOrdenante.Titular;
                    Nombre = response.DatosBeneficiario.Nombre;
                    Pais = response.DatosBeneficiario.Pais;
                    NumCodigoBic = response.DatosBancoBeneficiario.BIC;

                    // Signers are read from DatosFirma here but from Firmantes in the modification
                    // branch. Only entries with Firmado true are listed; if none has signed,
                    // HayFirmasCompletadas stays false and the list keeps its previous value.
                    if (response.DatosFirma.DatosFirmantes != null)
                    {
                        if (response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas = true;
                            // The same filter is passed again, so the mapped sequence holds only
                            // signed entries, in the response's order.
                            ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }
                }
            }

            #endregion

            #region CDI

            else if (_operacion.TipoOperacion == "DIG_SolicitudModificacionCDI")
            {
                // Modification requests set EsApertura false and take the beneficiary name from
                // the top-level NombreBeneficiario, so Pais and NumCodigoBic stay unset in this
                // branch.
                EsApertura = false;
                ObtenerDetalleOperacionSolicitudModificacionResponse? response = await consultaComexManager.ObtenerDetalleOperacionSolicitudModificacion(new Guid(_operacion.IdOperacion));

                if (response != null)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = response.DatosGenerales.NombreCreador;
                    FechaOperacion = response.DatosGenerales.Fecha?.ToString("dd/MM/yyyy HH:mm");
                    Titular = response.DatosOrdenante.Titular;
                    Nombre = response.NombreBeneficiario;

                    if (response.Firmantes.DatosFirmantes != null)
                    {
                        if (response.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(response.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Mapea los datos de los firmantes.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante>? _firmas)
        {
            List<DatosFirmasItemViewModel> _firmasList = new List<DatosFirmasItemViewModel>();
            // The counter gives each signer a label by its position in the sequence it receives,
            // starting at 1, not by any field of the signer.
            int num = 0;

            // The argument is a deferred Where query, so enumerating it here runs the Firmado
            // filter again over the response list. Example: entries signed, unsigned, signed give
            // two items, "Firma 1" and "Firma 2".
            foreach (Firmante item in _firmas)
            {
                num++;
                var _item = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {num}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma
                };

                _firmasList.Add(_item);
            }

            return _firmasList;
        }

        /// <summary>
        /// Back navigation only closes this screen; no other state is changed.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        #endregion

        #region Variables

        private bool _esOperacionFirmada;
        private bool _esApertura;
        private string? _subtitulo;
        private string? _usuarioCreador;
        private string? _fechaOperacion;
        private string? _titular;
        private string? _nombre;
        private string? _pais;
        private string? _numCodigoBic;
        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel>? _listaFirmasCompletadas;
        /// <summary>
        /// Backing fields for the lazily built commands; each stays null until its command property
        /// is first read, and the same instance is returned afterwards.
        /// </summary>
        private IMvxAsyncCommand? _consultarBancaDigitalCommand;
        private IMvxAsyncCommand? _dejarPendienteCommand;
        private IMvxAsyncCommand? _firmarCommand;

        #endregion

        #region Properties

        /// <summary>
        /// Obtiene o establece la esOperacionFirmada.
        /// </summary>
        public bool EsOperacionFirmada
        {
            get => _esOperacionFirmada;
            // SetProperty stores the value and raises the change notification the bound view
            // relies on; MvvmCross skips the notification when the new value equals the stored
            // one.
            set => SetProperty(ref _esOperacionFirmada, value);
        }

        /// <summary>
        /// Obtiene o establece la esApertura.
        /// </summary>
        public bool EsApertura
        {
            get => _esApertura;
            set => SetProperty(ref _esApertura, value);
        }

        /// <summary>
        /// Obtiene o establece la subtitulo.
        /// </summary>
        public string? Subtitulo
        {
            get => _subtitulo;
            set => SetProperty(ref _subtitulo, value);
        }

        /// <summary>
        /// Obtiene o establece el usuarioCreador.
        /// </summary>
        public string? UsuarioCreador
        {
            get => _usuarioCreador;
            set => SetProperty(ref _usuarioCreador, value);
        }

        /// <summary>
        /// Obtiene o establece el fechaOperacion.
        /// </summary>
        public string? FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        /// <summary>
        /// Obtiene o establece el titular.
        /// </summary>
        public string? Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }

        /// <summary>
        /// Obtiene o establece el nombre.
        /// </summary>
        public string? Nombre
        {
            get => _nombre;
            set => SetProperty(ref _nombre, value);
        }

        /// <summary>
        /// Obtiene o establece el pais.
        /// </summary>
        public string? Pais
        {
            get => _pais;
            set => SetProperty(ref _pais, value);
        }

        /// <summary>
        /// Obtiene o establece el numCodigoBic.
        /// </summary>
        public string? NumCodigoBic
        {
            get => _numCodigoBic;
            set => SetProperty(ref _numCodigoBic, value);
        }

        /// <summary>
        /// Obtiene o establece el hayFirmasCompletadas.
        /// </summary>
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }

        /// <summary>
        /// Obtiene o establece el listaFirmasCompletadas.
        /// </summary>
        public List<DatosFirmasItemViewModel>? ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            // The whole list is replaced, so the view is notified through this setter; adding to
            // or removing from the existing List itself raises no notification.
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }

        /// <summary>
        /// Comando para navegar a Banca Digital en el navegador.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ??= new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), CanExecuteConsultarBancaDigitalCommand);

        /// <summary>
        /// Comando para dejar la operación pendiente de firma.
        /// </summary>
        public IMvxAsyncCommand DejarPendienteCommand => _dejarPendienteCommand ??= new MvxAsyncCommand(async () => await ExecuteDejarPendienteCommand(), CanExecuteDejarPendienteCommand);

        /// <summary>
        /// Comando para iniciar el proceso de firma.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand);

        #endregion

        #region Methods

        /// <summary>
        /// Ejecuta el comando para navegar a Banca Digital en el navegador.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                IConfiguracionManager configManager = MvvmCross.Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                // The web banking address is read from configuration under the key
                // "BancaWeb.Url.Base"; if that call throws, the catch reports it and the screen
                // stays open.
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.ObtenerRecursoResponse response = await configManager.ObtenerRecurso("BancaWeb.Url.Base");
                // TipoAccion.ExternalWeb opens the resolved address as a link; the screen is
                // closed only after Navigate returns.
                Navigate(string.Empty, TipoAccion.ExternalWeb, response.Recurso, string.Empty, false);

                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// Determina si se puede ejecutar el comando ConsultarBancaDigital.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            // Always true, so this command is never disabled.
            return true;
        }

        /// <summary>
        /// Ejecuta el comando para dejar la operación pendiente de firma.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                // Leaving the operation pending only closes this screen; no service call is made,
                // so this command does not change the operation's state.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                // navigateBack is passed as false here, unlike Initialize, which relies on the
                // handler's default.
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// Determina si se puede ejecutar el comando DejarPendiente.
        /// </summary>
        private bool CanExecuteDejarPendienteCommand()
        {
            // Always true, so leaving the operation pending is always offered.
            return true;
        }

        /// <summary>
        /// Ejecuta el comando para firmar.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // The signing screen takes a list of ids; here it always holds exactly one, the id
                // of this operation.
                MultiFirmaIndividualFirmaViewModelArgs viewModelArgs = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion }
                };

                // Unlike the other two commands, this one does not close the current screen when
                // the signing screen opens.
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(viewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// Like the other CanExecute methods it returns true, so signing is offered whether or not
        /// EsOperacionFirmada is set.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        #endregion
    }
}
