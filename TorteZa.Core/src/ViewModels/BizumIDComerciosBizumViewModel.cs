using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.BizumID;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Screen view model whose state is split into three groups: the loaded list with its paging
    /// and filter flags, the per-item selection, and the revoke pop-up. Commands are created lazily
    /// on first access and cached in the private fields below, so every getter call hands the view
    /// the same instance.
    /// </summary>
    public class BizumIDComerciosBizumViewModel : BaseReturnableWizardViewModel
    {
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        private bool _FiltrosVisibles;
        private IMvxAsyncCommand _MostrarFiltrosCommand;
        private bool _MostrarAñadidosSeleccionado;
        private bool _MostrarRevocadosSeleccionado;
        private bool _MostrarTodosSeleccionado;
        private IMvxAsyncCommand _SeleccionarMostrarAñadidosCommand;
        private IMvxAsyncCommand _SeleccionarMostrarRevocadosCommand;
        private IMvxAsyncCommand _SeleccionarMostrarTodosCommand;
        private ObservableCollection<ComercioConConexionItemViewModel> _Comercios;
        /// <summary>
        /// Number of the last page merged into Comercios. Each full load resets it to 1, and
        /// VerMasComerciosCommand advances it only when the next page actually returned items, so a
        /// failed or empty page is requested again on the next tap.
        /// </summary>
        private int pagina = 1;
        /// <summary>
        /// Backing field for VerMas, copied from the response's MasDatos flag; it gates
        /// VerMasComerciosCommand.
        /// </summary>
        private bool verMas;
        private IMvxAsyncCommand _VerMasComerciosCommand;
        private bool _NoData;
        private IMvxAsyncCommand<ComercioConConexionItemViewModel> _seleccionarComercioCommand;
        private IMvxAsyncCommand<ComercioConConexionItemViewModel> _NavegarDetalleComercioCommand;
        private IMvxAsyncCommand _eliminarConsentimientoCommand;
        /// <summary>
        /// Snapshot of the items that were selected when the pop-up opened; the revoke step works
        /// on this list, not on the live selection in Comercios.
        /// </summary>
        private List<ComercioConConexionItemViewModel> _ComerciosPopUp;
        private string _descripcionPopUp;
        private string _tituloPopUp;
        private string _NombresComerciosPopUp;
        private bool _PopUpVisible;
        private IMvxAsyncCommand _EliminarConsentimientoPopUpCommand;
        private IMvxAsyncCommand _CerrarPopUpCommand;
        private IMvxAsyncCommand _volverCommand;

        public BizumIDComerciosBizumViewModel()
            : base()
        {
        }

        /// <summary>
        /// Runs the first load with the "all" filter. Unlike the command handlers, this passes true
        /// as the second argument of HandleTalvotixError.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // LoadComercios only assigns Comercios when the response has items, so on this
                // first load an empty answer leaves the list null and NoData becomes true.
                await LoadComercios();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }


        }

        /// <summary>
        /// Initial load using the "all states" filter. It repeats the body of
        /// ExecuteSeleccionarMostrarTodosCommand without the busy flag and without clearing the
        /// list first, because Initialize already handles both and the list starts out null.
        /// </summary>
        private async Task LoadComercios()
        {
            // The manager is resolved from the MvvmCross container on each call instead of being
            // held in a field.
            var _bizumIdManager = Mvx.IoCProvider.Resolve<IBizumIdManager>();
            // The window covers one year back from the current moment, sorted by registration
            // date, page 1 of 15 items. Every load in this class uses the same shape and changes
            // only the state list and the page number.
            ObtenerDetalleConsentimientoBizumIDRequest request = new ObtenerDetalleConsentimientoBizumIDRequest
            {
                SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                MovilUsuario = App.Usuario.PerfilBizum.Movil,
                TipoOrdenacion = TipoOrdenacionBizumID.FECHA_ALTA,
                Pagina = 1,
                Elementos = 15,
                FechaFin = DateTime.Now,
                FechaInicio = DateTime.Now.AddYears(-1),
                EstadosConsentimiento = new List<EstadoConsentimientoBizumID>
                {
                    EstadoConsentimientoBizumID.Todos
                }
            };

            ObtenerDetalleConsentimientoBizumIDResponse response = await _bizumIdManager.ObtenerDetalleConsentimientoBizumId(request);

            // A non-empty error code ends the load after an alert. The server's RejectedMessage is
            // shown when present, otherwise a fixed Spanish text. The filter flag, pagina and
            // NoData are left as they were.
            if (!string.IsNullOrEmpty(response?.CodigoError))
            {
                await _navigationService.ShowAlertDialogAsync(
                    !string.IsNullOrEmpty(response?.RejectedMessage) ?
                        response.RejectedMessage :
                        "No se ha podido realizar la operación", "", "Ok");
                return;
            }

            // A null response, a null list or an empty list all skip the assignment, so Comercios
            // keeps whatever value it had before.
            if (response != null && response.ConsentimientosComercios != null && response.ConsentimientosComercios.Any())
            {
                VerMas = response.MasDatos;
                ObservableCollection<ComercioConConexionItemViewModel> comerciosMapped = MappingComercios(response.ConsentimientosComercios);

                // Each item gets this view model's shared commands, so a tap on an item row is
                // handled here and receives that item as its parameter.
                foreach (var item in comerciosMapped)
                {
                    item.SeleccionarComercioCommand = SeleccionarComercioCommand;
                    item.NavegarDetalleComercioCommand = NavegarDetalleComercioCommand;
                }

                Comercios = comerciosMapped;
            }

            // Setting this flag clears the other two filter flags through their setters, which
            // tells VerMasComerciosCommand which state to request for later pages.
            MostrarTodosSeleccionado = true;
            pagina = 1;

            // NoData drives the empty-state view and is derived from the final list, so it is true
            // both for an empty response and for a list that is still null.
            if (Comercios != null && Comercios.Any())
            {
                NoData = false;
            }
            else
            {
                NoData = true;
            }
        }

        /// <summary>
        /// Converts each returned consent into an item view model, building the date caption, the
        /// red-text flag and the list of shared data labels. A null or empty input yields an empty
        /// collection, never null.
        /// </summary>
        private ObservableCollection<ComercioConConexionItemViewModel> MappingComercios(List<ConsentimientoComercioBizumID> consentimientos)
        {
            ObservableCollection<ComercioConConexionItemViewModel> comercios = new ObservableCollection<ComercioConConexionItemViewModel>();

            if (consentimientos != null && consentimientos.Count > 0)
            {
                foreach (ConsentimientoComercioBizumID consentimiento in consentimientos)
                {
                    // Default caption is the state, the word "el" and the registration date as
                    // day, abbreviated month and year. Dots are stripped because some cultures,
                    // Spanish among them, end abbreviated month names with a dot.
                    string fecha = $"{consentimiento.Estado} el {consentimiento.FechaAlta.ToString("dd MMM yyyy").Replace(".", "")}";
                    // Cancelled and expired consents show the last modification date instead of
                    // the registration date, so the caption tells when the consent ended rather
                    // than when it began.
                    if (consentimiento.Estado == EstadoConsentimientoBizumID.Cancelado || consentimiento.Estado == EstadoConsentimientoBizumID.CADUCADO)
                    {
                        fecha = $"{consentimiento.Estado} el {consentimiento.FechaUltimaModificacion.ToString("dd MMM yyyy").Replace(".", "")}";
                    }
                    // These two states show only the state name, with no date. The same two states
                    // set TextoRojo below, and no state matches both this check and the one above.
                    if (consentimiento.Estado == EstadoConsentimientoBizumID.AUTO_REVOCADO_AUTENTURA_DESACTIVADA || consentimiento.Estado == EstadoConsentimientoBizumID.EXPIRADO_AUTENTURA_CADUCADA)
                    {
                        fecha = $"{consentimiento.Estado}";
                    }
                    // Inicial takes the first character of the merchant name, upper-cased, so the
                    // name must have at least one character.
                    ComercioConConexionItemViewModel comercio =
                        new ComercioConConexionItemViewModel
                        {
                            IdConsentimiento = consentimiento.IdConsentimiento,
                            Nombre = consentimiento.NombreComercio,
                            Inicial = consentimiento.NombreComercio.Substring(0, 1).ToUpper(),
                            FechaInicio = consentimiento.FechaAlta,
                            FechaInicioStr = fecha,
                            TextoRojo = consentimiento.Estado == EstadoConsentimientoBizumID.AUTO_REVOCADO_AUTENTURA_DESACTIVADA || consentimiento.Estado == EstadoConsentimientoBizumID.EXPIRADO_AUTENTURA_CADUCADA ? true : false,
                            Estado = consentimiento.Estado,
                            FechaUltimaConexion = consentimiento.FechaUltimaConexion
                        };

                    // The nine mandatory and nine optional data-type fields are translated in that
                    // fixed order, mandatory first, so the shared-data list keeps that order on
                    // screen.
                    List<string> operacionesParseadas = new List<string>
                    {
                        ParseConsentimiento(consentimiento.TipoDatoObligatorio1),
                        ParseConsentimiento(consentimiento.TipoDatoObligatorio2),
                        ParseConsentimiento(consentimiento.TipoDatoObligatorio3),
                        ParseConsentimiento(consentimiento.TipoDatoObligatorio4),
                        ParseConsentimiento(consentimiento.TipoDatoObligatorio5),
                        ParseConsentimiento(consentimiento.TipoDatoObligatorio6),
                        ParseConsentimiento(consentimiento.TipoDatoObligatorio7),
                        ParseConsentimiento(consentimiento.TipoDatoObligatorio8),
                        ParseConsentimiento(consentimiento.TipoDatoObligatorio9),
                        ParseConsentimiento(consentimiento.TipoDatoOpcional1),
                        ParseConsentimiento(consentimiento.TipoDatoOpcional2),
                        ParseConsentimiento(consentimiento.TipoDatoOpcional3),
                        ParseConsentimiento(consentimiento.TipoDatoOpcional4),
                        ParseConsentimiento(consentimiento.TipoDatoOpcional5),
                        ParseConsentimiento(consentimiento.TipoDatoOpcional6),
                        ParseConsentimiento(consentimiento.TipoDatoOpcional7),
                        ParseConsentimiento(consentimiento.TipoDatoOpcional8),
                        ParseConsentimiento(consentimiento.TipoDatoOpcional9)
                    };
                    // Null or empty entries are dropped, so unused slots vanish. A code repeated
                    // in two slots appears twice.
                    comercio.DatosCompartidos = operacionesParseadas.Where(i => !string.IsNullOrEmpty(i)).ToList();

                    comercios.Add(comercio);
                }
            }
            return comercios;
        }

        /// <summary>
        /// Translates a data-type code into its Spanish label. An unknown code is returned
        /// unchanged, and a null code matches no case and comes back as null, which
        /// MappingComercios then filters out.
        /// </summary>
        private string ParseConsentimiento(string consentimiento)
        {
            switch (consentimiento)
            {
                case "NAME":
                    return "Nombre";
                case "PHONE_NUM":
                    return "Móvil";
                case "ID_TYPE":
                    return "Tipo identificación";
                case "ID_NUM":
                    return "Número identificación";
                case "ALIAS":
                    return "Alias";
                case "ADDRESS":
                    return "Dirección";
                case "EMAIL":
                    return "Email";
                case "BIRTH_DATE":
                    return "Fecha de nacimiento";
                case "GENDER":
                    return "Género";
            }
            return consentimiento;
        }
        public bool FiltrosVisibles
        {
            get => _FiltrosVisibles;
            set
            {
                SetProperty(ref _FiltrosVisibles, value, "FiltrosVisibles");
            }
        }

        public IMvxAsyncCommand MostrarFiltrosCommand
        {
            get
            {
                _MostrarFiltrosCommand = _MostrarFiltrosCommand ?? new MvxAsyncCommand(ExecuteMostrarFiltrosCommand, CanExecuteMostrarFiltrosCommand);
                return _MostrarFiltrosCommand;
            }
        }

        private async Task ExecuteMostrarFiltrosCommand()
        {
            try
            {
                // Only toggles the filter panel; the actual filtering happens when one of the
                // Seleccionar commands runs.
                FiltrosVisibles = !FiltrosVisibles;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteMostrarFiltrosCommand()
        {
            return true;
        }

        /// <summary>
        /// The three filter flags behave like radio buttons. Setting one to true sets the other two
        /// to false, while setting one to false changes nothing else, so all three can be false at
        /// once.
        /// </summary>
        public bool MostrarAñadidosSeleccionado
        {
            get => _MostrarAñadidosSeleccionado;
            set
            {
                SetProperty(ref _MostrarAñadidosSeleccionado, value);
                if (value)
                {
                    // Chained assignment: MostrarTodosSeleccionado is set to false first, and its
                    // value then goes to MostrarRevocadosSeleccionado. Each cascaded setter
                    // receives false, so it skips its own cascade and the recursion stops after
                    // one level.
                    MostrarRevocadosSeleccionado = MostrarTodosSeleccionado = false;
                }
            }
        }

        public bool MostrarRevocadosSeleccionado
        {
            get => _MostrarRevocadosSeleccionado;
            set
            {
                SetProperty(ref _MostrarRevocadosSeleccionado, value);
                if (value)
                {
                    MostrarAñadidosSeleccionado = MostrarTodosSeleccionado = false;
                }
            }
        }

        public bool MostrarTodosSeleccionado
        {
            get => _MostrarTodosSeleccionado;
            set
            {
                SetProperty(ref _MostrarTodosSeleccionado, value);
                if (value)
                {
                    MostrarAñadidosSeleccionado = MostrarRevocadosSeleccionado = false;
                }
            }
        }

        public IMvxAsyncCommand SeleccionarMostrarAñadidosCommand
        {
            get
            {
                _SeleccionarMostrarAñadidosCommand = _SeleccionarMostrarAñadidosCommand ?? new MvxAsyncCommand(ExecuteSeleccionarMostrarAñadidosCommand, CanExecuteSeleccionarMostrarAñadidosCommand);
                return _SeleccionarMostrarAñadidosCommand;
            }
        }

        /// <summary>
        /// Reloads page one with only accepted consents. The structure mirrors LoadComercios, with
        /// a busy indicator and error handling wrapped around it.
        /// </summary>
        private async Task ExecuteSeleccionarMostrarAñadidosCommand()
        {
            try
            {
                IsBusy = true;
                // The list is cleared before the request so that an empty response ends with a
                // null list and NoData true, instead of showing the previous filter's items.
                // VerMas is reset so "see more" cannot fire against the old paging while the
                // request runs.
                Comercios = null;
                VerMas = false;

                IBizumIdManager _bizumIdManager = Mvx.IoCProvider.Resolve<IBizumIdManager>();
                ObtenerDetalleConsentimientoBizumIDRequest request = new ObtenerDetalleConsentimientoBizumIDRequest
                {
                    SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                    MovilUsuario = App.Usuario.PerfilBizum.Movil,
                    TipoOrdenacion = TipoOrdenacionBizumID.FECHA_ALTA,
                    Pagina = 1,
                    Elementos = 15,
                    FechaFin = DateTime.Now,
                    FechaInicio = DateTime.Now.AddYears(-1),
                    EstadosConsentimiento = new List<EstadoConsentimientoBizumID>
                    {
                        EstadoConsentimientoBizumID.Aceptado
                    }
                };

                ObtenerDetalleConsentimientoBizumIDResponse response = await _bizumIdManager.ObtenerDetalleConsentimientoBizumId(request);

                // On a server error the method returns after the alert without setting the filter
                // flag. The list stays null and NoData keeps its previous value.
                if (!string.IsNullOrEmpty(response?.CodigoError))
                {
                    await _navigationService.ShowAlertDialogAsync(
                        !string.IsNullOrEmpty(response?.RejectedMessage) ?
                            response.RejectedMessage :
                            "No se ha podido realizar la operación", "", "Ok");
                    return;
                }

                if (response != null && response.ConsentimientosComercios != null && response.ConsentimientosComercios.Any())
                {
                    VerMas = response.MasDatos;
                    ObservableCollection<ComercioConConexionItemViewModel> comerciosMapped = MappingComercios(response.ConsentimientosComercios);

                    foreach (var item in comerciosMapped)
                    {
                        item.SeleccionarComercioCommand = SeleccionarComercioCommand;
                        item.NavegarDetalleComercioCommand = NavegarDetalleComercioCommand;
                    }

                    Comercios = comerciosMapped;
                }

                // The flag is set after the load, so a later VerMasComerciosCommand asks for
                // Aceptado pages.
                MostrarAñadidosSeleccionado = true;
                pagina = 1;

                if (Comercios != null && Comercios.Any())
                {
                    NoData = false;
                }
                else
                {
                    NoData = true;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSeleccionarMostrarAñadidosCommand()
        {
            return true;
        }

        public IMvxAsyncCommand SeleccionarMostrarRevocadosCommand
        {
            get
            {
                _SeleccionarMostrarRevocadosCommand = _SeleccionarMostrarRevocadosCommand ?? new MvxAsyncCommand(ExecuteSeleccionarMostrarRevocadosCommand, CanExecuteSeleccionarMostrarRevocadosCommand);
                return _SeleccionarMostrarRevocadosCommand;
            }
        }

        /// <summary>
        /// Reloads page one with only cancelled consents; apart from the state it behaves exactly
        /// like ExecuteSeleccionarMostrarAñadidosCommand.
        /// </summary>
        private async Task ExecuteSeleccionarMostrarRevocadosCommand()
        {
            try
            {
                IsBusy = true;
                Comercios = null;
                VerMas = false;

                IBizumIdManager _bizumIdManager = Mvx.IoCProvider.Resolve<IBizumIdManager>();
                ObtenerDetalleConsentimientoBizumIDRequest request = new ObtenerDetalleConsentimientoBizumIDRequest
                {
                    SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                    MovilUsuario = App.Usuario.PerfilBizum.Movil,
                    TipoOrdenacion = TipoOrdenacionBizumID.FECHA_ALTA,
                    Pagina = 1,
                    Elementos = 15,
                    FechaFin = DateTime.Now,
                    FechaInicio = DateTime.Now.AddYears(-1),
                    EstadosConsentimiento = new List<EstadoConsentimientoBizumID>
                    {
                        EstadoConsentimientoBizumID.Cancelado
                    }
                };

                ObtenerDetalleConsentimientoBizumIDResponse response = await _bizumIdManager.ObtenerDetalleConsentimientoBizumId(request);

                if (!string.IsNullOrEmpty(response?.CodigoError))
                {
                    await _navigationService.ShowAlertDialogAsync(
                        !string.IsNullOrEmpty(response?.RejectedMessage) ?
                            response.RejectedMessage :
                            "No se ha podido realizar la operación", "", "Ok");
                    return;
                }

                if (response != null && response.ConsentimientosComercios != null && response.ConsentimientosComercios.Any())
                {
                    VerMas = response.MasDatos;
                    ObservableCollection<ComercioConConexionItemViewModel> comerciosMapped = MappingComercios(response.ConsentimientosComercios);

                    foreach (var item in comerciosMapped)
                    {
                        item.SeleccionarComercioCommand = SeleccionarComercioCommand;
                        item.NavegarDetalleComercioCommand = NavegarDetalleComercioCommand;
                    }

                    Comercios = comerciosMapped;
                }

                // Marks the revoked filter as active so VerMasComerciosCommand requests further
                // Cancelado pages.
                MostrarRevocadosSeleccionado = true;
                pagina = 1;

                if (Comercios != null && Comercios.Any())
                {
                    NoData = false;
                }
                else
                {
                    NoData = true;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSeleccionarMostrarRevocadosCommand()
        {
            return true;
        }

        public IMvxAsyncCommand SeleccionarMostrarTodosCommand
        {
            get
            {
                _SeleccionarMostrarTodosCommand = _SeleccionarMostrarTodosCommand ?? new MvxAsyncCommand(ExecuteSeleccionarMostrarTodosCommand, CanExecuteSeleccionarMostrarTodosCommand);
                return _SeleccionarMostrarTodosCommand;
            }
        }

        /// <summary>
        /// Reloads page one with all states. It differs from LoadComercios only by clearing the
        /// list first and by managing IsBusy itself.
        /// </summary>
        private async Task ExecuteSeleccionarMostrarTodosCommand()
        {
            try
            {
                IsBusy = true;
                Comercios = null;
                VerMas = false;

                IBizumIdManager _bizumIdManager = Mvx.IoCProvider.Resolve<IBizumIdManager>();
                ObtenerDetalleConsentimientoBizumIDRequest request = new ObtenerDetalleConsentimientoBizumIDRequest
                {
                    SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                    MovilUsuario = App.Usuario.PerfilBizum.Movil,
                    TipoOrdenacion = TipoOrdenacionBizumID.FECHA_ALTA,
                    Pagina = 1,
                    Elementos = 15,
                    FechaFin = DateTime.Now,
                    FechaInicio = DateTime.Now.AddYears(-1),
                    EstadosConsentimiento = new List<EstadoConsentimientoBizumID>
                    {
                        EstadoConsentimientoBizumID.Todos
                    }
                };

                ObtenerDetalleConsentimientoBizumIDResponse response = await _bizumIdManager.ObtenerDetalleConsentimientoBizumId(request);

                if (!string.IsNullOrEmpty(response?.CodigoError))
                {
                    await _navigationService.ShowAlertDialogAsync(
                        !string.IsNullOrEmpty(response?.RejectedMessage) ?
                            response.RejectedMessage :
                            "No se ha podido realizar la operación", "", "Ok");
                    return;
                }

                if (response != null && response.ConsentimientosComercios != null && response.ConsentimientosComercios.Any())
                {
                    VerMas = response.MasDatos;
                    ObservableCollection<ComercioConConexionItemViewModel> comerciosMapped = MappingComercios(response.ConsentimientosComercios);

                    foreach (var item in comerciosMapped)
                    {
                        item.SeleccionarComercioCommand = SeleccionarComercioCommand;
                        item.NavegarDetalleComercioCommand = NavegarDetalleComercioCommand;
                    }

                    Comercios = comerciosMapped;
                }

                MostrarTodosSeleccionado = true;
                pagina = 1;

                if (Comercios != null && Comercios.Any())
                {
                    NoData = false;
                }
                else
                {
                    NoData = true;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSeleccionarMostrarTodosCommand()
        {
            return true;
        }

        /// <summary>
        /// Replacing the collection re-evaluates EliminarConsentimientoCommand, whose availability
        /// depends on whether any item in the current collection is selected.
        /// </summary>
        public ObservableCollection<ComercioConConexionItemViewModel> Comercios
        {
            get => _Comercios;
            set
            {
                SetProperty(ref _Comercios, value);
                // Items appended in place by Addconsentimientos do not pass through this setter.
                // They arrive unselected, so they do not change whether the delete command can
                // run.
                EliminarConsentimientoCommand.RaiseCanExecuteChanged();
            }
        }

        public bool VerMas
        {
            get => verMas;
            set
            {
                SetProperty(ref verMas, value);
                // Keeps the "see more" button's enabled state in step with the server's MasDatos
                // flag.
                VerMasComerciosCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand VerMasComerciosCommand
        {
            get
            {
                _VerMasComerciosCommand = _VerMasComerciosCommand ?? new MvxAsyncCommand(ExecuteVerMasComerciosCommand, CanExecuteVerMasComerciosCommand);
                return _VerMasComerciosCommand;
            }
        }

        /// <summary>
        /// Fetches the page after pagina for the active filter and appends it to Comercios.
        /// </summary>
        private async Task ExecuteVerMasComerciosCommand()
        {
            try
            {
                IsBusy = true;

                List<EstadoConsentimientoBizumID> estados = new List<EstadoConsentimientoBizumID>();
                if (MostrarRevocadosSeleccionado)
                {
                    estados.Add(EstadoConsentimientoBizumID.Cancelado);
                }
                else if (MostrarAñadidosSeleccionado)
                {
                    estados.Add(EstadoConsentimientoBizumID.Aceptado);
                }
                else
                {
                    estados.Add(EstadoConsentimientoBizumID.Todos);
                }


                IBizumIdManager _bizumIdManager = Mvx.IoCProvider.Resolve<IBizumIdManager>();
                // Requests pagina + 1 without changing pagina yet. For example, after a full load
                // pagina is 1, so this asks for page 2, and pagina becomes 2 only if that page has
                // items.
                ObtenerDetalleConsentimientoBizumIDRequest request = new ObtenerDetalleConsentimientoBizumIDRequest
                {
                    SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                    MovilUsuario = App.Usuario.PerfilBizum.Movil,
                    TipoOrdenacion = TipoOrdenacionBizumID.FECHA_ALTA,
                    Pagina = pagina + 1,
                    Elementos = 15,
                    FechaFin = DateTime.Now,
                    FechaInicio = DateTime.Now.AddYears(-1),
                    EstadosConsentimiento = estados
                };

                ObtenerDetalleConsentimientoBizumIDResponse response = await _bizumIdManager.ObtenerDetalleConsentimientoBizumId(request);

                if (!string.IsNullOrEmpty(response?.CodigoError))
                {
                    await _navigationService.ShowAlertDialogAsync(
                        !string.IsNullOrEmpty(response?.RejectedMessage) ?
                            response.RejectedMessage :
                            "No se ha podido realizar la operación", "", "Ok");
                    return;
                }

                // An empty next page leaves pagina and VerMas unchanged, so the button stays
                // enabled if it was enabled before.
                if (response != null && response.ConsentimientosComercios != null && response.ConsentimientosComercios.Any())
                {
                    pagina++;
                    VerMas = response.MasDatos;
                    ObservableCollection<ComercioConConexionItemViewModel> comerciosNew = MappingComercios(response.ConsentimientosComercios);
                    foreach (var item in comerciosNew)
                    {
                        item.SeleccionarComercioCommand = SeleccionarComercioCommand;
                        item.NavegarDetalleComercioCommand = NavegarDetalleComercioCommand;
                    }

                    // Appending relies on Comercios being non-null. VerMas only becomes true
                    // inside a load that has just assigned a non-empty list.
                    Addconsentimientos(comerciosNew);

                    // Adding to the ObservableCollection already raises collection-change events.
                    // This call also notifies bindings that watch the Comercios property itself.
                    await RaisePropertyChanged("Comercios");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Enabled exactly when the last response reported more data.
        /// </summary>
        private bool CanExecuteVerMasComerciosCommand()
        {
            return VerMas;
        }

        /// <summary>
        /// Adds the new page's items one by one to the existing collection instead of replacing it,
        /// so items already shown keep their selection state.
        /// </summary>
        private void Addconsentimientos(ObservableCollection<ComercioConConexionItemViewModel> consentimientos)
        {
            if (consentimientos != null && consentimientos.Any())
            {
                foreach (var item in consentimientos)
                {
                    Comercios.Add(item);
                }
            }
        }

        /// <summary>
        /// True when the current list is null or empty after a load; VerMasComerciosCommand never
        /// changes it.
        /// </summary>
        public bool NoData
        {
            get => _NoData;
            set
            {
                SetProperty(ref _NoData, value);
            }
        }




        /// <summary>
        /// The item is passed as the command parameter. The can-execute lambda ignores it, so every
        /// item can always be toggled.
        /// </summary>
        public IMvxAsyncCommand<ComercioConConexionItemViewModel> SeleccionarComercioCommand
        {
            get
            {
                _seleccionarComercioCommand = _seleccionarComercioCommand ?? new MvxAsyncCommand<ComercioConConexionItemViewModel>(ExecuteSeleccionarComercioCommand, comercio => CanExecuteSeleccionarComercioCommand());
                return _seleccionarComercioCommand;
            }
        }

        private async Task ExecuteSeleccionarComercioCommand(ComercioConConexionItemViewModel comercio)
        {
            try
            {
                // Flips the item's own selection flag, which the delete command reads across the
                // whole list.
                comercio.Seleccionado = !comercio.Seleccionado;
                // The collection setter does not see changes to an item's flag, so the delete
                // command's availability has to be re-evaluated here after each toggle.
                EliminarConsentimientoCommand.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteSeleccionarComercioCommand()
        {
            return true;
        }

        public IMvxAsyncCommand<ComercioConConexionItemViewModel> NavegarDetalleComercioCommand
        {
            get
            {
                _NavegarDetalleComercioCommand = _NavegarDetalleComercioCommand ?? new MvxAsyncCommand<ComercioConConexionItemViewModel>(ExecuteNavegarDetalleComercioCommand, comercio => CanExecuteNavegarDetalleComercioCommand());
                return _NavegarDetalleComercioCommand;
            }
        }

        private async Task ExecuteNavegarDetalleComercioCommand(ComercioConConexionItemViewModel comercio)
        {
            try
            {
                // Hands the tapped item itself to the detail screen as its navigation argument.
                var vmArgs = new BizumIDDetalleComercioBizumViewModelArgs
                {
                    Comercio = comercio
                };
                await _navigationService.Navigate<BizumIDDetalleComercioBizumViewModel, BizumIDDetalleComercioBizumViewModelArgs>(vmArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteNavegarDetalleComercioCommand()
        {
            return true;
        }



        /// <summary>
        /// First step of revocation: it only prepares and shows the confirmation pop-up. Nothing is
        /// sent to the server until EliminarConsentimientoPopUpCommand runs.
        /// </summary>
        public IMvxAsyncCommand EliminarConsentimientoCommand
        {
            get
            {
                _eliminarConsentimientoCommand = _eliminarConsentimientoCommand ?? new MvxAsyncCommand(ExecuteEliminarConsentimientoCommand, () => CanExecuteEliminarConsentimientoCommand());
                return _eliminarConsentimientoCommand;
            }
        }

        private async Task ExecuteEliminarConsentimientoCommand()
        {
            try
            {
                // Takes a snapshot of the selected items, so later selection changes do not alter
                // what the pop-up will revoke.
                ComerciosPopUp = Comercios.Where(c => c.Seleccionado).ToList();

                var nombresComerciosPopUp = ComerciosPopUp.Select(c => c.Nombre);

                // Merchant names joined with ", ", for example "A, B" when two items are selected.
                NombresComerciosPopUp = string.Join(", ", nombresComerciosPopUp);
                // Title and description use the plural text when more than one merchant is
                // selected and the singular text for exactly one.
                DescripcionPopUp = nombresComerciosPopUp.Count() > 1 ? string.Format(GetLocalizedText("DescripcionPopUpMultiple")) : string.Format(GetLocalizedText("DescripcionPopUp"));
                TituloPopUp = nombresComerciosPopUp.Count() > 1 ? string.Format(GetLocalizedText("TituloPopUpMultiple")) : string.Format(GetLocalizedText("TituloPopUp"));

                PopUpVisible = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        /// <summary>
        /// Enabled only while a list is loaded and at least one of its items is selected.
        /// </summary>
        private bool CanExecuteEliminarConsentimientoCommand()
        {
            if (Comercios != null)
            {
                return Comercios.Any(c => c.Seleccionado);
            }
            else return false;
        }
        public List<ComercioConConexionItemViewModel> ComerciosPopUp
        {
            get => _ComerciosPopUp;
            set
            {
                SetProperty(ref _ComerciosPopUp, value);
                // The pop-up's revoke command also needs a non-empty snapshot, so changing the
                // snapshot re-evaluates it.
                EliminarConsentimientoPopUpCommand.RaiseCanExecuteChanged();
            }
        }

        public string DescripcionPopUp
        {
            get => _descripcionPopUp;
            set
            {
                SetProperty(ref _descripcionPopUp, value);
            }
        }

        public string TituloPopUp
        {
            get => _tituloPopUp;
            set
            {
                SetProperty(ref _tituloPopUp, value);
            }
        }

        public string NombresComerciosPopUp
        {
            get => _NombresComerciosPopUp;
            set
            {
                SetProperty(ref _NombresComerciosPopUp, value);
            }
        }

        public bool PopUpVisible
        {
            get => _PopUpVisible;
            set
            {
                SetProperty(ref _PopUpVisible, value);
                // Both pop-up commands can run only while the pop-up is visible, so a visibility
                // change re-evaluates both of them.
                EliminarConsentimientoPopUpCommand.RaiseCanExecuteChanged();
                CerrarPopUpCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand EliminarConsentimientoPopUpCommand
        {
            get
            {
                _EliminarConsentimientoPopUpCommand = _EliminarConsentimientoPopUpCommand ?? new MvxAsyncCommand(ExecuteEliminarConsentimientoPopUpCommand, () => CanExecuteEliminarConsentimientoPopUpCommand());
                return _EliminarConsentimientoPopUpCommand;
            }
        }

        /// <summary>
        /// Second step of revocation: sends one revoke request per merchant in the snapshot, one
        /// after another, then chooses the result screen from how many succeeded.
        /// </summary>
        private async Task ExecuteEliminarConsentimientoPopUpCommand()
        {
            try
            {
                IsBusy = true;
                IBizumIdManager _bizumIdManager = Mvx.IoCProvider.Resolve<IBizumIdManager>();

                List<ComercioConConexionItemViewModel> comerciosRevocados = new List<ComercioConConexionItemViewModel>();

                // Loops over the snapshot taken when the pop-up opened, not over the current
                // selection.
                foreach (var comercio in ComerciosPopUp)
                {
                    // Each merchant has its own try block. An exception for one merchant leaves it
                    // out of the revoked list, and the loop goes on with the rest.
                    try
                    {
                        RevocarConsentimientoBizumIDRequest requestNoConsumidores = new RevocarConsentimientoBizumIDRequest
                        {
                            MovilUsuario = App.Usuario.PerfilBizum.Movil,
                            IdConsentimiento = comercio.IdConsentimiento,
                            SessionId = App.Usuario.PerfilBizum.CecaSesionId
                        };

                        RevocarConsentimientoBizumIDResponse responseNoConsumidores = await _bizumIdManager.RevocarConsentimientoBizumID(requestNoConsumidores);
                        
                        // A response is counted as revoked only when its Rejected flag is false.
                        if(!responseNoConsumidores.Rejected)
                            comerciosRevocados.Add(comercio);
                    }
                    catch (Exception)
                    {
                    }

                }

                // Any success leads to the confirmation screen, and that screen lists only the
                // merchants actually revoked. For example, with three selected and two revoked it
                // receives Multiple true and the two names joined with ", ".
                if (comerciosRevocados.Any())
                {
                    var vmArgss = new BizumIDEliminarComercioBizumConfirmacionViewModelArgs
                    {
                        Multiple = comerciosRevocados.Count > 1 ? true : false,
                        ComerciosRevocadosParcial = comerciosRevocados.Count > 1 ? string.Join(", ", comerciosRevocados.Select(c => c.Nombre)) : comerciosRevocados.First().Nombre
                    };
                    await _navigationService.Navigate<BizumIDEliminarComercioBizumConfirmacionViewModel, BizumIDEliminarComercioBizumConfirmacionViewModelArgs>(vmArgss);
                }
                else
                {
                    // The error screen is reached only when none of the merchants was revoked, and
                    // it names every merchant in the snapshot. FirstOrDefault handles the
                    // single-name case.
                    var vmArgsError = new BizumIDEliminarComercioBizumErrorViewModelArgs
                    {
                        Multiple = ComerciosPopUp.Count > 1 ? true : false,
                        ComerciosRevocadosParcial = ComerciosPopUp.Count > 1 ? string.Join(", ", ComerciosPopUp.Select(c => c.Nombre)) : ComerciosPopUp.FirstOrDefault()?.Nombre
                    };
                    await _navigationService.Navigate<BizumIDEliminarComercioBizumErrorViewModel, BizumIDEliminarComercioBizumErrorViewModelArgs>(vmArgsError);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Requires the pop-up to be visible and its snapshot to be non-empty; the setters of both
        /// properties re-evaluate this.
        /// </summary>
        private bool CanExecuteEliminarConsentimientoPopUpCommand()
        {
            return PopUpVisible && ComerciosPopUp != null && ComerciosPopUp.Any();
        }

        public IMvxAsyncCommand CerrarPopUpCommand
        {
            get
            {
                _CerrarPopUpCommand = _CerrarPopUpCommand ?? new MvxAsyncCommand(ExecuteCerrarPopUpCommand, CanExecuteCerrarPopUpCommand);
                return _CerrarPopUpCommand;
            }
        }

        /// <summary>
        /// Dismisses the pop-up without revoking anything. It clears the snapshot and the joined
        /// names, while the items' selection in Comercios stays as it was.
        /// </summary>
        private async Task ExecuteCerrarPopUpCommand()
        {
            try
            {
                ComerciosPopUp = null;
                NombresComerciosPopUp = string.Empty;
                PopUpVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteCerrarPopUpCommand()
        {
            return PopUpVisible;
        }


        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                _volverCommand = _volverCommand ?? new MvxAsyncCommand(ExecuteVolverCommand, CanExecuteVolverCommand);
                return _volverCommand;
            }
        }

        private async Task ExecuteVolverCommand()
        {
            try
            {
                // Closes this view model through the navigation service. The cancel and back hooks
                // below also end up here.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteVolverCommand()
        {
            return true;
        }
        #region OnCancelRequested y OnBackNavigation
        /// <summary>
        /// Cancel requests go through VolverCommand, so this screen closes the same way whatever
        /// the trigger, and true is returned once the command has finished.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverCommand.ExecuteAsync();

            return true;
        }

        /// <summary>
        /// Back navigation runs the same close path as the cancel request and the back button.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverCommand.ExecuteAsync();
            return;
        }
        #endregion
    }
}
