/*
 * Collects the address of the property as the first step of a simulation. Initialize loads street
 * types and provinces from the insurance manager's master data into dictionaries for the pickers,
 * then records an analytics state. Every bound field setter re-evaluates whether Continuar may
 * run, which needs all fields except Piso. Continuar checks the postal code, copies the fields
 * into datosSegurosHogar and navigates to the domicile data step, passing that object and the
 * incoming Flat data.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionHogarUbicacionViewModel : BaseReturnableWizardViewModel<SimulacionHogarUbicacionViewModelArgs>
    {
        private IDictionary<string, string> _TiposVia;
        private string _TipoVia;
        private IMvxAsyncCommand<KeyValuePair<string, string>> _seleccionarTipoViaCommand;
        private string _NombreVia;
        private string _Numero;
        private string _Piso;
        private string _CodigoPostal;
        private string _CodigoPostalError;
        private string _Poblacion;
        private IDictionary<string, string> _Provincias;
        private string _Provincia;
        private IMvxAsyncCommand<KeyValuePair<string, string>> _seleccionarProvinciaCommand;
        private IMvxAsyncCommand _continuarCommand;



        /// <summary>
        /// One instance per view model, so running Continuar again overwrites the fields set by an
        /// earlier run and passes the same object on.
        /// </summary>
        DatosSegurosHogarItemViewModel datosSegurosHogar = new DatosSegurosHogarItemViewModel();

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public SimulacionHogarUbicacionViewModel() { }


        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                // Busy is reset in finally, so a failure while loading master data or tracking
                // still clears it.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                var datosMaestrosSeguroHogar = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>().ObtenerDatosMaestrosSeguroHogar();

                await LoadProvincias();
                await LoadTiposVia();

                SimulacionHogarDatosFlat();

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
        /// Builds a code-to-name map for the province picker. On Android a "-1" prompt entry goes
        /// first. A repeated province code makes Add throw, and Initialize catches that.
        /// </summary>
        private async Task LoadProvincias()
        {
            var datosMaestrosSeguroHogar = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>().ObtenerDatosMaestrosSeguroHogar();
            var aux = new Dictionary<string, string>();
            if (App.IsAndroid())
                aux.Add("-1", "Selecciona provincia");
            foreach (ProvinciaDto item in datosMaestrosSeguroHogar.Provincias)
                aux.Add(item.CodigoProvincia, item.NombreProvincia);

            Provincias = aux;
        }

        /// <summary>
        /// Same construction as LoadProvincias, keyed by street type code with its description as
        /// value, with its own "-1" prompt entry on Android.
        /// </summary>
        private async Task LoadTiposVia()
        {
            var datosMaestrosSeguroHogar = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>().ObtenerDatosMaestrosSeguroHogar();
            var aux = new Dictionary<string, string>();
            if (App.IsAndroid())
                aux.Add("-1", "Selecciona via");
            foreach (Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoVia item in datosMaestrosSeguroHogar.TiposVia)
                aux.Add(item.Codigo, item.Descripcion);

            TiposVia = aux;
        }

        public IDictionary<string, string> TiposVia
        {
            get { return _TiposVia; }
            set { SetProperty(ref _TiposVia, value); }
        }

        /// <summary>
        /// Holds the street type description, not its code. The code is looked up again from
        /// TiposVia when Continuar runs.
        /// </summary>
        public string TipoVia
        {
            get => _TipoVia;
            set
            {
                SetProperty(ref _TipoVia, value);
                // ContinuarCommand is created lazily on first access, so this call works even
                // before any view has bound the command.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarTipoViaCommand => _seleccionarTipoViaCommand ??
        (_seleccionarTipoViaCommand = new MvxAsyncCommand<KeyValuePair<string, string>>(async (tipovia) => await ExecuteSeleccionarTipoViaCommand(tipovia), (tipovia) => CanExecuteSeleccionarTipoViaCommand()));

        /// <summary>
        /// Picking the "-1" prompt clears TipoVia to an empty string, which disables Continuar. Any
        /// other pair stores its Value (the description).
        /// </summary>
        private async Task ExecuteSeleccionarTipoViaCommand(KeyValuePair<string, string> tipovia)
        {
            try
            {
                if (tipovia.Key == "-1")
                {
                    TipoVia = string.Empty;
                    return;
                }
                TipoVia = tipovia.Value;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarTipoViaCommand()
        {
            return true;
        }

        public string NombreVia
        {
            get => _NombreVia;
            set
            {
                SetProperty(ref _NombreVia, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }


        public string Numero
        {
            get => _Numero;
            set
            {
                SetProperty(ref _Numero, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string Piso
        {
            get => _Piso;
            set
            {
                SetProperty(ref _Piso, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string CodigoPostal
        {
            get => _CodigoPostal;
            set
            {
                SetProperty(ref _CodigoPostal, value);
                // Emptying the field also clears any earlier postal code error, so an old message
                // does not stay next to a blank input.
                if (string.IsNullOrEmpty(value))
                    CodigoPostalError = string.Empty;
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string CodigoPostalError
        {
            get => _CodigoPostalError;
            set
            {
                SetProperty(ref _CodigoPostalError, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public string Poblacion
        {
            get => _Poblacion;
            set
            {
                SetProperty(ref _Poblacion, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IDictionary<string, string> Provincias
        {
            get { return _Provincias; }
            set { SetProperty(ref _Provincias, value); }
        }

        /// <summary>
        /// Holds the province name taken from the picker's Value. It is later passed on as
        /// DomicilioProvincia without mapping it back to a code.
        /// </summary>
        public string Provincia
        {
            get => _Provincia;
            set
            {
                SetProperty(ref _Provincia, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<KeyValuePair<string, string>> SeleccionarProvinciaCommand => _seleccionarProvinciaCommand ??
       (_seleccionarProvinciaCommand = new MvxAsyncCommand<KeyValuePair<string, string>>(async (provincia) => await ExecuteSeleccionarProvinciaCommand(provincia), (provincia) => CanExecuteSeleccionarProvinciaCommand()));

        /// <summary>
        /// Mirrors the street type selection: the "-1" prompt yields an empty Provincia, and any
        /// other entry stores its name.
        /// </summary>
        private async Task ExecuteSeleccionarProvinciaCommand(KeyValuePair<string, string> provincia)
        {
            try
            {
                if (provincia.Key == "-1")
                {
                    Provincia = string.Empty;
                    return;
                }
                Provincia = provincia.Value;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarProvinciaCommand()
        {
            return true;
        }

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??
        (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));

        private async Task ExecuteContinuarCommand()
        {
            try
            {

                // The postal code length is checked only here. If it is too short, an error text
                // is set and nothing is copied or navigated.
                if (ValidarCodigoPostal(CodigoPostal))
                {
                    datosSegurosHogar.DomicilioTipoViaDescripcion = TipoVia;
                    // Reverse lookup from description to code. The first entry whose Value equals
                    // TipoVia wins. If none matches, FirstOrDefault yields a default pair whose
                    // Key is null. For example, with TiposVia {"-1": prompt, "A": "X"} and TipoVia
                    // "X", the code stored is "A".
                    datosSegurosHogar.DomicilioTipoViaCodigo = TiposVia.Where(t => t.Value == TipoVia).FirstOrDefault().Key;
                    datosSegurosHogar.DomicilioNombreVia = NombreVia;
                    datosSegurosHogar.DomicilioNumero = Numero;
                    // Piso is optional. A null or empty value is stored as an empty string.
                    datosSegurosHogar.DomicilioPiso = !string.IsNullOrEmpty(Piso) ? Piso : string.Empty;
                    datosSegurosHogar.DomicilioCodigoPostal = CodigoPostal;
                    datosSegurosHogar.DomicilioProvincia = Provincia;
                    datosSegurosHogar.DomicilioPoblacion = Poblacion;

                    var simulacionHogarDatosDomicilioViewModelArgs = new SimulacionHogarDatosDomicilioViewModelArgs
                    {
                        DatosSegurosHogar = datosSegurosHogar,
                        Flat = InputParameter?.Flat
                    };
                    // Sends the filled object and the Flat analytics data taken from this step's
                    // input parameter, which is null if there was none.
                    await _navigationService.Navigate<SimulacionHogarDatosDomicilioViewModel, SimulacionHogarDatosDomicilioViewModelArgs>(simulacionHogarDatosDomicilioViewModelArgs);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Needs every address field except Piso to be non-empty. CodigoPostal only has to be
        /// present here, and its length is checked when the command runs.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return !string.IsNullOrEmpty(TipoVia) && !string.IsNullOrEmpty(NombreVia) && !string.IsNullOrEmpty(Numero) && !string.IsNullOrEmpty(Provincia) && !string.IsNullOrEmpty(Poblacion) && !string.IsNullOrEmpty(CodigoPostal);
        }

        private bool ValidarCodigoPostal(string value)
        {

            // Only the length is checked: "2800" fails with the localized error, while "28001" or
            // any longer string passes.
            if (string.IsNullOrEmpty(value) || value.Length < 5)
            {
                CodigoPostalError = GetLocalizedText("CodigoPostalError");
                return false;
            }
            CodigoPostalError = null;
            return true;
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Records step 1 of the simulation with status "iniciado". Product name, transaction ID
        /// and origin come from the incoming Flat. The null-conditional access sends nulls instead
        /// of throwing when InputParameter or Flat is missing.
        /// </summary>
        private void SimulacionHogarDatosFlat()
        {
            TrackState(new Services.AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("seguros", "seguro de hogar", "1 datos inmueble", "", "", "")
            .WithProductType("seguros")
            .WithProcessStep("1")
            .WithProcessType("simulacion")
            .WithProcessStatus("iniciado")
            .WithProcessName("simulacion seguro de hogar")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
            .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(1, this.InputParameter?.Flat?.TransactionId)
            .Build());
        }

    }

}
