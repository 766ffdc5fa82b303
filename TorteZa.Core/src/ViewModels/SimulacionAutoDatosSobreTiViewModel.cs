/*
 * Collects the driving licence type, licence date, country of origin and circulation postal code
 * for the policyholder (Tomador) in one step of a car insurance simulation wizard. Initialize runs
 * the methods in order: LoadInfo fetches countries, licence types, user data and address at the
 * same time and builds a Tomador from the user's profile if there is none; PrecargarDatos fills
 * the fields from that Tomador; then the screen's analytics state is tracked. The selection
 * setters re-check ContinuarCommand's CanExecute. ContinuarCommand writes the selections back into
 * the shared Tomador and passes the same DatosSeguroAuto to the related-persons step.
 */
using TorteZa.Core.JaltatixManagers.Recibos;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.JsonLocalization;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// InputParameter is the SimulacionAutoDatosSobreTiViewModelArgs received from the previous
    /// step. Its DatosSeguroAuto.Simulacion.Tomador is read and changed in place, and then handed
    /// on to the next step.
    /// </summary>
    public class SimulacionAutoDatosSobreTiViewModel : BaseReturnableWizardViewModel<SimulacionAutoDatosSobreTiViewModelArgs>
    {
        #region Propiedades

        private PropiedadesFlat _flat;
        protected override bool IsNonReturnableCheckpoint => false;

        private IDictionary<string, string> _tiposCarnet;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Null means no licence type has been chosen, and CanExecuteContinuarCommand blocks on
        /// that; the key is the numeric code that ExecuteContinuarCommand parses.
        /// </summary>
        private KeyValuePair<string, string>? _tipoCarnetSeleccionado;

        private IMvxAsyncCommand<KeyValuePair<string, string>> _seleccionarTipoCarnetCommand;

        private DateTime? _fechaCarnet;

        /// <summary>
        /// The dd/MM/yyyy text of FechaCarnet; CanExecuteContinuarCommand checks this string, not
        /// FechaCarnet itself.
        /// </summary>
        private string _fechaCarnetStr;

        private IMvxAsyncCommand _seleccionarFechaCommand;

        private IDictionary<string, string> _paises;

        private KeyValuePair<string, string>? _paisOrigenSeleccionado;

        private IMvxCommand<KeyValuePair<string, string>> _seleccionarPaisOrigenCommand;

        private string _codigoPostal;

        private IMvxAsyncCommand _continuarCommand;

        #endregion

        #region Constructor

        public SimulacionAutoDatosSobreTiViewModel() : base()
        {

        }

        #endregion

        #region Ciclo de vida

        /// <summary>
        /// The order matters. LoadInfo fills Paises and TiposCarnet and creates the Tomador if it
        /// is missing, and PrecargarDatos reads all three. Any failure goes to HandleTalvotixError,
        /// and IsBusy is always cleared.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await LoadInfo();
                PrecargarDatos();
                SimulacionAutoDatosSobreTiFlat();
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

        private void PrecargarDatos()
        {
            // A stored date equal to default(DateTime) counts as "not set" and leaves the fields
            // empty. If any link of the chain is null, the result is null, which differs from
            // default, so both fields are set to null.
            if (InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador?.FechaCarnet != default(DateTime))
            {
                FechaCarnet = InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador?.FechaCarnet;
                FechaCarnetStr = InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador?.FechaCarnet.ToString("dd/MM/yyyy");
            }
            if(InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador?.Pais != null && Paises != null)
            {
                // Pre-selects only a country whose key exists in the loaded list. Because LoadInfo
                // stores the address country's key in a new Tomador, this can replace the "724"
                // origin default chosen there.
                if(Paises.Keys.Contains(InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador?.Pais))
                {
                    var paisExistente = Paises.Where(p => p.Key == InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador?.Pais).FirstOrDefault();
                    // Rejects a pair with an empty key or value, so a blank catalogue entry is
                    // never shown as selected.
                    if(!string.IsNullOrEmpty(paisExistente.Value) && !string.IsNullOrEmpty(paisExistente.Key))
                    {
                        PaisOrigenSeleccionado = paisExistente;
                    }
                }
            }
            if(InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador?.TipoCarnet != null && TiposCarnet != null)
            {
                // The stored TipoCarnet is compared through its string form, so a stored 3 matches
                // the catalogue key "3".
                if(TiposCarnet.Keys.Contains(InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador?.TipoCarnet.ToString()))
                {
                    var tipoCarnet = TiposCarnet.Where(w => w.Key == InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador?.TipoCarnet.ToString()).FirstOrDefault();

                    if(!string.IsNullOrEmpty(tipoCarnet.Value) && !string.IsNullOrEmpty(tipoCarnet.Key))
                    {
                        TipoCarnetSeleccionado = tipoCarnet;
                    }
                }
            }
            // CodigoPostal has a private setter and is only filled here from
            // CodigoPostalCirculacion, so Continue stays disabled unless that value is already
            // exactly five characters.
            CodigoPostal = InputParameter?.DatosSeguroAuto?.Simulacion?.Tomador?.CodigoPostalCirculacion;
        }

        #endregion
        #region Propiedades (carnet conducir)

        private async Task LoadInfo()
        {
            var segurosAutoManager = MvvmCross.Mvx.IoCProvider.Resolve<ISegurosAutoManager>();
            var usuarioManager = MvvmCross.Mvx.IoCProvider.Resolve<IUsuarioManager>();
            var responseDireccion = usuarioManager.ObtenerDatosDomicilio();
            var responseUsuario = usuarioManager.GetDatosUsuario();
            var paises = segurosAutoManager.GetPaises();
            var tipos = segurosAutoManager.GetTiposCarnet();

            // The four requests were started above without awaiting, so they run concurrently.
            // WhenAll throws if any of them fails, and Initialize's catch handles it; the awaits
            // below only read results that are already complete.
            await Task.WhenAll(new Task[] { paises, tipos, responseUsuario, responseDireccion });

            var respPaises = await paises;
            var respTipos = await tipos;
            var respUsuario = await responseUsuario;
            var respDireccion = await responseDireccion;

            TiposCarnet = respTipos;
            Paises = respPaises;
            
            // A Tomador from earlier in the wizard is kept as is; one is built from the user's
            // profile only when none exists.
            if(InputParameter.DatosSeguroAuto.Simulacion.Tomador == null)
            {
                // Splits the surnames on spaces and drops one-character tokens, e.g. "Garcia y
                // Lopez" gives Apellido1 "Garcia" and Apellido2 "Lopez"; "Perez" alone leaves
                // apellido2 empty, which becomes " " below.
                var apellidos = respUsuario?.DatosContacto?.Apellidos.Split(" ").Where(w => w.Length > 1);
                var apellido1 = apellidos.Any() ? apellidos.ElementAt(0) : " ";
                var apellido2 = String.Join(" ", apellidos.Skip(1));
                // Pre-selects the entry with key "724" as country of origin; PrecargarDatos may
                // later replace it.
                KeyValuePair<string, string> paisOrigen = Paises != null ? Paises.Where(p => p.Key == "724").FirstOrDefault() : default;
                PaisOrigenSeleccionado = paisOrigen;
                // The address gives the country as display text, so it is matched against the
                // dictionary values to get its key; with no match the key is null and the else
                // branch sets "724".
                KeyValuePair<string, string> pais = Paises != null ? Paises.Where(p => p.Value == respDireccion?.Pais).FirstOrDefault() : default;
                if (!String.IsNullOrEmpty(pais.Key))
                {
                    respDireccion.Pais = pais.Key;
                }
                else
                {
                    respDireccion.Pais = "724"; //Por defecto ESPAÑA si no tenemos datos previos
                }
                

                InputParameter.DatosSeguroAuto.Simulacion.Tomador = new Tomador()
                {
                    Nombre = respUsuario?.DatosContacto?.Nombre,
                    Apellido1 = apellido1,
                    Apellido2 = !string.IsNullOrEmpty(apellido2) ? apellido2 : " ",//Si el resultado esta vacio, meterle un espacio para evitar errores
                    Direccion = respDireccion?.Direccion,
                    CodigoPostal = respDireccion?.CodigoPostal,
                    FechaNacimiento = respUsuario.DatosContacto.FechaNacimiento ?? DateTime.Now,
                    Poblacion = respDireccion?.Localidad,
                    Provincia = respDireccion?.Provincia,
                    Nif = respUsuario?.DatosContacto.Nif,
                    TipoVia = respDireccion?.TipoVia,
                    Pais = respDireccion?.Pais
                };
            }
        }

        public IDictionary<string, string> TiposCarnet
        {
            get
            {
                return _tiposCarnet;
            }
            set
            {
                SetProperty(ref _tiposCarnet, value);
            }
        }

        public KeyValuePair<string, string>? TipoCarnetSeleccionado
        {
            get
            {
                return _tipoCarnetSeleccionado;
            }
            set
            {
                SetProperty(ref _tipoCarnetSeleccionado, value);
                // Continue depends on this value, so its bound enable state is re-checked after
                // each change. Reading ContinuarCommand creates it if needed.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarTipoCarnetCommand
        {
            get
            {
                // Created lazily on first read and cached; its CanExecute always allows selection.
                return _seleccionarTipoCarnetCommand ?? (_seleccionarTipoCarnetCommand = new MvxAsyncCommand<KeyValuePair<string, string>>(async (tipoCarnet) => await ExecuteSeleccionarTipoCarnetCommand(tipoCarnet), (tipoCarnet) => CanExecuteSeleccionarTipoCarnetCommand()));
            }
        }

        private async Task ExecuteSeleccionarTipoCarnetCommand(KeyValuePair<string, string> tipoCarnet)
        {
            try
            {
                TipoCarnetSeleccionado = tipoCarnet;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarTipoCarnetCommand()
        {
            return true;
        }

        #endregion

        #region Propiedades (Fecha de obtencion del carnet)

        public DateTime? FechaCarnet
        {
            get
            {
                return _fechaCarnet;
            }
            set
            {
                // This setter does not notify ContinuarCommand, so FechaCarnetStr must be set with
                // it, as PrecargarDatos and ExecuteSeleccionarFechaCommand do.
                SetProperty(ref _fechaCarnet, value);
            }
        }

        public string FechaCarnetStr
        {
            get
            {
                return _fechaCarnetStr;
            }
            set
            {
                SetProperty(ref _fechaCarnetStr, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand SeleccionarFechaCommand
        {
            get
            {
                return _seleccionarFechaCommand ?? (_seleccionarFechaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaCommand(), () => CanExecuteSeleccionarFechaCommand()));
            }
        }

        private async Task ExecuteSeleccionarFechaCommand()
        {
            try
            {
                // The picker opens on the current FechaCarnet, or today if there is none, and
                // MaximumDate stops the user from picking a future licence date.
                var datePickerDialogConfig = new DatePickerDialogConfig()
                {
                    SelectedDate = FechaCarnet ?? DateTime.Now,
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    MaximumDate = DateTime.Now
                };

                var date = await _dialogService.DatePickerAsync(datePickerDialogConfig);

                // A null result, as returned on cancel, keeps the previous values. Otherwise both
                // fields are updated, e.g. 5 March 2010 becomes "05/03/2010".
                if (date != null)
                {
                    FechaCarnet = date;
                    FechaCarnetStr = date.Value.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarFechaCommand()
        {
            return true;
        }

        #endregion

        #region Propiedades (paises)

        public IDictionary<string, string> Paises
        {
            get
            {
                return _paises;
            }
            private set
            {
                SetProperty(ref _paises, value);
            }
        }


        public KeyValuePair<string, string>? PaisOrigenSeleccionado
        {
            get
            {
                return _paisOrigenSeleccionado;
            }
            set
            {
                SetProperty(ref _paisOrigenSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand<KeyValuePair<string, string>> SeleccionarPaisOrigenCommand
        {
            get
            {
                return _seleccionarPaisOrigenCommand ?? (_seleccionarPaisOrigenCommand = new MvxCommand<KeyValuePair<string, string>>((key) => ExecuteSeleccionarPaisOrigenCommand(key), (key) => CanExecuteSeleccionarPaisOrigenCommand(key)));
            }
        }

        private void ExecuteSeleccionarPaisOrigenCommand(KeyValuePair<string, string> opcion)
        {
            PaisOrigenSeleccionado = opcion;
        }

        private bool CanExecuteSeleccionarPaisOrigenCommand(KeyValuePair<string, string> opcion)
        {
            // A default KeyValuePair has a null key, so an empty option cannot be chosen as
            // country.
            return opcion.Key != null;
        }


        #endregion

        #region Propiedades (codigo postal)
        public string CodigoPostal
        {
            get
            {
                return _codigoPostal;
            }
            private set
            {
                SetProperty(ref _codigoPostal, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region Propiedades (boton continuar)

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;
                // Relies on CanExecuteContinuarCommand having checked both selections for null
                // before .Value. A non-numeric licence key makes int.Parse throw, and the catch
                // below handles it.
                InputParameter.DatosSeguroAuto.Simulacion.Tomador.TipoCarnet = int.Parse(TipoCarnetSeleccionado.Value.Key);
                // The date picker keeps FechaCarnet and FechaCarnetStr in step, so the fallback to
                // now only applies if they get out of step.
                InputParameter.DatosSeguroAuto.Simulacion.Tomador.FechaCarnet = FechaCarnet ?? DateTime.Now;
                InputParameter.DatosSeguroAuto.Simulacion.Tomador.Pais = PaisOrigenSeleccionado.Value.Key;
                InputParameter.DatosSeguroAuto.Simulacion.Tomador.CodigoPostalCirculacion = CodigoPostal;
                // The next step gets the same DatosSeguroAuto instance, so the Tomador values
                // written above carry forward.
                var navigationArgs = new SimulacionAutoDatosPersonasRelacionadasViewModelArgs()
                {
                    Flat = _flat,
                    DatosSeguroAuto = InputParameter?.DatosSeguroAuto
                };
                await _navigationService.Navigate<SimulacionAutoDatosPersonasRelacionadasViewModel, SimulacionAutoDatosPersonasRelacionadasViewModelArgs>(navigationArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // All four inputs are needed and the postal code must be exactly five characters:
            // "28001" enables Continue, while "2800" or "280011" do not.
            if (TipoCarnetSeleccionado != null && !string.IsNullOrEmpty(FechaCarnetStr) && 
                PaisOrigenSeleccionado != null && !string.IsNullOrEmpty(CodigoPostal) &&
                CodigoPostal.Length == 5)
            {
                return true;
            }
            return false;
        }

        #endregion

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // No data layer is returned here; this screen's tracking state is built and sent in
            // SimulacionAutoDatosSobreTiFlat.
            return null;
        }

        private void SimulacionAutoDatosSobreTiFlat()
        {
            // Marks process step "2" of the car insurance simulation as "iniciado". Product name,
            // code, origin and transaction ID come null-safely from the incoming Flat, and event 2
            // is tagged with that transaction ID.
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("seguros", "seguro de auto", "2 datos tomador","" , "", "")
             .WithProductName(InputParameter?.Flat?.ProductName)
                        .WithProductArea("particulares")
                        .WithProcessStep("2")
                        .WithProductCode(InputParameter?.Flat?.ProductCode)
                        .WithProductType("seguros")
                        .WithProcessType("simulacion")
                        .WithProcessName("simulacion seguro de auto")
                        .WithProcessStatus("iniciado")
                        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                        .WithEvent(2, InputParameter?.Flat?.TransactionId)
                        .Build());
        }


    }
}
