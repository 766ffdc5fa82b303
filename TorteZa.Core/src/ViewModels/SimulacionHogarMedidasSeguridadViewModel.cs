/*
 * Drives the security-measures step of a home-insurance simulation wizard, gathering a
 * window/balcony protection type from a list plus four yes/no answers (armoured door, alarm, 24h
 * surveillance, safe). Initialize loads master data through ISegurosHogarManager, builds the
 * option list, preloads earlier answers from the shared DatosSegurosHogar object and records an
 * analytics state. Each answer property re-evaluates ContinuarCommand, which stays disabled until
 * all five answers are set and the protection is not the placeholder entry. On continue, the
 * answers are written back into DatosSegurosHogar and passed with Flat to the insured-capitals
 * step.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using TorteZa.Core.JaltatixManagerresponse;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;
using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionHogarMedidasSeguridadViewModel : BaseReturnableWizardViewModel<SimulacionHogarMedidasSeguridadViewModelArgs>
    {
        /// <summary>
        /// Sentinel enum value (-1) for the "select from list" placeholder row. It is added only on
        /// Android, removed from server data, rejected by the selection command and never accepted
        /// by CanExecuteContinuarCommand.
        /// </summary>
        private const TipoProteccionVentana SeleccionLista = (TipoProteccionVentana)(-1);

        private IDictionary<TipoProteccionVentana, string> _proteccionesVentanasBalcones;
        /// <summary>
        /// Null means no protection chosen yet, which keeps ContinuarCommand disabled.
        /// </summary>
        private KeyValuePair<TipoProteccionVentana, string>? _proteccionVentanasBalconesSeleccionado;
        private IMvxCommand<KeyValuePair<TipoProteccionVentana, string>> _seleccionarProteccionVentanasBalconesCommand;

        /// <summary>
        /// The four yes/no answers are nullable so that "not answered" (null) differs from an
        /// explicit "no" (false); only null blocks continuing.
        /// </summary>
        private bool? _tienePuertaSeguridad;
        private IMvxCommand<bool> _seleccionarTienePuertaSeguridadCommand;

        private bool? _tieneAlarma;
        private IMvxCommand<bool> _seleccionarTieneAlarmaCommand;

        private bool? _tieneVigilancia24h;
        private IMvxCommand<bool> _seleccionarTieneVigilancia24hCommand;

        private bool? _tieneCajaFuerte;
        private IMvxCommand<bool> _seleccionarTieneCajaFuerteCommand;

        private IMvxAsyncCommand _continuarCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public SimulacionHogarMedidasSeguridadViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Set before any await so the view shows progress during the master-data call; the
                // finally block clears it even when loading fails.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                var datosMaestros = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>()
                    .ObtenerDatosMaestrosSeguroHogar();

                // The option list is built before PrecargarDatos runs, so a preloaded selection
                // can be matched against the options the view now holds.
                ProteccionesVentanasBalcones = GenerarListadoProteccionesVentanasBalcones(datosMaestros.ProteccionesVentana);

                // Each setter hit here calls ContinuarCommand.RaiseCanExecuteChanged, which also
                // creates the command lazily on first use.
                PrecargarDatos();
                SimulacionHogarProteccionFlat();
            }
            catch (Exception ex)
            {
                // Any failure, including a duplicate key in the master data or a missing
                // InputParameter, ends here; unlike in ExecuteContinuarCommand, the second
                // argument is true.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void PrecargarDatos()
        {
            // Restores whatever DatosSegurosHogar already holds, so answers given earlier in the
            // wizard show up again; unset values stay null and keep continue disabled.
            ProteccionVentanasBalconesSeleccionado = InputParameter.DatosSegurosHogar.ProteccionVentanasBalcones;
            TienePuertaSeguridad = InputParameter.DatosSegurosHogar.TienePuertaBlindada;
            TieneAlarma = InputParameter.DatosSegurosHogar.TieneAlarma;
            TieneCajaFuerte = InputParameter.DatosSegurosHogar.TieneCajaFuerte;
            TieneVigilancia24h = InputParameter.DatosSegurosHogar.TieneVigilancia24h;
        }

        #region Medidas de seguridad
        /// <summary>
        /// Copies the server options into a new dictionary, dropping any entry that uses the
        /// sentinel key so it cannot clash with the Android placeholder. Example: input [(A,"x"),
        /// (-1,"y"), (B,"z")] gives {-1: hint, A: "x", B: "z"} on Android and {A: "x", B: "z"}
        /// elsewhere. Duplicate keys in the input make Add throw.
        /// </summary>
        private Dictionary<TipoProteccionVentana, string> GenerarListadoProteccionesVentanasBalcones(List<KeyValuePair<TipoProteccionVentana, string>> proteccionesVentana)
        {
            var proteccionesVentanasBalcones = new Dictionary<TipoProteccionVentana, string>();

            if (App.IsAndroid())
            {
                proteccionesVentanasBalcones.Add(SeleccionLista, GetLocalizedText("SeleccionaListaHint"));
            }

            foreach (var ventana in proteccionesVentana)
            {
                if (ventana.Key != SeleccionLista)
                {
                    proteccionesVentanasBalcones.Add(ventana.Key, ventana.Value);
                }
            }

            return proteccionesVentanasBalcones;
        }

        public IDictionary<TipoProteccionVentana, string> ProteccionesVentanasBalcones
        {
            get => _proteccionesVentanasBalcones;
            set => SetProperty(ref _proteccionesVentanasBalcones, value);
        }

        public KeyValuePair<TipoProteccionVentana, string>? ProteccionVentanasBalconesSeleccionado
        {
            get => _proteccionVentanasBalconesSeleccionado;
            set
            {
                // The value is stored first so that the re-check of ContinuarCommand below sees
                // the new selection.
                SetProperty(ref _proteccionVentanasBalconesSeleccionado, value);

                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand<KeyValuePair<TipoProteccionVentana, string>> SeleccionarProteccionVentanasBalconesCommand
        {
            // Created once on first access; the CanExecute check keeps the placeholder row from
            // becoming the selection when tapped.
            get => _seleccionarProteccionVentanasBalconesCommand = _seleccionarProteccionVentanasBalconesCommand ?? new MvxCommand<KeyValuePair<TipoProteccionVentana, string>>(opcion => ExecuteSeleccionarProteccionVentanasBalconesCommand(opcion), opcion => CanExecuteSeleccionarProteccionVentanasBalconesCommand(opcion));
        }

        private void ExecuteSeleccionarProteccionVentanasBalconesCommand(KeyValuePair<TipoProteccionVentana, string> opcion)
        {
            ProteccionVentanasBalconesSeleccionado = opcion;
        }

        private bool CanExecuteSeleccionarProteccionVentanasBalconesCommand(KeyValuePair<TipoProteccionVentana, string> opcion)
        {
            return opcion.Key != SeleccionLista;
        }

        public bool? TienePuertaSeguridad
        {
            get => _tienePuertaSeguridad;
            set
            {
                SetProperty(ref _tienePuertaSeguridad, value);

                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand<bool> SeleccionarTienePuertaSeguridadCommand
        {
            get => _seleccionarTienePuertaSeguridadCommand = _seleccionarTienePuertaSeguridadCommand ?? new MvxCommand<bool>(opcion => ExecuteSeleccionarTienePuertaSeguridadCommand(opcion));
        }

        private void ExecuteSeleccionarTienePuertaSeguridadCommand(bool opcion)
        {
            TienePuertaSeguridad = opcion;
        }

        public bool? TieneAlarma
        {
            get => _tieneAlarma;
            set
            {
                SetProperty(ref _tieneAlarma, value);

                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand<bool> SeleccionarTieneAlarmaCommand
        {
            get => _seleccionarTieneAlarmaCommand = _seleccionarTieneAlarmaCommand ?? new MvxCommand<bool>(notset => ExecuteSeleccionarTieneAlarmaCommand(notset));
        }

        private void ExecuteSeleccionarTieneAlarmaCommand(bool opcion)
        {
            TieneAlarma = opcion;
        }

        public bool? TieneVigilancia24h
        {
            get => _tieneVigilancia24h;
            set
            {
                SetProperty(ref _tieneVigilancia24h, value);

                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand<bool> SeleccionarTieneVigilancia24hCommand
        {
            get => _seleccionarTieneVigilancia24hCommand = _seleccionarTieneVigilancia24hCommand ?? new MvxCommand<bool>(opcion => ExecuteSeleccionarTieneVigilancia24hCommand(opcion));
        }

        private void ExecuteSeleccionarTieneVigilancia24hCommand(bool opcion)
        {
            TieneVigilancia24h = opcion;
        }

        public bool? TieneCajaFuerte
        {
            get => _tieneCajaFuerte;
            set
            {
                SetProperty(ref _tieneCajaFuerte, value);

                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand<bool> SeleccionarTieneCajaFuerteCommand
        {
            get => _seleccionarTieneCajaFuerteCommand = _seleccionarTieneCajaFuerteCommand ?? new MvxCommand<bool>(opcion => ExecuteSeleccionarTieneCajaFuerteCommand(opcion));
        }

        private void ExecuteSeleccionarTieneCajaFuerteCommand(bool opcion)
        {
            TieneCajaFuerte = opcion;
        }
        #endregion Medidas de seguridad

        public IMvxAsyncCommand ContinuarCommand
        {
            get => _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The answers are written into the same DatosSegurosHogar instance held by
                // InputParameter, and that instance is handed on below, so later steps see these
                // values.
                InputParameter.DatosSegurosHogar.ProteccionVentanasBalcones = ProteccionVentanasBalconesSeleccionado;
                InputParameter.DatosSegurosHogar.TienePuertaBlindada = TienePuertaSeguridad;
                InputParameter.DatosSegurosHogar.TieneAlarma = TieneAlarma;
                InputParameter.DatosSegurosHogar.TieneVigilancia24h = TieneVigilancia24h;
                InputParameter.DatosSegurosHogar.TieneCajaFuerte = TieneCajaFuerte;

                var argumento = new SimulacionHogarCapitalesAseguradosViewModelArgs
                {
                    Flat = InputParameter?.Flat,
                    DatosSegurosHogar = InputParameter?.DatosSegurosHogar,
                };

                // If navigation throws, the answers above stay written to DatosSegurosHogar.
                await _navigationService.Navigate<SimulacionHogarCapitalesAseguradosViewModel, SimulacionHogarCapitalesAseguradosViewModelArgs>(argumento);
            }
            catch (Exception ex)
            {
                // Errors here pass false as the second argument, unlike the one in Initialize.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // The protection must be chosen and must not be the placeholder, and all four yes/no
            // answers must be non-null. Example: placeholder selected with all four answered gives
            // false; a real option, door = false and the other three true gives true.
            return ProteccionVentanasBalconesSeleccionado.HasValue && ProteccionVentanasBalconesSeleccionado.Value.Key != SeleccionLista
                 && TienePuertaSeguridad.HasValue && TieneAlarma.HasValue && TieneCajaFuerte.HasValue && TieneVigilancia24h.HasValue;
        }

        #region Analytics

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Builds the analytics data layer for wizard step 3 of the home-insurance simulation. The
        /// product name, origin and transaction id come from Flat; if InputParameter or Flat is
        /// null, the null-conditional chain passes null for those values.
        /// </summary>
        private void SimulacionHogarProteccionFlat()
        {
            var dlBuilder = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("seguros",
                                         "seguro de hogar",
                                         "3 proteccion vivienda",
                                         string.Empty, string.Empty, string.Empty)
                .WithProductType("seguros")
                .WithProcessStep("3")
                .WithProcessType("simulacion")
                .WithProcessStatus("en curso")
                .WithProcessName("simulacion seguro de hogar")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(3, InputParameter?.Flat?.TransactionId);

            // Sent once from Initialize, after the data has been preloaded.
            TrackState(dlBuilder.Build());
        }
        #endregion Analytics
    }
}
