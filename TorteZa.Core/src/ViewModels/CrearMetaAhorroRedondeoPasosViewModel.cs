/*
 * Runs a three-step wizard that sets up round-up savings for a goal. Step one picks source cards,
 * step two confirms the goal account, and step three picks a multiplier and a start date.
 * Initialize loads the eligible cards and returns to the root screen if there are none. Otherwise
 * it fills the multiplier list, masks the goal IBAN and opens step one. The selection state
 * (TarjetasOrigen, CuentaMetaSeleccionada, MultiplicadorSeleccionado, FechaInicioStr) drives the
 * CanExecute predicates, and each setter raises CanExecuteChanged so buttons refresh.
 * ConfigurarCommand copies that state onto the goal from InputParameter and navigates to the
 * detail screen.
 */
using System.Threading.Tasks;using System.Collections.Generic;using System.Linq;using System;using System.Threading;using System.ComponentModel;using TorteZa.Core.Services;using TorteZa.Core.Models;using TorteZa.Core.JaltatixManagers.Tarjetas;using TorteZa.Core.JaltatixManagers;using TorteZa.Core.Converters;using TorteZa.Core.Presenters;using MvvmCross.Commands;using MvvmCross.Converters;using MvvmCross.ViewModels;using MvvmCross;using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;

namespace TorteZa.Core.ViewModels
{
    public class CrearMetaAhorroRedondeoPasosViewModel : BaseWizardViewModel<CrearMetaAhorroRedondeoPasosViewModelArgs>
    {
        private readonly ILocalizationService _localizationService;
        /// <summary>
        /// Cards the user has toggled on, in the order they were picked. The first entry names the
        /// step-one header. The list also gates SiguientePaso1Command and ConfigurarCommand and
        /// supplies the card numbers for the final configuration.
        /// </summary>
        List<TarjetasItemViewModel> TarjetasOrigen;
        public CrearMetaAhorroRedondeoPasosViewModel()
        {
            _localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
            TarjetasOrigen = new List<TarjetasItemViewModel>();
        }
        /// <summary>
        /// Order matters here. Cards must load before the emptiness check, and the multipliers and
        /// IBAN are only prepared once cards exist. The early return skips opening step one, and
        /// the finally block still clears IsBusy on that path.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                RutaImagen = await ObtenerImagen("ahorroredondeometawelcome");

                // Holds the busy state for one fixed second before the cards are requested.
                await Task.Delay(1000);

                await LoadTarjetas();

                // Tarjetas stays null when no card passes the filter, because LoadTarjetas only
                // assigns a non-empty list. In that case the user sees an alert and the navigation
                // stack is reset to the root.
                if (Tarjetas is null || !Tarjetas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispones de tarjetas para realizar esta operación", "","OK");
                    await _navigationService.ChangePresentation(new RootViewPresentationHint());
                    return;
                }

                LoadMultiplicadores(); 

                // Shows a masked IBAN. If the converter returns null, the value falls back to an
                // empty string.
                IbanCuentaMeta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.Meta?.Iban) ?? "";

                // Setting this to true collapses steps two and three through the setter.
                Paso1Expanded = true;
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

        #region Properties
        public override bool OcultarToolbarInferior => true;

        byte[] _rutaImagen;
        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set
            {
                SetProperty(ref _rutaImagen, value);
            }
        }

        #endregion            

        #region Métodos Carga Tarjetas
        /// <summary>
        /// Keeps only cards that are not hidden, are operable, are active, and are credit or debit
        /// cards. Each one is wrapped in a TarjetasItemViewModel. If none qualify, Tarjetas is left
        /// unchanged.
        /// </summary>
        private async Task LoadTarjetas()
        {
            var tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();

            var tarjetas = await tarjetasManager.GetMisTarjetas(true);
            if (tarjetas is not null && tarjetas.Any())
            {
                var t = tarjetas.Where(t=> !t.Oculto && t.EsOperable &&  t.InformacionGeneral.Activa && (t.Tipo == TipoTarjeta.CREDITO || t.Tipo == TipoTarjeta.DEBITO)).Select(t => new TarjetasItemViewModel(t)).ToList();
                if (t is not null && t.Any())
                {
                    Tarjetas = t;
                    foreach (var tarj in Tarjetas)
                    {
                        // Every card item shares this screen's command, so tapping any card runs
                        // ExecuteSeleccionarTarjetaCommand here.
                        tarj.SeleccionarTarjetaCommand = SeleccionarTarjetaCommand;
                    }
                }
            }
        }
        #endregion

        #region Métodos Tarjetas

        MvxAsyncCommand<TarjetasItemViewModel>? _seleccionarTarjetaCommand;

        /// <summary>
        /// The command is created on first read and cached, so bindings and card items all get the
        /// same instance.
        /// </summary>
        public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand
        {
            get => _seleccionarTarjetaCommand ?? (_seleccionarTarjetaCommand = new MvxAsyncCommand<TarjetasItemViewModel>(async (tarjeta) => await ExecuteSeleccionarTarjetaCommand(tarjeta), (tarjeta) => CanExecuteSeleccionarTarjetaCommand()));
        }

        /// <summary>
        /// Toggles one card. It keeps the item's Seleccionada flag and TarjetasOrigen in step, then
        /// rebuilds the step-one header from the first selected card and the count. Example: select
        /// A, then B, and the header shows masked A with a count of 2. Deselect A and the header
        /// moves to B with a count of 1. Deselect B too and both texts become null, which disables
        /// SiguientePaso1Command.
        /// </summary>
        private async Task ExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            try
            {
                if (tarjeta.Seleccionada == false)
                {
                    tarjeta.Seleccionada = true;
                    TarjetasOrigen.Add(tarjeta);
                }
                else
                {
                    tarjeta.Seleccionada = false;
                    TarjetasOrigen.Remove(tarjeta);
                }

                // FirstOrDefault cannot return null here because Any was checked first.
                CabeceraPaso1 = TarjetasOrigen.Any() ? StringToShortOfuscadoTarjetaConverter.OfuscarNumero(TarjetasOrigen.FirstOrDefault().Numero) + " - " + TarjetasOrigen.FirstOrDefault().Nombre : null;

                DescripcionCabeceraPaso1 = TarjetasOrigen.Any() ? string.Format(GetLocalizedText("TarjetasAsociadasNumero"), TarjetasOrigen.Count()) : null;

                // Both commands depend on TarjetasOrigen, so both must re-evaluate after every
                // toggle.
                SiguientePaso1Command.RaiseCanExecuteChanged();

                ConfigurarCommand.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }



        private bool CanExecuteSeleccionarTarjetaCommand()
        {
            return true;
        }


        /// <summary>
        /// Eligible cards shown in step one. This is null until LoadTarjetas finds at least one.
        /// </summary>
        List<TarjetasItemViewModel> tarjetas;
        public List<TarjetasItemViewModel> Tarjetas
        {
            get => tarjetas;
            set
            {
                SetProperty(ref tarjetas, value);
            }
        }
        #endregion

        #region Métodos Paso 1

        MvxAsyncCommand? _siguientePaso1Command;

        public IMvxAsyncCommand SiguientePaso1Command
        {
            get => _siguientePaso1Command ?? (_siguientePaso1Command = new MvxAsyncCommand(async () => await ExecuteSiguientePaso1Command(), () => CanExecuteSiguientePaso1Command()));
        }

        /// <summary>
        /// Opens step two, which collapses the other steps through its setter, then reports
        /// analytics step 4. The panel has already changed if the tracking call throws.
        /// </summary>
        private async Task ExecuteSiguientePaso1Command()
        {
            try
            {         
                Paso2Expanded = true;

                RegistrarSiguientePasoUnoAdobe();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }

        /// <summary>
        /// Step one can advance only while at least one card is selected.
        /// </summary>
        private bool CanExecuteSiguientePaso1Command()
        {
            return TarjetasOrigen != null && TarjetasOrigen.Any();
        }

        string cabeceraPaso1;
        public string CabeceraPaso1
        {
            get => cabeceraPaso1;
            set
            {
                SetProperty(ref cabeceraPaso1, value);
            }
        }


        string descripcionCabeceraPaso1;
        public string DescripcionCabeceraPaso1
        {
            get => descripcionCabeceraPaso1;
            set
            {
                SetProperty(ref descripcionCabeceraPaso1, value);
            }
        }

        bool paso1Expanded;
        /// <summary>
        /// Works like an accordion. Setting true closes steps two and three. Setting false changes
        /// nothing else, so all steps can end up collapsed. The chained false assignments do not
        /// cascade, because the other setters only react to true.
        /// </summary>
        public bool Paso1Expanded
        {
            get => paso1Expanded;
            set
            {
                SetProperty(ref paso1Expanded, value);

                if (value)
                    Paso2Expanded = Paso3Expanded = false;
            }
        }



        #endregion

        #region Métodos Paso 2

        MvxAsyncCommand? _seleccionarCuentaMetaCommand;

        public IMvxAsyncCommand SeleccionarCuentaMetaCommand
        {
            get => _seleccionarCuentaMetaCommand ?? (_seleccionarCuentaMetaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarCuentaMetaCommand(), () => CanExecuteSeleccionarCuentaMetaCommand()));
        }

        /// <summary>
        /// Toggles confirmation of the goal account. The CuentaMetaSeleccionada setter updates the
        /// header and the commands.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaMetaCommand()
        {
            try
            {         
                CuentaMetaSeleccionada = !CuentaMetaSeleccionada;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarCuentaMetaCommand()
        {
            return true;
        }


        MvxAsyncCommand? _siguientePaso2Command;

        public IMvxAsyncCommand SiguientePaso2Command
        {
            get => _siguientePaso2Command ?? (_siguientePaso2Command = new MvxAsyncCommand(async () => await ExecuteSiguientePaso2Command(), () => CanExecuteSiguientePaso2Command()));
        }

        /// <summary>
        /// Opens step three, which closes the others, then reports analytics step 5.
        /// </summary>
        private async Task ExecuteSiguientePaso2Command()
        {
            try
            {         
                Paso3Expanded = true;

                RegistrarSiguientePasoDosAdobe();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }

        /// <summary>
        /// Step two can advance only while the goal account is confirmed.
        /// </summary>
        private bool CanExecuteSiguientePaso2Command()
        {
            return CuentaMetaSeleccionada;
        }


        string ibancuentaMeta;
        /// <summary>
        /// Holds the masked goal IBAN set in Initialize. The step-two header is built from it.
        /// </summary>
        public string IbanCuentaMeta
        {
            get => ibancuentaMeta;
            set
            {
                SetProperty(ref ibancuentaMeta, value);

            }
        }


        string cabeceraPaso2;
        public string CabeceraPaso2
        {
            get => cabeceraPaso2;
            set
            {
                SetProperty(ref cabeceraPaso2, value);
            }
        }

        bool paso2Expanded;
        public bool Paso2Expanded
        {
            get => paso2Expanded;
            set
            {
                SetProperty(ref paso2Expanded, value);

                if (value)
                    Paso1Expanded = Paso3Expanded = false;
            }
        }

        bool cuentaMetaSeleccionada;
        /// <summary>
        /// Confirming the account sets the header to the IBAN passed through the masking converter
        /// plus a localized label. Unconfirming sets the header to null. Either way both dependent
        /// commands re-evaluate.
        /// </summary>
        public bool CuentaMetaSeleccionada
        {
            get => cuentaMetaSeleccionada;
            set
            {
                SetProperty(ref cuentaMetaSeleccionada, value);

                CabeceraPaso2 = value ? StringToShortOfuscadoCuentaConverter.OfuscarNumero(IbanCuentaMeta) + " - " + GetLocalizedText("CuentaMeta") : null;
                SiguientePaso2Command.RaiseCanExecuteChanged();

                ConfigurarCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion


        #region Métodos Paso 3

        #region Multiplicadores

        /// <summary>
        /// Multiplier options as key and label. Keys 1 to 4 are the factors. Key 0 exists only on
        /// Android, as a hint entry.
        /// </summary>
        IDictionary<int, string> _Multiplicadores;
        public IDictionary<int, string> Multiplicadores
        {
            get => _Multiplicadores;
            set
            {
                SetProperty(ref _Multiplicadores, value);
            }
        }

        KeyValuePair<int, string> _MultiplicadorSeleccionado;
        /// <summary>
        /// Before any choice this is the default pair, with key 0 and a null label. Both gates
        /// treat key 0 as no selection, which also covers the Android hint. Example: picking (0,
        /// hint) keeps SiguientePaso3Command disabled, while picking (3, "X3") enables it once a
        /// date is set. Only SiguientePaso3Command is refreshed here.
        /// </summary>
        public KeyValuePair<int, string> MultiplicadorSeleccionado 
        {
            get => _MultiplicadorSeleccionado;
            
            set
            {
                SetProperty(ref _MultiplicadorSeleccionado, value);
                SiguientePaso3Command.RaiseCanExecuteChanged();

            }
        }

        /// <summary>
        /// Builds a new dictionary on each call, in insertion order, so on Android the hint comes
        /// first.
        /// </summary>
        void LoadMultiplicadores()
        {
            var dic = new Dictionary<int,string>();

            if (App.IsAndroid()) // Para Android la primera posición como placeholder
                dic.Add(0, GetLocalizedText("FactorMultiplicadorHint"));

            dic.Add(1,"X1");
            dic.Add(2,"X2");
            dic.Add(3,"X3");
            dic.Add(4,"X4");

            Multiplicadores = dic;
        }

        MvxAsyncCommand<KeyValuePair<int,string>>? _seleccionarMultiplicadorCommand;

        public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarMultiplicadorCommand
        {
            get => _seleccionarMultiplicadorCommand ?? (_seleccionarMultiplicadorCommand = new MvxAsyncCommand<KeyValuePair<int,string>>(async (multiplicador) => await ExecuteSeleccionarMultiplicadorCommand(multiplicador), (multiplicador) => CanExecuteSeleccionarMultiplicadorCommand()));
        }

        /// <summary>
        /// Stores the picked pair. The property setter refreshes the step-three command.
        /// </summary>
        private async Task ExecuteSeleccionarMultiplicadorCommand(KeyValuePair<int,string> multiplicador)
        {
            try
            {
                MultiplicadorSeleccionado = multiplicador;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarMultiplicadorCommand()
        {
            return true;
        }

        #endregion

        #region Fecha inicio

        MvxAsyncCommand? _seleccionarFechaInicioCommand;

        public IMvxAsyncCommand SeleccionarFechaInicioCommand
        {
            get => _seleccionarFechaInicioCommand ?? (_seleccionarFechaInicioCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaInicioCommand(), () => CanExecuteSeleccionarFechaInicioCommand()));
        }

        /// <summary>
        /// Opens a date picker limited to dates from now up to the goal's FechaObjetivo. It starts
        /// on the current start date, or on today if there is none. InputParameter.Meta is read
        /// here without a null check.
        /// </summary>
        private async Task ExecuteSeleccionarFechaInicioCommand()
        {
            try
            {
                var fecha = await _dialogService.DatePickerAsync(new DatePickerDialogConfig {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                OkText = GetLocalizedSharedText("Aceptar"),
                IsCancellable = true,
                MaximumDate = InputParameter.Meta.FechaObjetivo,
                MinimumDate = DateTime.Now,
                SelectedDate = FechaInicio ?? DateTime.Now
                });
                // A cancelled picker clears both fields, which disables both commands that depend
                // on the date.
                if (fecha != null)
                {
                    FechaInicio = fecha;
                    // The "dd/MM/yyyy" pattern gives a two-digit day and month and a four-digit
                    // year. In .NET the "/" in this pattern uses the current culture's date
                    // separator, so for day 5 and month 3 with a slash separator the text begins
                    // "05/03/".
                    FechaInicioStr = fecha.Value.ToString("dd/MM/yyyy");
                }
                else
                {
                    FechaInicio = null;
                    FechaInicioStr = string.Empty;
                }
            } catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarFechaInicioCommand()
        {
            return true;
        }

        string fechaInicioStr;
        /// <summary>
        /// The date text, not FechaInicio, is what both gates check, so the two must be set
        /// together.
        /// </summary>
        public string FechaInicioStr
        {
            get => fechaInicioStr;
            set
            {
                SetProperty(ref fechaInicioStr, value);

                SiguientePaso3Command.RaiseCanExecuteChanged();
                ConfigurarCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region Siguiente
        MvxAsyncCommand? _siguientePaso3Command;

        public IMvxAsyncCommand SiguientePaso3Command
        {
            get => _siguientePaso3Command ?? (_siguientePaso3Command = new MvxAsyncCommand(async () => await ExecuteSiguientePaso3Command(), () => CanExecuteSiguientePaso3Command()));
        }

        /// <summary>
        /// Closes step three without opening another step. The header is built by formatting a
        /// localized template with the multiplier key, so key 2 puts 2 into the template. Analytics
        /// step 6 is then reported.
        /// </summary>
        private async Task ExecuteSiguientePaso3Command()
        {
            try
            {
                Paso3Expanded = false;

                CabeceraPaso3 = string.Format(GetLocalizedText("FactorMultiplicadorTitulo"),MultiplicadorSeleccionado.Key) ?? "";

                RegistrarSiguientePasoTresAdobe();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }

        private bool CanExecuteSiguientePaso3Command()
        {
            // Step three can advance only when a real multiplier (key not 0) and a start date are
            // both set.
            return MultiplicadorSeleccionado.Key != default && !string.IsNullOrEmpty(FechaInicioStr);
        }
        #endregion

        string cabeceraPaso3;
        /// <summary>
        /// Changing this also refreshes ConfigurarCommand.
        /// </summary>
        public string CabeceraPaso3
        {
            get => cabeceraPaso3;
            set
            {
                SetProperty(ref cabeceraPaso3, value);

                ConfigurarCommand.RaiseCanExecuteChanged();
            }
        }

        bool paso3Expanded;
        /// <summary>
        /// Same accordion rule: setting true closes steps one and two.
        /// </summary>
        public bool Paso3Expanded
        {
            get => paso3Expanded;
            set
            {
                SetProperty(ref paso3Expanded, value);

                if (value)
                    Paso2Expanded = Paso1Expanded = false;
            }
        }


        DateTime? fechaInicio;
        /// <summary>
        /// The picker handler sets this together with FechaInicioStr, so a non-empty FechaInicioStr
        /// means this has a value.
        /// </summary>
        public DateTime? FechaInicio
        {
            get => fechaInicio;
            set
            {
                SetProperty(ref fechaInicio, value);

                SiguientePaso3Command.RaiseCanExecuteChanged();

                ConfigurarCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region Métodos Configurar

        MvxAsyncCommand? _configurarCommand;

        public IMvxAsyncCommand ConfigurarCommand
        {
            get => _configurarCommand ?? (_configurarCommand = new MvxAsyncCommand(async () => await ExecuteConfigurarCommand(), () => CanExecuteConfigurarCommand()));
        }

        /// <summary>
        /// Reports analytics step 7 first. It then fills the goal taken from InputParameter with
        /// the start date, a localized method label and a single round-up entry. Next it builds the
        /// detail-screen arguments from that goal and masked card labels, and navigates.
        /// </summary>
        private async Task ExecuteConfigurarCommand()
        {
            try
            {
                RegistrarConfigurarAdobe();

                var meta = InputParameter.Meta;
                // Calling .Value relies on CanExecuteConfigurarCommand, which requires a non-empty
                // FechaInicioStr.
                meta.FechaInicio = FechaInicio.Value;
                meta.Metodo = GetLocalizedText("Metodo");
                meta.MetodosAhorroAsociados = new MetodosAhorroAsociados()
                {
                    RedondeosTarjeta = new List<RedondeoTarjeta>() {
                            new RedondeoTarjeta() {
                            // No goal id is set here, so it keeps its default. The card numbers
                            // follow the order in which the cards were selected.
                            IdMeta = default,
                            CuentaMetasDestinoIban = meta.Iban,
                            FactorMultiplicador = MultiplicadorSeleccionado.Key,
                            FechaComienzo = FechaInicio,
                            PanTarjetasOrigen = TarjetasOrigen.Select(tarjeta => tarjeta.Numero).ToList(),
                            FechaCreacion = DateTime.Now
                            }
                        }
                    };

                // Passes the goal filled above and, for display, masked "number - name" labels in
                // the same order as the card numbers.
                var parameters = new CrearMetaAhorroRedondeoDetalleViewModelArgs()
                {                
                    IdOperacion = InputParameter.IdOperacion,
                    Meta = meta,
                    Flat = InputParameter.Flat,
                    TarjetasAsociadas = TarjetasOrigen.Select(tarjeta => StringToShortOfuscadoTarjetaConverter.OfuscarNumero(tarjeta.Numero) + " - " + tarjeta.Nombre).ToList()
                };

                await _navigationService.Navigate<CrearMetaAhorroRedondeoDetalleViewModel, CrearMetaAhorroRedondeoDetalleViewModelArgs>(parameters);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Requires the confirmed account, at least one card, a non-zero multiplier and a start
        /// date. It does not require that step three's next button was pressed.
        /// </summary>
        private bool CanExecuteConfigurarCommand()
        {
            if (CuentaMetaSeleccionada && TarjetasOrigen != null && TarjetasOrigen.Any() &&
                MultiplicadorSeleccionado.Key != default &&
                !string.IsNullOrEmpty(FechaInicioStr))
                return true;
            else
                return false;
        }

        #endregion


        #region Datalayer

        /// <summary>
        /// Supplies no data layer. This screen sends analytics only through the explicit TrackState
        /// calls in the step handlers.
        /// </summary>
        public override Dictionary<string, string>? GenerarDataLayer() => null;

        #region Adobe

        /// <summary>
        /// Reports wizard step 4. The step number appears in the subsection text, the process step
        /// and the event. The Flat values are read null-conditionally, so a missing Flat sends
        /// nulls instead of throwing.
        /// </summary>
        void RegistrarSiguientePasoUnoAdobe()
        {
            var adobeValues = new AdobeAnalyticsService.DataLayerBuilder()
                            .WithSubsections("mis finanzas", "mis metas", "crear meta", "4 cuenta a descontar ahorro", "", "")
                            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                            .WithProductName(InputParameter?.Flat?.ProductName)
                            .WithProcessTerm("redondeo")
                            .WithProductArea("particulares")
                            .WithProductType("cuentas")
                            .WithProcessStep("4")
                            .WithProductCode(InputParameter?.Flat?.ProductCode)
                            .WithProcessStatus("en curso")
                            .WithProcessType("operativa cliente")
                            .WithProcessName(InputParameter?.Flat?.ProcessName)
                            .WithTransactionID(InputParameter?.Flat?.TransactionId)
                            .WithEvent(4, InputParameter?.Flat?.TransactionId)
                            .Build();

            TrackState(adobeValues);
        }

        /// <summary>
        /// Reports wizard step 5 in the same way, when step two advances.
        /// </summary>
        void RegistrarSiguientePasoDosAdobe()
        {
            var adobeValues = new AdobeAnalyticsService.DataLayerBuilder()
                            .WithSubsections("mis finanzas", "mis metas", "crear meta", "5 cuenta a depositar ahorro", "", "")
                            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                            .WithProductName(InputParameter?.Flat?.ProductName)
                            .WithProcessTerm("redondeo")
                            .WithProductArea("particulares")
                            .WithProductType("cuentas")
                            .WithProductCode(InputParameter?.Flat?.ProductCode)
                            .WithProcessStep("5")
                            .WithProcessStatus("en curso")
                            .WithProcessType("operativa cliente")
                            .WithProcessName(InputParameter?.Flat?.ProcessName)
                            .WithTransactionID(InputParameter?.Flat?.TransactionId)
                            .WithEvent(5, InputParameter?.Flat?.TransactionId)
                            .Build();

            TrackState(adobeValues);
        }

        /// <summary>
        /// Reports wizard step 6 in the same way, when step three is completed.
        /// </summary>
        void RegistrarSiguientePasoTresAdobe()
        {
            var adobeValues = new AdobeAnalyticsService.DataLayerBuilder()
                            .WithSubsections("mis finanzas", "mis metas", "crear meta", "6 periodicidad", "", "")
                            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                            .WithProductName(InputParameter?.Flat?.ProductName)
                            .WithProcessTerm("redondeo")
                            .WithProductArea("particulares")
                            .WithProductType("cuentas")
                            .WithProcessStep("6")
                            .WithProductCode(InputParameter?.Flat?.ProductCode)
                            .WithProcessStatus("en curso")
                            .WithProcessType("operativa cliente")
                            .WithProcessName(InputParameter?.Flat?.ProcessName)
                            .WithTransactionID(InputParameter?.Flat?.TransactionId)
                            .WithEvent(6, InputParameter?.Flat?.TransactionId)
                            .Build();

            TrackState(adobeValues);
        }

        /// <summary>
        /// Reports wizard step 7 in the same way, before the configuration is built.
        /// </summary>
        void RegistrarConfigurarAdobe()
        {
            var adobeValues = new AdobeAnalyticsService.DataLayerBuilder()
                            .WithSubsections("mis finanzas", "mis metas", "crear meta", "7 configurar metodo", "", "")
                            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                            .WithProductName(InputParameter?.Flat?.ProductName)
                            .WithProcessTerm("redondeo")
                            .WithProductArea("particulares")
                            .WithProcessStep("7")
                            .WithProductType("cuentas")
                            .WithProductCode(InputParameter?.Flat?.ProductCode)
                            .WithProcessStatus("en curso")
                            .WithProcessType("operativa cliente")
                            .WithProcessName(InputParameter?.Flat?.ProcessName)
                            .WithTransactionID(InputParameter?.Flat?.TransactionId)
                            .WithEvent(7, InputParameter?.Flat?.TransactionId)
                            .Build();

            TrackState(adobeValues);

        }
        #endregion

        #endregion
    }
}
