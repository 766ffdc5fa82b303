/*
 * Shows the detail of one commerce linked through Bizum ID and lets the user revoke its consent.
 * Initialize copies fields from the Comercio argument into bindable labels, then loads the first
 * page of the last year's connections, newest first, into IniciosSesion.
 * VerMasIniciosSesionCommand appends later pages to that same collection, using the pagina counter
 * and the VerMas flag the loads set. Revoking takes two steps: EliminarConsentimientoCommand only
 * opens a popup, and EliminarConsentimientoPopUpCommand calls the manager and navigates to the
 * error or confirmation screen depending on the result. The visibility flags are toggled by their
 * commands, and the setters of VerMas and EliminarConsentimientoVisible refresh the CanExecute
 * state of the command each one gates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;
using System.Collections.ObjectModel;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// DetalleComercioBizumViewModelArgs
    /// </summary>
    public class BizumIDDetalleComercioBizumViewModelArgs
    {
        /// <summary>
        /// Source of every label on the screen. Initialize and the requests read it
        /// null-conditionally, so null args or a null Comercio leave the labels null instead of
        /// throwing.
        /// </summary>
        public ComercioConConexionItemViewModel Comercio { get; set; }
    }

    /// <summary>
    /// Clase para gestionar la lógica de la pantalla de Detalle comercio Bizum
    /// </summary>
    public class BizumIDDetalleComercioBizumViewModel : BaseReturnableWizardViewModel<BizumIDDetalleComercioBizumViewModelArgs>
    {

        /// <summary>
        /// Obtiene un valor que indica si el servicio actual es un checkpoint no retornable
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        /// <summary>
        /// Gets a value indicating whether this ViewModel uses X cancel button.
        /// </summary>
        public override bool UsarAspaParaCancelar
        {
            get { return true; }
        }

		#region Methods

		/// <summary>
		/// Inicializa la pantalla
		/// 
		/// </summary>
		public override async Task Initialize()
		{
            // Runs before the try, so an exception from the base initialization reaches the caller
            // instead of HandleTalvotixError, and IsBusy is not yet raised.
            await base.Initialize();

            try
            {
                // Stays true for the whole initialization, including the awaited history load, and
                // the finally block resets it even when a step fails.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                Inicial = InputParameter?.Comercio?.Inicial;

                Nombre = InputParameter?.Comercio?.Nombre;

                // The date is formatted only when present, so UltimaConexion stays null otherwise.
                // Replace strips any dots the current culture puts in month abbreviations, so
                // "ene." becomes "ene".
                if (InputParameter?.Comercio?.FechaUltimaConexion != null)
                    UltimaConexion = InputParameter?.Comercio?.FechaUltimaConexion.Value.ToString("dd MMM yyyy - HH:mm:ss").Replace(".", "");

                // Same pattern as UltimaConexion: Registro is left null when the comercio has no
                // FechaInicio.
                if (InputParameter?.Comercio?.FechaInicio != null)
                    Registro = InputParameter?.Comercio?.FechaInicio.Value.ToString("dd MMM yyyy - HH:mm:ss").Replace(".", "");

                // Estado takes the comercio's preformatted FechaInicioStr text, while EstadoStr
                // below takes the text form of its Estado value.
                Estado = InputParameter?.Comercio?.FechaInicioStr;

                EstadoStr = InputParameter?.Comercio?.Estado.ToString();

                // The commerce name is placed into the localized "DatosCompartidos" template. A
                // null name is formatted as empty text.
                TituloDatos = string.Format(GetLocalizedText("DatosCompartidos"), InputParameter?.Comercio?.Nombre);

                DatosCompartidos = InputParameter?.Comercio?.DatosCompartidos;

                // Only a null list counts as no data; an empty list leaves NoDataDatosCompartidos
                // false.
                NoDataDatosCompartidos = DatosCompartidos == null;

                // The revoke option is offered only for a consent whose Estado is Activo. Going
                // through the setter also updates EliminarConsentimientoCommand's CanExecute.
                EliminarConsentimientoVisible = InputParameter?.Comercio?.Estado == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID.EstadoConsentimientoBizumID.Activo;

                // Runs inside the try so a failed history load is routed to HandleTalvotixError;
                // IsBusy stays true until it finishes.
                await LoadHistoricoConexiones();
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

        /// <summary>
        /// Obtiene el histórico de conexiones
        /// </summary>
        private async Task LoadHistoricoConexiones()
        {
            // Resolved from the MvvmCross IoC container on each call rather than kept in a field;
            // ExecuteVerMasIniciosSesionCommand and the revoke command do the same.
            var BizumManager = Mvx.IoCProvider.Resolve<TorteZa.Core.JaltatixManagers.BizumID.IBizumIdManager>();

            // Asks for page 1, with 50 items per page, sorted descending, over a window from one
            // year ago to now, filtered by this consent. The session id and phone come from
            // App.Usuario.PerfilBizum.
            var obtenerHistoricoRequest = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID.ObtenerDetalleConexionesBizumIDRequest
            {
                SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                MovilUsuario = App.Usuario.PerfilBizum.Movil,
                TipoOrdenacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID.TipoOrdenacionBizumID.Descendente,
                Pagina = 1,
                Elementos = 50,
                FechaFin = DateTime.Now,
                FechaInicio = DateTime.Now.AddYears(-1),
                IdConsentimiento = InputParameter?.Comercio?.IdConsentimiento
            };

            var obtenerDetalleConexionesResponse = await BizumManager.ObtenerDetalleConexionesBizumId(obtenerHistoricoRequest);

            // A non-empty CodigoError means failure. The alert shows RejectedMessage, or a fixed
            // fallback text when that is empty. Returning here skips the updates of IniciosSesion,
            // VerMas and NoDataDetalleConexiones below.
            if (!string.IsNullOrEmpty(obtenerDetalleConexionesResponse.CodigoError))
            {
                await _navigationService.ShowAlertDialogAsync(!string.IsNullOrEmpty(obtenerDetalleConexionesResponse.RejectedMessage) ? obtenerDetalleConexionesResponse.RejectedMessage : "No se ha podido realizar la operación");

                return;
            }

            // Only a non-empty list replaces VerMas and IniciosSesion. Otherwise both keep their
            // current values, which on first load are false and null.
            if (obtenerDetalleConexionesResponse != null && obtenerDetalleConexionesResponse.Conexiones != null && obtenerDetalleConexionesResponse.Conexiones.Any())
            {
                // MasDatos tells whether the server has further pages. Through the VerMas setter
                // it enables or disables VerMasIniciosSesionCommand.
                VerMas = obtenerDetalleConexionesResponse.MasDatos;

                var accesos = new ObservableCollection<InicioSesionConexionHistorial>();

                foreach (var conexion in obtenerDetalleConexionesResponse.Conexiones)
                {
                    // Only connections with state OK become rows, so a page of 50 can produce
                    // fewer rows, or none.
                    if (conexion.EstadoConexion == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID.EstadoConexionType.OK)
                    {
                        // Date and time are split into two display strings; the time gets an " h"
                        // suffix, for example "09:05 h".
                        var acceso = new InicioSesionConexionHistorial
                        {
                            FechaConexion = conexion.FechaConexionHistorial.Value.ToString("dd MMM yyyy").Replace(".", ""),
                            HoraConexion = conexion.FechaConexionHistorial.Value.ToString("HH:mm") + " h"
                        };

                        accesos.Add(acceso);
                    }
                }

                // The whole collection is replaced, and SetProperty notifies the bound list. Later
                // pages are added to this instance by Addconexiones.
                IniciosSesion = accesos;
            }

            // The no-data flag becomes true both when nothing was loaded and when every returned
            // connection was filtered out as not OK.
            if (IniciosSesion != null && IniciosSesion.Count > 0)
            {
                NoDataDetalleConexiones = false;
            }
            else
            {
                NoDataDetalleConexiones = true;
            }
        }

        #endregion  METHODS

        #region PROPERTIES
        /// <summary>
        /// Inicial label
        /// </summary>
        private string _Inicial;
        /// <summary>
        /// Like every bindable property in this class, the setter goes through SetProperty, which
        /// notifies bindings only when the value actually changes.
        /// </summary>
        public string Inicial
        {
            get { return _Inicial; }
            set { SetProperty(ref _Inicial, value); }
        }

        /// <summary>
        /// Nombre label
        /// </summary>
        private string _Nombre;
        public string Nombre
        {
            get { return _Nombre; }
            set { SetProperty(ref _Nombre, value); }
        }

        /// <summary>
        /// UltimaConexion label
        /// </summary>
        private string _UltimaConexion;
        public string UltimaConexion
        {
            get { return _UltimaConexion; }
            set { SetProperty(ref _UltimaConexion, value); }
        }
        /// <summary>
        /// Registro label
        /// </summary>
        private string _registro;
        public string Registro
        {
            get { return _registro; }
            set { SetProperty(ref _registro, value); }
        }

        /// <summary>
        /// Estado label
        /// </summary>
        private string _Estado;
        public string Estado
        {
            get { return _Estado; }
            set { SetProperty(ref _Estado, value); }
        }
        /// <summary>
        /// EstadoStr label
        /// </summary>
        private string _EstadoStr;
        public string EstadoStr
        {
            get { return _EstadoStr; }
            set { SetProperty(ref _EstadoStr, value); }
        }

        /// <summary>
        /// TituloDatos label
        /// </summary>
        private string _TituloDatos;
        public string TituloDatos
        {
            get { return _TituloDatos; }
            set { SetProperty(ref _TituloDatos, value); }
        }

        /// <summary>
        /// DatosCompartidos frame
        /// </summary>
        private List<string> _DatosCompartidos;
        /// <summary>
        /// Holds the list taken from the comercio. A null value is mirrored by
        /// NoDataDatosCompartidos.
        /// </summary>
        public List<string> DatosCompartidos
        {
            get { return _DatosCompartidos; }
            set { SetProperty(ref _DatosCompartidos, value); }
        }

        /// <summary>
        /// NoDataDatosCompartidos frame
        /// </summary>
        private bool _noDataDatosCompartidos;
        public bool NoDataDatosCompartidos
        {
            get { return _noDataDatosCompartidos; }
            set { SetProperty(ref _noDataDatosCompartidos, value); }
        }

        /// <summary>
        /// DatosCompartidosVisible frame
        /// </summary>
        private bool _datosCompartidosVisible;
        /// <summary>
        /// Starts false and is flipped only by MostrarDatosCompartidosCommand.
        /// </summary>
        public bool DatosCompartidosVisible
        {
            get { return _datosCompartidosVisible; }
            set { SetProperty(ref _datosCompartidosVisible, value); }
        }

        /// <summary>
        /// Comando para cambiar la visibilidad del frame de DatosCompartidos
        /// </summary>
        private IMvxAsyncCommand _mostrarDatosCompartidosCommand;
        public IMvxAsyncCommand MostrarDatosCompartidosCommand
        {
            get
            {
                // Created lazily on first access and then reused. Passing false for concurrent
                // execution means a second tap is not run while the first is still executing.
                return _mostrarDatosCompartidosCommand ??
                    (_mostrarDatosCompartidosCommand = new MvxAsyncCommand(async () => await ExecuteMostrarDatosCompartidosCommand(),
                    () => CanExecuteMostrarDatosCompartidosCommand(), false));
            }
        }

        /// <summary>
        /// Command para cambiar la visibilidad del frame
        /// </summary>
        private async Task ExecuteMostrarDatosCompartidosCommand()
        {
            try
            {
                // Each execution inverts the flag, so two taps return the frame to its previous
                // visibility.
                DatosCompartidosVisible = !DatosCompartidosVisible;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Comando para comprobar si se puede mostrar o no la vista
        /// </summary>
        private bool CanExecuteMostrarDatosCompartidosCommand()
        {
            // Always enabled; the command has no precondition.
            return true;
        }

        /// <summary>
        /// HistoricoConexionesVisible frame
        /// </summary>
        private bool _historicoConexionesVisible;
        /// <summary>
        /// Starts false and is flipped only by MostrarHistoricoConexionesCommand.
        /// </summary>
        public bool HistoricoConexionesVisible
        {
            get { return _historicoConexionesVisible; }
            set { SetProperty(ref _historicoConexionesVisible, value); }
        }

        /// <summary>
        /// Comando para cambiar la visibilidad del frame de HistoricoConexiones
        /// </summary>
        private IMvxAsyncCommand _mostrarHistoricoConexionesCommand;
        public IMvxAsyncCommand MostrarHistoricoConexionesCommand
        {
            get
            {
                return _mostrarHistoricoConexionesCommand ??
                    (_mostrarHistoricoConexionesCommand = new MvxAsyncCommand(async () => await ExecuteMostrarHistoricoConexionesCommand(),
                    () => CanExecuteMostrarHistoricoConexionesCommand(), false));
            }
        }

        /// <summary>
        /// Command para cambiar la visibilidad del frame
        /// </summary>
        private async Task ExecuteMostrarHistoricoConexionesCommand()
        {
            try
            {
                // Toggles the history frame the same way the shared-data frame is toggled.
                HistoricoConexionesVisible = !HistoricoConexionesVisible;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Comando para comprobar si se puede mostrar o no la vista
        /// </summary>
        private bool CanExecuteMostrarHistoricoConexionesCommand()
        {
            return true;
        }

        /// <summary>
        /// IniciosSesion collectionview
        /// </summary>
        private ObservableCollection<InicioSesionConexionHistorial> _IniciosSesion;
        /// <summary>
        /// Null until the first load returns rows; after that, further pages are appended to the
        /// same instance.
        /// </summary>
        public ObservableCollection<InicioSesionConexionHistorial> IniciosSesion
        {
            get { return _IniciosSesion; }
            set { SetProperty(ref _IniciosSesion, value); }
        }

        /// <summary>
        /// VerMas
        /// </summary>
        private bool verMas;
        public bool VerMas
        {
            get { return verMas; }
            set
            {
                // The notification is raised first, then CanExecuteChanged. Reading
                // VerMasIniciosSesionCommand here creates the command if it does not exist yet, so
                // the button's enabled state follows VerMas.
                SetProperty(ref verMas, value);
                VerMasIniciosSesionCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
		/// Comando para ver mas historico de inicios de sesion
		/// </summary>
        private IMvxAsyncCommand _VerMasIniciosSesionCommand;
        /// <summary>
        /// Number of the last page loaded. It starts at 1 to match the initial request and advances
        /// only after a non-empty page. For example, after the first load it is 1, "more" requests
        /// page 2, and a non-empty reply sets it to 2, so the next request is for page 3.
        /// </summary>
        int pagina = 1;
        public IMvxAsyncCommand VerMasIniciosSesionCommand
        {
            get
            {
                return _VerMasIniciosSesionCommand ??
                    (_VerMasIniciosSesionCommand = new MvxAsyncCommand(async () => await ExecuteVerMasIniciosSesionCommand(),
                    () => CanExecuteVerMasIniciosSesionCommand(), false));
            }
        }

      

		/// <summary>
		/// Comando para ver más iniciso de sesión
		/// </summary>
        private async Task ExecuteVerMasIniciosSesionCommand()
        {
            try
            {
                IsBusy = true;

                var BizumManager = Mvx.IoCProvider.Resolve<TorteZa.Core.JaltatixManagers.BizumID.IBizumIdManager>();

                // Same filters as the initial request, except Pagina = pagina + 1. The one-year
                // window is recomputed from the current time on each call.
                var obtenerHistoricoRequest = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID.ObtenerDetalleConexionesBizumIDRequest
                {
                    SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                    MovilUsuario = App.Usuario.PerfilBizum.Movil,
                    TipoOrdenacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID.TipoOrdenacionBizumID.Descendente,
                    Pagina = pagina + 1,
                    Elementos = 50,
                    FechaFin = DateTime.Now,
                    FechaInicio = DateTime.Now.AddYears(-1),
                    IdConsentimiento = InputParameter?.Comercio?.IdConsentimiento
                };

                var obtenerDetalleConexionesResponse = await BizumManager.ObtenerDetalleConexionesBizumId(obtenerHistoricoRequest);

                // On an error the alert is shown and pagina is left unchanged, so the next tap
                // requests the same page again.
                if (!string.IsNullOrEmpty(obtenerDetalleConexionesResponse.CodigoError))
                {
                    await _navigationService.ShowAlertDialogAsync(!string.IsNullOrEmpty(obtenerDetalleConexionesResponse.RejectedMessage) ? obtenerDetalleConexionesResponse.RejectedMessage : "No se ha podido realizar la operación");

                    return;
                }

                if (obtenerDetalleConexionesResponse != null && obtenerDetalleConexionesResponse.Conexiones != null && obtenerDetalleConexionesResponse.Conexiones.Any())
                {
                    // A reply with no connections leaves both pagina and VerMas unchanged.
                    pagina++;

                    VerMas = obtenerDetalleConexionesResponse.MasDatos;

                    // These rows are built the same way as in LoadHistoricoConexiones, keeping
                    // only connections with state OK.
                    var accesos = new ObservableCollection<InicioSesionConexionHistorial>();

                    foreach (var conexion in obtenerDetalleConexionesResponse.Conexiones)
                    {
                        if (conexion.EstadoConexion == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID.EstadoConexionType.OK)
                        {
                            var acceso = new InicioSesionConexionHistorial
                            {
                                FechaConexion = conexion.FechaConexionHistorial.Value.ToString("dd MMM yyyy").Replace(".", ""),
                                HoraConexion = conexion.FechaConexionHistorial.Value.ToString("HH:mm") + " h"
                            };

                            accesos.Add(acceso);
                        }
                    }

                    // Appends to the existing collection, which raises a collection-change event
                    // for each added row.
                    Addconexiones(accesos);

                    // Also raises PropertyChanged for IniciosSesion so bindings that watch the
                    // property itself refresh as well.
                    await RaisePropertyChanged("IniciosSesion");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Comando para comprobar si se puede mostrar o no la vista
        /// </summary>
        private bool CanExecuteVerMasIniciosSesionCommand()
        {
            // The button is enabled only while the last non-empty reply reported MasDatos.
            return VerMas;
        }

        /// <summary>
        /// Adicionar elementos a la lista de conexiones
        /// </summary>
        private void Addconexiones(ObservableCollection<InicioSesionConexionHistorial> conexiones)
        {
            // A null or empty batch adds nothing, which happens when every connection on the page
            // was filtered out.
            if (conexiones != null && conexiones.Any())
            {
                foreach (var conexion in conexiones)
                {
                    IniciosSesion.Add(conexion);
                }
            }
        }

        /// <summary>
        /// NoDataDetalleConexiones collectionview
        /// </summary>
        private bool _NoDataDetalleConexiones;
        /// <summary>
        /// Set only by LoadHistoricoConexiones; appending later pages does not change it.
        /// </summary>
        public bool NoDataDetalleConexiones
        {
            get { return _NoDataDetalleConexiones; }
            set { SetProperty(ref _NoDataDetalleConexiones, value); }
        }

        /// <summary>
        /// EliminarConsentimientoVisible collectionview
        /// </summary>
        private bool _EliminarConsentimientoVisible;
        public bool EliminarConsentimientoVisible
        {
            get { return _EliminarConsentimientoVisible; }
            set 
            { 
                // As with VerMas, the setter refreshes EliminarConsentimientoCommand's CanExecute,
                // creating the command if needed.
                SetProperty(ref _EliminarConsentimientoVisible, value);
                EliminarConsentimientoCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Comando para eliminar el permiso a comercio
        /// </summary>
        private IMvxAsyncCommand _eliminarConsentimientoCommand;
        public IMvxAsyncCommand EliminarConsentimientoCommand
        {
            get
            {
                return _eliminarConsentimientoCommand ??
                    (_eliminarConsentimientoCommand = new MvxAsyncCommand(async () => await ExecuteEliminarConsentimientoCommand(),
                    () => CanExecuteEliminarConsentimientoCommand(), false));
            }
        }

        /// <summary>
		/// Comando para eliminar el permiso a comercio
		/// </summary>
        private async Task ExecuteEliminarConsentimientoCommand()
        {
            try
            {
                // Only opens the confirmation popup; the revocation runs in
                // ExecuteEliminarConsentimientoPopUpCommand.
                PopUpVisible = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            
        }

        /// <summary>
        /// Comando para comprobar si se puede mostrar o no la vista
        /// </summary>
        private bool CanExecuteEliminarConsentimientoCommand()
        {
            // The command can run only for consents in state Activo, as decided in Initialize.
            return EliminarConsentimientoVisible;
        }

        /// <summary>
        /// PopUpVisible frame
        /// </summary>
        private bool _PopUpVisible;
        /// <summary>
        /// Set to true by EliminarConsentimientoCommand and to false by CerrarPopUpCommand.
        /// </summary>
        public bool PopUpVisible
        {
            get { return _PopUpVisible; }
            set { SetProperty(ref _PopUpVisible, value); }
        }

        /// <summary>
        /// Comando para cambiar la visibilidad del popup
        /// </summary>
        private IMvxAsyncCommand _EliminarConsentimientoPopUpCommand;
        public IMvxAsyncCommand EliminarConsentimientoPopUpCommand
        {
            get
            {
                return _EliminarConsentimientoPopUpCommand ??
                    (_EliminarConsentimientoPopUpCommand = new MvxAsyncCommand(async () => await ExecuteEliminarConsentimientoPopUpCommand(),
                    () => CanExecuteEliminarConsentimientoPopUpCommand(), false));
            }
        }

        /// <summary>
        /// Command para confirmar la revocacion del consentimiento
        /// </summary>
        private async Task ExecuteEliminarConsentimientoPopUpCommand()
        {
            try
            {
                IsBusy = true;

                // Identifies the consent to revoke by the comercio's IdConsentimiento and the
                // user's phone and session from PerfilBizum.
                var RevocarConsentimientoBizumIDRequest = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID.RevocarConsentimientoBizumIDRequest
                {
                    MovilUsuario = App.Usuario.PerfilBizum.Movil,
                    IdConsentimiento = InputParameter?.Comercio?.IdConsentimiento,
                    SessionId = App.Usuario.PerfilBizum.CecaSesionId
                };

                var BizumManager = Mvx.IoCProvider.Resolve<TorteZa.Core.JaltatixManagers.BizumID.IBizumIdManager>();

                var result = await BizumManager.RevocarConsentimientoBizumID(RevocarConsentimientoBizumIDRequest);

                // Rejected chooses the error screen; otherwise the confirmation screen opens. Both
                // navigations pass no arguments.
                if (result.Rejected)
                {
                    await _navigationService.Navigate<BizumIDEliminarComercioBizumErrorViewModel>();
                    return;
                }
                else
                {
                    await _navigationService.Navigate<BizumIDEliminarComercioBizumConfirmacionViewModel>();
                    return;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the manager call or from navigation are handled here, and
                // finally still clears IsBusy.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Comando para comprobar si se puede mostrar o no la vista
        /// </summary>
        private bool CanExecuteEliminarConsentimientoPopUpCommand()
        {
            // Always enabled; EliminarConsentimientoCommand's CanExecute decides whether the popup
            // opens at all.
            return true;
        }

        /// <summary>
        /// Comando para cambiar la visibilidad del popup
        /// </summary>
        private IMvxAsyncCommand _CerrarPopUpCommand;
        public IMvxAsyncCommand CerrarPopUpCommand
        {
            get
            {
                return _CerrarPopUpCommand ??
                    (_CerrarPopUpCommand = new MvxAsyncCommand(async () => await ExecuteCerrarPopUpCommand(),
                    () => CanExecuteCerrarPopUpCommand(), false));
            }
        }

        /// <summary>
        /// Command para cerrar el popup
        /// </summary>
        private async Task ExecuteCerrarPopUpCommand()
        {
            try
            {
                // Hides the popup without calling the manager, so the consent stays as it was.
                PopUpVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Comando para comprobar si se puede mostrar o no la vista
        /// </summary>
        private bool CanExecuteCerrarPopUpCommand()
        {
            // Always enabled, so the popup can always be closed.
            return true;
        }

        #endregion PROPERTIES
    }
}
