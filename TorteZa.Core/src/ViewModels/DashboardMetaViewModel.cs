/*
 * Drives a savings-goal dashboard screen. Initialize loads the goal's movements once through the
 * metas manager, copies header values from the navigation input, maps the goal's savings methods
 * into list items, sets the period title and builds the chart. The period arrows move FechaActual
 * by one or four months and rebuild the chart from the cached movements. Tapping a chart point
 * filters those same movements and opens a detail screen. The other commands open follow-up
 * screens, filling the shared _flat analytics object first. The app-wide masking flag in App
 * decides whether amounts show or are hidden behind a fixed mask.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Mobile.Platform.Media;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// InputParameter is typed as DashboardMetaViewModelArgs. It supplies the goal, the list of
    /// goals, the transfer permission and the incoming analytics object that the members below
    /// read.
    /// </summary>
    public class DashboardMetaViewModel : BaseOperativesViewModel<DashboardMetaViewModelArgs>
    {
        /// <summary>
        /// Holds the movements that LoadMovimientos fetches once. Chart building and chart-point
        /// selection both filter this cached list, so moving between periods never queries the
        /// service again.
        /// </summary>
        GetMovimientosMetaResponse responseMovimientos;
        private int year = DateTime.Now.Year;
        /// <summary>
        /// Stays null until UpdateTitulo finds a periodic transfer, and nothing clears it
        /// afterwards. Only Mensual selects monthly steps, monthly titles and weekly buckets. Any
        /// other value, including null, uses four-month periods.
        /// </summary>
        private Periodicidad? periodicidad;
        /// <summary>
        /// Resolved from the MvvmCross IoC container when the view model is constructed. Only
        /// LoadMovimientos uses it.
        /// </summary>
        private readonly IConsultasMetasManager _consultasMetasManager;
        /// <summary>
        /// Analytics data handed to follow-up screens. Initialize sets it, and several commands
        /// overwrite its fields before navigating. Those values stay on this one shared object, so
        /// a later command sees fields an earlier command set.
        /// </summary>
        private PropiedadesFlat _flat;

        public DashboardMetaViewModel()
        {
            _consultasMetasManager = Mvx.IoCProvider.Resolve<IConsultasMetasManager>();
        }

        #region Initializations
        /// <summary>
        /// The order of steps matters. Movements must load before CrearGraficaMeta reads them.
        /// ActualizarEstado sets Estado before GetOperativas chooses pause or resume. UpdateTitulo
        /// sets periodicidad before the chart is built. _flat must exist before
        /// RegistrarInicioDashboard reads it. Any exception goes to HandleTalvotixError, and the
        /// finally block clears IsBusy either way.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                // The chart period starts at the current moment. The period arrow commands later
                // shift this value and test it against today and the goal's start date.
                FechaActual = DateTime.Now;
                Title = GetLocalizedText("Title");
                // The app-wide flag is nullable, and an unset flag counts as not masked.
                OcultarInfoSensible = App.OcultarInfoSensibleGeneral.HasValue ? App.OcultarInfoSensibleGeneral.Value : false;

                await LoadMovimientos();

                Nombre = InputParameter.Meta.Nombre;
                AhorroStr = InputParameter.Meta.AhorroStr;
                ObjetivoStr = InputParameter.Meta.ObjetivoStr;
                ImporteAhorro = InputParameter.Meta.ImporteAhorro;
                Importe = InputParameter.Meta.Importe;
                // Besides returning the items, this call hides and disables the add entry for each
                // method type the goal already has.
                MetodosDeAhorros = MappingMetodosAhorro(InputParameter?.Meta?.MetodosAhorroAsociados);
                ActualizarEstado();
                Operations = GetOperativas();
                ImagenMeta = InputParameter.Meta.ImagenMeta;
                AvaibleLimitPercent = InputParameter.Meta.AvaibleLimitPercent;
                FechaCumplir = InputParameter?.Meta?.FechaLimite.ToString("dd/MM/yyyy");
                FechaCumplirStr = GetLocalizedText("FechaCumplirStr");
                UpdateTitulo();
                CrearGraficaMeta();
                // Falls back to a new instance when the input carries none. This lets later
                // commands assign _flat fields directly.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat();
                RegistrarInicioDashboard();
                // The mask toggle is offered only when the user's profile enables it. Missing
                // profile data turns it off, and that also disables ActivarModoDiscretoCommand
                // through the property setter.
                ModoDiscretoVisible = App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo ?? false;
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
        /// Runs each time the view appears. It re-reads the app-wide masking flag, because
        /// ExecuteActivarModoDiscretoCommand stores the flag in App, then re-applies the mask to
        /// the items and the total. The method is async void and nothing awaits it, so its
        /// exceptions are caught and handled here.
        /// </summary>
        public override async void ViewAppearing()
        {
            base.ViewAppearing();

            try
            {
                OcultarInfoSensible = App.OcultarInfoSensibleGeneral.HasValue ? App.OcultarInfoSensibleGeneral.Value : false;
                ActualizarModoDiscreto();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        #region Titulo Grafica
        /// <summary>
        /// Sets the chart title for the period that contains FechaActual. A monthly periodicity
        /// gives the upper-cased month name and two-digit year. Otherwise the year is cut into
        /// blocks of four months. Example: non-monthly with FechaActual in May gives month 5, which
        /// is over 4 and at most 8, so the title is "Segundo Cuatrimestre" plus the two-digit year.
        /// </summary>
        private void UpdateTitulo()
        {
            var transferenciaPeriodicas = InputParameter?.Meta?.MetodosAhorroAsociados?.TransferenciasPeriodicas;
            // Only the first periodic transfer decides the periodicity. With no transfers,
            // periodicidad keeps whatever value it already had.
            if (transferenciaPeriodicas?.Count() > 0)
                periodicidad = transferenciaPeriodicas?.ElementAt(0).Periodicidad;
            if (periodicidad == Periodicidad.Mensual)
                TituloGrafica = FechaActual.ToString("MMMM yy").ToUpper();
            else
            {
                // Months 1–4, 5–8 and 9–12 map to the first, second and third block in that order.
                if (FechaActual.Month <= 4)
                    TituloGrafica = $"Primer Cuatrimestre {FechaActual:yy}";
                else if (FechaActual.Month > 4 && FechaActual.Month <= 8)
                    TituloGrafica = $"Segundo Cuatrimestre {FechaActual:yy}";
                else
                    TituloGrafica = $"Tercer Cuatrimestre {FechaActual:yy}";
            }
        }
        #endregion

        #region Mapping
        /// <summary>
        /// Flattens the three kinds of savings method into one list, in this order: periodic
        /// transfers, then percentage-of-income, then card round-ups. Every item gets the shared
        /// edit and menu commands. It gets the delete command only when the goal has more than one
        /// method in total. An item from each kind also turns off the matching add entry.
        /// </summary>
        private IEnumerable<TransferenciaPeriodicaPorcentajeItemViewModel> MappingMetodosAhorro(MetodosAhorroAsociados metodosAhorroMeta)
        {


            List<TransferenciaPeriodicaPorcentajeItemViewModel> viewModels = new List<TransferenciaPeriodicaPorcentajeItemViewModel>();

            // This is a nullable sum. If any of the three collections is null, the total is null
            // and the comparison below is false. Example: one periodic transfer plus one
            // percentage plus zero round-ups gives 2, so delete is offered. One method alone gives
            // 1, so no item gets a delete action.
            var numeroMetodos = metodosAhorroMeta?.AhorrosPorcentualesIngresos?.Count() + metodosAhorroMeta?.TransferenciasPeriodicas?.Count() + metodosAhorroMeta?.RedondeosTarjeta?.Count();
            bool eliminarVisible = numeroMetodos > 1;

            if (metodosAhorroMeta.TransferenciasPeriodicas != null && metodosAhorroMeta.TransferenciasPeriodicas.Any())
            {
                // Goes through the property setter, so the add-periodic command is also disabled.
                // This keeps a goal to one add path per method type.
                AgregarMetodoAhorroPeriodicoVisible = false;
                foreach (var metodo in metodosAhorroMeta.TransferenciasPeriodicas)
                {
                    // Periodic item: the source account goes through the account-masking
                    // converter. A missing start date shows as an empty string. The amount is
                    // converted to double for AmountViewModel with the euro sign. The masked text
                    // and its initial visibility follow the app-wide flag, and
                    // ActualizarModoDiscreto later updates visibility on these same item
                    // instances.
                    TransferenciaPeriodicaPorcentajeItemViewModel vModel = new TransferenciaPeriodicaPorcentajeItemViewModel
                    {
                        Estado = metodo.Estado,
                        FechaCreacion = metodo.FechaCreacion,
                        CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(metodo.CuentaOrigenCcc),
                        CuentaAsociadaStr = GetLocalizedText("CuentaAsociadaStr"),
                        FechaInicio = metodo.FechaComienzo != null ? metodo.FechaComienzo.Value.ToString("dd/MM/yyyy") : string.Empty,
                        FechaInicioStr = GetLocalizedText("FechaInicioStr"),
                        EliminarVisible = eliminarVisible,
                        Id = metodo.Id,
                        Tipo = metodo.Tipo,
                        EditarMetodoAhorroCommand = EditarMetodoAhorroCommand,
                        EliminarMetodoAhorroCommand = eliminarVisible ? EliminarMetodoAhorroCommand : null,
                        MostrarMenuCommand = MostrarMenuCommand,
                        EditarStr = GetLocalizedText("EditarStr"),
                        EliminarStr = GetLocalizedText("EliminarStr"),
                        ImporteStr = GetLocalizedText("ImporteStr"),
                        Importe = new AmountViewModel(Convert.ToDouble(metodo.Importe), "€"),
                        PeriodicidadStr = GetLocalizedText("PeriodicidadStr"),
                        Periodicidad = metodo.Periodicidad.ToString(),
                        Descripcion = GetLocalizedText("AhorroPeriodico"),
                        AhorroTotalPeriodoStr = GetLocalizedText("AhorroTotalPeriodo"),
                        ImporteDiscreto = "**** €",
                        ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral ?? false
                    };

                    viewModels.Add(vModel);
                }
            }

            if (metodosAhorroMeta.AhorrosPorcentualesIngresos != null && metodosAhorroMeta.AhorrosPorcentualesIngresos.Any())
            {
                AgregarMetodoAhorroPorcentajeVisible = false;
                foreach (var metodo in metodosAhorroMeta.AhorrosPorcentualesIngresos)
                {
                    // Percentage item: the first four characters of the IBAN are dropped before
                    // masking. The percentage displays with a space and a percent sign, so 10
                    // becomes "10 %". The maximum savings limit is shown as a euro amount.
                    TransferenciaPeriodicaPorcentajeItemViewModel vModel = new TransferenciaPeriodicaPorcentajeItemViewModel
                    {
                        Estado = metodo.Estado,
                        FechaCreacion = metodo.FechaCreacion,
                        CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(metodo.IbanCuentaOrigen.Substring(4)),
                        CuentaAsociadaStr = GetLocalizedText("CuentaAsociadaStr"),
                        FechaInicio = metodo.FechaInicio.ToString("dd/MM/yyyy"),
                        FechaInicioStr = GetLocalizedText("FechaInicioStr"),
                        EliminarVisible = eliminarVisible,
                        Id = metodo.Id,
                        Tipo = metodo.Tipo,
                        EditarMetodoAhorroCommand = EditarMetodoAhorroCommand,
                        EliminarMetodoAhorroCommand = eliminarVisible ? EliminarMetodoAhorroCommand : null,
                        MostrarMenuCommand = MostrarMenuCommand,
                        EditarStr = GetLocalizedText("EditarStr"),
                        EliminarStr = GetLocalizedText("EliminarStr"),
                        PorcentajeStr = GetLocalizedText("PorcentajeStr"),
                        Porcentaje = $"{metodo.Porcentaje} %",
                        LimiteStr = GetLocalizedText("LimiteStr"),
                        Limite = new AmountViewModel(Convert.ToDouble(metodo.LimiteAhorroMaximo), "€"),
                        Descripcion = GetLocalizedText("AhorroPorcentaje"),
                        AhorroTotalPeriodoStr = GetLocalizedText("AhorroTotalPeriodo"),
                        ImporteDiscreto = "**** €",
                        ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral ?? false
                    };

                    viewModels.Add(vModel);
                }
            }

            if (metodosAhorroMeta.RedondeosTarjeta != null && metodosAhorroMeta.RedondeosTarjeta.Any())
            {
                AgregarMetodoAhorroRedondeoVisible = false;
                foreach (var metodo in metodosAhorroMeta.RedondeosTarjeta)
                {
                    // Builds a newline-separated list of masked card numbers with no newline after
                    // the last one. Example: cards A and B give "maskedA\nmaskedB". A round-up
                    // with no cards shows an empty string.
                    string cuentas = string.Empty;
                    if (metodo?.PanTarjetasOrigen?.Any() == true)
                    {
                        foreach (var item in metodo.PanTarjetasOrigen)
                        {
                            // The position in the list decides whether a separator follows the
                            // card.
                            var index = metodo.PanTarjetasOrigen.IndexOf(item);
                            if (index == metodo?.PanTarjetasOrigen?.Count - 1)
                            {
                                cuentas += StringToShortOfuscadoTarjetaConverter.OfuscarNumero(item);
                            }
                            else
                            {
                                cuentas = cuentas + StringToShortOfuscadoTarjetaConverter.OfuscarNumero(item) + "\n";
                            }
                        }
                    }
                    // A missing accumulated amount displays as zero euros.
                    decimal acumulado = default(decimal);
                    if (metodo.Acumulado.HasValue)
                    {
                        acumulado = metodo.Acumulado.Value;
                    }
                    // Round-up item: the card list replaces the account and uses a different
                    // label. The multiplier is formatted with "N0", with no decimals, into the
                    // localized round-up template.
                    TransferenciaPeriodicaPorcentajeItemViewModel vModel = new TransferenciaPeriodicaPorcentajeItemViewModel
                    {
                        Estado = metodo.Estado,
                        FechaCreacion = metodo.FechaCreacion,
                        CuentaAsociada = cuentas,
                        CuentaAsociadaStr = GetLocalizedText("TarjetasAsociadasStr"),
                        FechaInicio = metodo.FechaComienzo.Value.ToString("dd/MM/yyyy"),
                        FechaInicioStr = GetLocalizedText("FechaInicioStr"),
                        EliminarVisible = eliminarVisible,
                        Id = metodo.Id,
                        Tipo = metodo.Tipo,
                        EditarMetodoAhorroCommand = EditarMetodoAhorroCommand,
                        EliminarMetodoAhorroCommand = eliminarVisible ? EliminarMetodoAhorroCommand : null,
                        MostrarMenuCommand = MostrarMenuCommand,
                        EditarStr = GetLocalizedText("EditarStr"),
                        EliminarStr = GetLocalizedText("EliminarStr"),
                        Descripcion = GetLocalizedText("AhorroRedondeo"),
                        TipoRedondeo = GetLocalizedText("TipoRedondeo"),
                        TipoRedondeoStr = string.Format(GetLocalizedText("TipoRedondeoStr"), metodo.FactorMultiplicador.ToString("N0")),
                        AhorroTotalPeriodoStr = GetLocalizedText("AhorroTotalPeriodo"),
                        Acumulado = new AmountViewModel(Convert.ToDouble(acumulado), "€"),
                        ImporteDiscreto = "**** €",
                        ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral ?? false
                    };

                    viewModels.Add(vModel);
                }
            }

            return viewModels;
        }
        #endregion

        #region Acciones
        /// <summary>
        /// Copies the goal's state from the input and sets the label and the Activada switch.
        /// States other than Activa and Pausada leave the previous label and switch untouched.
        /// </summary>
        private void ActualizarEstado()
        {
            Estado = InputParameter.Meta.Estado;
            switch (Estado)
            {
                case EstadoMeta.Activa:
                    EstadoStr = GetLocalizedText("MetaActivada");
                    Activada = true;
                    break;
                case EstadoMeta.Pausada:
                    EstadoStr = GetLocalizedText("MetaPausada");
                    Activada = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the operations menu with three to five entries. The transfer entry appears only
        /// when the input permits it. Contribution, withdrawal and delete always appear. Pause
        /// appears for an active goal, resume for a paused one, and neither for any other state.
        /// Each entry's Accion carries the command that runs when it is picked.
        /// </summary>
        private List<Enlace> GetOperativas()
        {
            List<Enlace> operativas = new List<Enlace>();

            if (InputParameter.PermiteTraspasoEntreMetas)
            {
                operativas.Add(new Enlace(0, "Traspaso entre\nMetas", string.Empty, "icon_transfer_bag_inverse", new Accion() { Tipo = TipoAccion.DesarrollosOCommand, Texto = "TraspasoMeta", Valor = "app:Metas", CommandToExecute = TraspasoMetaViewModelCommand }));
            }
            operativas.Add(new Enlace(0, "Aportación\nextraordinaria", string.Empty, "icon_aportacion", new Accion() { Tipo = TipoAccion.DesarrollosOCommand, Texto = "AportacionExtraordinariaMetas", Valor = "app:Metas", CommandToExecute = AportacionExtraordinariaMetasCommand }));
            operativas.Add(new Enlace(1, "Retirada\nextraordinaria", string.Empty, "icon_retirada", new Accion() { Tipo = TipoAccion.DesarrollosOCommand, Texto = "RetiradaExtraordinariaMetas", Valor = "app:Metas", CommandToExecute = RetiradaExtraordinariaMetasCommand }));
            if (Estado == EstadoMeta.Activa)
            {
                operativas.Add(new Enlace(2, "Pausar meta", string.Empty, "icon_pausa", new Accion() { Tipo = TipoAccion.DesarrollosOCommand, Texto = "PausarMeta", Valor = "app:Metas", CommandToExecute = PausarMetasCommand }));
            }
            else if (Estado == EstadoMeta.Pausada)
            {
                operativas.Add(new Enlace(2, "Reanudar meta", string.Empty, "icon_play", new Accion() { Tipo = TipoAccion.DesarrollosOCommand, Texto = "ReanudarMeta", Valor = "app:Metas", CommandToExecute = ReanudarMetasCommand }));
            }
            operativas.Add(new Enlace(3, "Eliminar meta", string.Empty, "laf_papelera_eliminar", new Accion() { Tipo = TipoAccion.DesarrollosOCommand, Texto = "EliminarMeta", Valor = "app:Metas", CommandToExecute = EliminarMetasCommand }));

            return operativas;
        }

        #endregion
        #endregion
        #region Properties

        /// <summary>
        /// Each command field is created lazily on the first read of its property and reused
        /// afterwards. This way RaiseCanExecuteChanged reaches the same instance the view bound to.
        /// </summary>
        private IMvxAsyncCommand _AgregarMetodoAhorroPeriodicoCommand;
        private bool _AgregarMetodoAhorroPeriodicoVisible = true;
        private IMvxAsyncCommand _AgregarMetodoAhorroPorcentajeCommand;
        private bool _AgregarMetodoAhorroPorcentajeVisible = true;
        private IMvxAsyncCommand _AgregarMetodoAhorroRedondeoCommand;
        private bool _AgregarMetodoAhorroRedondeoVisible = true;
        private IMvxAsyncCommand _IrPeriodoAnteriorCommand;
        private IMvxAsyncCommand _IrPeriodoPosteriorCommand;
        private IMvxAsyncCommand<ChartDataPointMeta> _seleccionarValorGraficaCommand;
        private IMvxAsyncCommand _editarMetaCommand;
        private IMvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel> _editarMetodoAhorroCommand;
        private IMvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel> _eliminarMetodoAhorroCommand;
        private IMvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel> _mostrarMenuCommand;
        private IMvxAsyncCommand _cambiarImagenCategoriaCommand;
        private IMvxAsyncCommand _modificarEstadoMetaCommand;
        private IMvxAsyncCommand _ReanudarMetasCommand;
        private IMvxAsyncCommand _PausarMetasCommand;
        private IMvxAsyncCommand _EliminarMetasCommand;
        private IMvxAsyncCommand _AportacionExtraordinariaMetasCommand;
        private IMvxAsyncCommand _RetiradaExtraordinariaMetasCommand;
        private IMvxAsyncCommand _traspasoMetaViewModelCommand;
        private IMvxCommand _activarModoDiscretoCommand;

        /// <summary>
        /// Enabled only while the add-periodic entry is visible. It passes the goal and the input's
        /// own Flat, not _flat, to the add screen.
        /// </summary>
        public IMvxAsyncCommand AgregarMetodoAhorroPeriodicoCommand
        {
            get => _AgregarMetodoAhorroPeriodicoCommand ?? (_AgregarMetodoAhorroPeriodicoCommand =
                       new MvxAsyncCommand(async () => await ExecuteAgregarMetodoAhorroPeriodicoCommand(),
                           () => CanExecuteAgregarMetodoAhorroPeriodicoCommand()));
        }

        private async Task ExecuteAgregarMetodoAhorroPeriodicoCommand()
        {
            try
            {
                AgregarMetodoAhorroPeriodicoViewModelArgs argumentos = new AgregarMetodoAhorroPeriodicoViewModelArgs()
                {
                    Flat = InputParameter.Flat,
                    Meta = InputParameter.Meta
                };
                await _navigationService.Navigate<AgregarMetodoAhorroPeriodicoViewModel, AgregarMetodoAhorroPeriodicoViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteAgregarMetodoAhorroPeriodicoCommand()
        {
            return AgregarMetodoAhorroPeriodicoVisible;
        }

        /// <summary>
        /// The setter also raises CanExecuteChanged, which keeps the command's enabled state in
        /// step with the entry's visibility.
        /// </summary>
        public bool AgregarMetodoAhorroPeriodicoVisible
        {
            get => _AgregarMetodoAhorroPeriodicoVisible;
            set
            {
                SetProperty(ref _AgregarMetodoAhorroPeriodicoVisible, value, "AgregarMetodoAhorroPeriodicoVisible");
                AgregarMetodoAhorroPeriodicoCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Same pattern as the periodic add: enabled while its entry is visible, and it forwards
        /// the goal and the input Flat.
        /// </summary>
        public IMvxAsyncCommand AgregarMetodoAhorroPorcentajeCommand
        {
            get => _AgregarMetodoAhorroPorcentajeCommand ?? (_AgregarMetodoAhorroPorcentajeCommand =
                       new MvxAsyncCommand(async () => await ExecuteAgregarMetodoAhorroPorcentajeCommand(),
                           () => CanExecuteAgregarMetodoAhorroPorcentajeCommand()));
        }

        private async Task ExecuteAgregarMetodoAhorroPorcentajeCommand()
        {
            try
            {
                AgregarMetodoAhorroPorcentajeViewModelArgs argumentos = new AgregarMetodoAhorroPorcentajeViewModelArgs()
                {
                    Flat = InputParameter.Flat,
                    Meta = InputParameter.Meta
                };
                await _navigationService.Navigate<AgregarMetodoAhorroPorcentajeViewModel, AgregarMetodoAhorroPorcentajeViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteAgregarMetodoAhorroPorcentajeCommand()
        {
            return AgregarMetodoAhorroPorcentajeVisible;
        }

        /// <summary>
        /// MappingMetodosAhorro sets this to false once a percentage method exists, which also
        /// disables the command.
        /// </summary>
        public bool AgregarMetodoAhorroPorcentajeVisible
        {
            get => _AgregarMetodoAhorroPorcentajeVisible;
            set
            {
                SetProperty(ref _AgregarMetodoAhorroPorcentajeVisible, value, "AgregarMetodoAhorroPorcentajeVisible");
                AgregarMetodoAhorroPorcentajeCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Same pattern for round-ups: enabled while its entry is visible, and it forwards the goal
        /// and the input Flat.
        /// </summary>
        public IMvxAsyncCommand AgregarMetodoAhorroRedondeoCommand
        {
            get => _AgregarMetodoAhorroRedondeoCommand ?? (_AgregarMetodoAhorroRedondeoCommand =
                       new MvxAsyncCommand(async () => await ExecuteAgregarMetodoAhorroRedondeoCommand(),
                           () => CanExecuteAgregarMetodoAhorroRedondeoCommand()));
        }

        private async Task ExecuteAgregarMetodoAhorroRedondeoCommand()
        {
            try
            {
                AgregarMetodoAhorroRedondeoViewModelArgs argumentos = new AgregarMetodoAhorroRedondeoViewModelArgs()
                {
                    Flat = InputParameter.Flat,
                    Meta = InputParameter.Meta
                };
                await _navigationService.Navigate<AgregarMetodoAhorroRedondeoViewModel, AgregarMetodoAhorroRedondeoViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteAgregarMetodoAhorroRedondeoCommand()
        {
            return AgregarMetodoAhorroRedondeoVisible;
        }

        /// <summary>
        /// MappingMetodosAhorro sets this to false once a round-up method exists, which also
        /// disables the command.
        /// </summary>
        public bool AgregarMetodoAhorroRedondeoVisible
        {
            get => _AgregarMetodoAhorroRedondeoVisible;
            set
            {
                SetProperty(ref _AgregarMetodoAhorroRedondeoVisible, value, "AgregarMetodoAhorroRedondeoVisible");
                AgregarMetodoAhorroRedondeoCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Enabled only while ModoDiscretoVisible is true, which comes from the user's profile.
        /// </summary>
        public IMvxCommand ActivarModoDiscretoCommand
        {
            get => _activarModoDiscretoCommand ?? (_activarModoDiscretoCommand =
                new MvxCommand(ExecuteActivarModoDiscretoCommand, CanExecuteActivarModoDiscretoCommand));
        }
        /// <summary>
        /// Flips the local flag and stores it in App, so ViewAppearing here and on return picks it
        /// up. It then applies the mask right away.
        /// </summary>
        private void ExecuteActivarModoDiscretoCommand()
        {
            OcultarInfoSensible = !OcultarInfoSensible;
            App.OcultarInfoSensibleGeneral = OcultarInfoSensible;
            ActualizarModoDiscreto();
        }

        private bool CanExecuteActivarModoDiscretoCommand()
        {
            return ModoDiscretoVisible;
        }

        /// <summary>
        /// Applies the current masking to every list item and to the chart total. The Select with a
        /// side effect is forced by ToList. Without ToList, the lazy query would never run and the
        /// items would keep their old visibility. The total becomes the fixed mask or the static
        /// total kept on InformeMetasViewModel.
        /// </summary>
        private void ActualizarModoDiscreto()
        {
            if (MetodosDeAhorros != null)
            {
                _ = MetodosDeAhorros.Select(v => { v.ImporteDiscretoVisible = OcultarInfoSensible; return v; }).ToList();
            }

            SumaTotalMovimientos = OcultarInfoSensible ? ImporteDiscreto : InformeMetasViewModel.SumaTotalMovimientos;
        }

        /// <summary>
        /// The setter raises CanExecuteChanged, so the mask toggle follows this flag.
        /// </summary>
        public bool ModoDiscretoVisible
        {
            get => _modoDiscretoVisible;
            set
            {
                SetProperty(ref _modoDiscretoVisible, value, "ModoDiscretoVisible");
                ActivarModoDiscretoCommand.RaiseCanExecuteChanged();
            }
        }

        private InformeMetasViewModel grafica;
        /// <summary>
        /// Replacing the chart makes both period arrow commands re-evaluate whether they can run.
        /// </summary>
        public InformeMetasViewModel Grafica
        {
            get => grafica;
            set
            {
                SetProperty(ref grafica, value, "Grafica");
                IrPeriodoAnteriorCommand.RaiseCanExecuteChanged();
                IrPeriodoPosteriorCommand.RaiseCanExecuteChanged();
            }
        }

        private string _SumaTotalMovimientos;
        /// <summary>
        /// Holds either ImporteDiscreto or the chart total text, chosen by the masking flag in
        /// CrearGraficaMeta and ActualizarModoDiscreto.
        /// </summary>
        public string SumaTotalMovimientos
        {
            get => _SumaTotalMovimientos;
            set => SetProperty(ref _SumaTotalMovimientos, value, "SumaTotalMovimientos");
        }

        private bool _SumaTotalMovimientosVisible;
        public bool SumaTotalMovimientosVisible
        {
            get => _SumaTotalMovimientosVisible;
            set => SetProperty(ref _SumaTotalMovimientosVisible, value, "SumaTotalMovimientosVisible");
        }

        #region Header
        private string _FechaCumplir;
        public string FechaCumplir
        {
            get => _FechaCumplir;
            set => SetProperty(ref _FechaCumplir, value, "FechaCumplir");
        }

        private string _FechaCumplirStr;
        public string FechaCumplirStr
        {
            get => _FechaCumplirStr;
            set => SetProperty(ref _FechaCumplirStr, value, "FechaCumplirStr");
        }

        private byte[] _imagenMeta;
        /// <summary>
        /// Only this class sets it. Initialize fills it from the goal, and the camera and gallery
        /// methods replace it with a thumbnail.
        /// </summary>
        public byte[] ImagenMeta
        {
            get => _imagenMeta;
            private set => SetProperty(ref _imagenMeta, value, "ImagenMeta");
        }

        private string nombre;
        public string Nombre
        {
            get => nombre;
            set => SetProperty(ref nombre, value, "Nombre");
        }

        private EstadoMeta estado;
        public EstadoMeta Estado
        {
            get => estado;
            set => SetProperty(ref estado, value, "Estado");
        }

        private string ahorroStr;
        public string AhorroStr
        {
            get => ahorroStr;
            set => SetProperty(ref ahorroStr, value, "AhorroStr");
        }

        private string objetivoStr;
        public string ObjetivoStr
        {
            get => objetivoStr;
            set => SetProperty(ref objetivoStr, value, "ObjetivoStr");
        }

        private AmountViewModel importeAhorro;
        public AmountViewModel ImporteAhorro
        {
            get => importeAhorro;
            set => SetProperty(ref importeAhorro, value, "ImporteAhorro");
        }

        private AmountViewModel importe;
        public AmountViewModel Importe
        {
            get => importe;
            set => SetProperty(ref importe, value, "Importe");
        }

        private string estadoStr;
        public string EstadoStr
        {
            get { return estadoStr; }
            set => SetProperty(ref estadoStr, value, "EstadoStr");
        }

        private bool activada;
        public bool Activada
        {
            get => activada;
            set => SetProperty(ref activada, value, "Activada");
        }
        private double avaibleLimitPercent;
        public double AvaibleLimitPercent
        {
            get => avaibleLimitPercent;
            set => SetProperty(ref avaibleLimitPercent, value, "AvaibleLimitPercent");
        }


        #endregion

        #region Métodos de ahorro
        private IEnumerable<TransferenciaPeriodicaPorcentajeItemViewModel> metodosDeAhorros;
        public IEnumerable<TransferenciaPeriodicaPorcentajeItemViewModel> MetodosDeAhorros
        {
            get => metodosDeAhorros;
            set
            {
                SetProperty(ref metodosDeAhorros, value, "MetodosDeAhorros");
            }
        }

        /// <summary>
        /// Chooses the flow from the state on the input goal, not from the Estado property. Activa
        /// starts the pause flow, and any other state starts the resume flow. It has no CanExecute,
        /// so it is always enabled.
        /// </summary>
        public IMvxAsyncCommand ModificarEstadoMetaCommand
        {
            get => _modificarEstadoMetaCommand ?? (_modificarEstadoMetaCommand =
                       new MvxAsyncCommand(async () => await ExecuteModificarEstadoMetaCommand()));
        }

        private async Task ExecuteModificarEstadoMetaCommand()
        {
            try
            {
                if (InputParameter.Meta.Estado == EstadoMeta.Activa)
                    await ExecutePausarMetasCommand();
                else
                    await ExecuteReanudarMetasCommand();

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxAsyncCommand ReanudarMetasCommand
        {
            get => _ReanudarMetasCommand ?? (_ReanudarMetasCommand =
                       new MvxAsyncCommand(async () => await ExecuteReanudarMetasCommand(),
                           () => CanExecuteReanudarMetasCommand()));
        }

        /// <summary>
        /// Asks for confirmation first. On accept, it records the analytics start, fills _flat with
        /// the origin, the goal category as process term, the goal account and the product name,
        /// then opens the resume detail screen with the goal and _flat. On cancel, the operations
        /// list is rebuilt from the current Estado.
        /// </summary>
        private async Task ExecuteReanudarMetasCommand()
        {
            try
            {
                if (await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedText("ReanudarMeta"), GetLocalizedText("Aviso"), GetLocalizedSharedText("Siaprendermas"), GetLocalizedSharedText("Cancelar")))
                {
                    InicioReanudarMetaAdobe();
                    _flat.ProcessOrigin = "menu operativas";
                    _flat.ProcessTerm = InputParameter?.Meta?.Categoria.ToString();
                    _flat.ProductCode = InputParameter?.Meta?.CuentaMeta;
                    _flat.ProductName = "cuenta ahorro metas";
                    ReanudarMetaDetalleViewModelArgs argumentos = new ReanudarMetaDetalleViewModelArgs()
                    {
                        Meta = InputParameter.Meta,
                        Flat = _flat
                    };
                    await _navigationService.Navigate<ReanudarMetaDetalleViewModel, ReanudarMetaDetalleViewModelArgs>(argumentos);
                }
                else
                    Operations = GetOperativas();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteReanudarMetasCommand() => true;

        public IMvxAsyncCommand PausarMetasCommand
        {
            get => _PausarMetasCommand ?? (_PausarMetasCommand =
                       new MvxAsyncCommand(async () => await ExecutePausarMetasCommand(),
                           () => CanExecutePausarMetasCommand()));
        }

        /// <summary>
        /// Same flow as resume, except the process term is the name of the Pausada state and the
        /// target is the pause detail screen.
        /// </summary>
        private async Task ExecutePausarMetasCommand()
        {
            try
            {
                if (await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedText("PausarMeta"), GetLocalizedText("Aviso"), GetLocalizedSharedText("Siaprendermas"), GetLocalizedSharedText("Cancelar")))
                {
                    InicioPausarMetaAdobe();
                    _flat.ProcessOrigin = "menu operativas";
                    _flat.ProcessTerm = EstadoMeta.Pausada.ToString();
                    _flat.ProductCode = InputParameter?.Meta?.CuentaMeta;
                    _flat.ProductName = "cuenta ahorro metas";
                    PausarMetaDetalleViewModelArgs argumentos = new PausarMetaDetalleViewModelArgs()
                    {
                        Meta = InputParameter.Meta,
                        Flat = _flat
                    };
                    await _navigationService.Navigate<PausarMetaDetalleViewModel, PausarMetaDetalleViewModelArgs>(argumentos);
                }
                else
                    Operations = GetOperativas();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecutePausarMetasCommand() => true;

        public IMvxAsyncCommand EliminarMetasCommand
        {
            get => _EliminarMetasCommand ?? (_EliminarMetasCommand =
                       new MvxAsyncCommand(async () => await ExecuteEliminarMetasCommand(),
                           () => CanExecuteEliminarMetasCommand()));
        }

        /// <summary>
        /// Opens the delete-goal screen directly, with no confirmation here and no analytics
        /// object, passing only the goal.
        /// </summary>
        private async Task ExecuteEliminarMetasCommand()
        {
            try
            {
                EliminarMetaViewModelArgs argumentos = new EliminarMetaViewModelArgs()
                {
                    Meta = InputParameter.Meta
                };

                await _navigationService.Navigate<EliminarMetaViewModel, EliminarMetaViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteEliminarMetasCommand() => true;

        public IMvxAsyncCommand AportacionExtraordinariaMetasCommand
        {
            get => _AportacionExtraordinariaMetasCommand ?? (_AportacionExtraordinariaMetasCommand =
                       new MvxAsyncCommand(async () => await ExecuteAportacionExtraordinariaMetasCommand(),
                           () => CanExecuteAportacionExtraordinariaMetasCommand()));
        }

        /// <summary>
        /// Passes the shared _flat and the goal to the extraordinary contribution screen, with no
        /// dialog or analytics call here.
        /// </summary>
        private async Task ExecuteAportacionExtraordinariaMetasCommand()
        {
            try
            {
                AportacionExtraordinariaMetaViewModelArgs argumentos = new AportacionExtraordinariaMetaViewModelArgs()
                {
                    Flat = _flat,
                    Meta = InputParameter?.Meta
                };

                await _navigationService.Navigate<AportacionExtraordinariaMetaViewModel, AportacionExtraordinariaMetaViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteAportacionExtraordinariaMetasCommand() => true;

        public IMvxAsyncCommand RetiradaExtraordinariaMetasCommand
        {
            get => _RetiradaExtraordinariaMetasCommand ?? (_RetiradaExtraordinariaMetasCommand =
                       new MvxAsyncCommand(async () => await ExecuteRetiradaExtraordinariaMetasCommand(),
                           () => CanExecuteRetiradaExtraordinariaMetasCommand()));
        }

        /// <summary>
        /// Mirrors the contribution command for the extraordinary withdrawal screen.
        /// </summary>
        private async Task ExecuteRetiradaExtraordinariaMetasCommand()
        {
            try
            {
                RetiradaExtraordinariaMetaViewModelArgs argumentos = new RetiradaExtraordinariaMetaViewModelArgs()
                {
                    Flat = _flat,
                    Meta = InputParameter?.Meta
                };

                await _navigationService.Navigate<RetiradaExtraordinariaMetaViewModel, RetiradaExtraordinariaMetaViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteRetiradaExtraordinariaMetasCommand() => true;

        public IMvxAsyncCommand TraspasoMetaViewModelCommand
        {
            get => _traspasoMetaViewModelCommand ?? (_traspasoMetaViewModelCommand =
                       new MvxAsyncCommand(async () => await ExecuteTraspasoMetaViewModelCommand(),
                           () => CanExecuteTraspasoMetaViewModelCommand()));
        }

        /// <summary>
        /// The _flat fields are assigned before InicioTraspasoMetaOrigenAdobe because that method
        /// reads Subsection3, ProductName and ProcessName from _flat. The transfer screen receives
        /// all goals from the input, this goal as origin, and its IBAN.
        /// </summary>
        private async Task ExecuteTraspasoMetaViewModelCommand()
        {
            try
            {
                _flat.ProcessOrigin = "menu operativas";
                _flat.ProcessName = "traspaso meta a meta";
                _flat.ProductName = "cuenta ahorro metas";
                _flat.Subsection3 = "traspaso meta a meta";
                _flat.ProductCode = InputParameter?.Meta?.CuentaMeta;
                InicioTraspasoMetaOrigenAdobe();
                TraspasoMetaViewModelArgs argumentos = new TraspasoMetaViewModelArgs()
                {
                    Flat = _flat, Metas = InputParameter?.Metas, MetaOrigen = InputParameter?.Meta, IbanCuentaMeta = InputParameter.Meta.Iban
                };

                await _navigationService.Navigate<TraspasoMetaViewModel, TraspasoMetaViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteTraspasoMetaViewModelCommand() => true;

        public IMvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel> EditarMetodoAhorroCommand
        {
            get => _editarMetodoAhorroCommand ?? (_editarMetodoAhorroCommand =
                       new MvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel>(async (metodoAhorro) => await ExecuteEditarMetodoAhorroCommand(metodoAhorro),
                       (metodoAhorro) => CanExecuteEditarMetodoAhorroCommand()));
        }

        /// <summary>
        /// Dispatches on the item's method type. Periodic transfers and round-ups have their own
        /// edit screens, and every other type goes to the percentage editor. Each screen receives
        /// the goal and the method's Id.
        /// </summary>
        private async Task ExecuteEditarMetodoAhorroCommand(TransferenciaPeriodicaPorcentajeItemViewModel metodoAhorro)
        {
            try
            {
                if (metodoAhorro.Tipo == TipoMetodoAhorro.TransferenciaPeriodica)
                {
                    await _navigationService.Navigate<ModificarMetodoAhorroPeriodicoViewModel, ModificarMetodoAhorroPeriodicoViewModelArgs>(
                        new ModificarMetodoAhorroPeriodicoViewModelArgs() { Meta = InputParameter.Meta, MetodoAhorroId = metodoAhorro.Id });
                }
                else if (metodoAhorro.Tipo == TipoMetodoAhorro.Redondeo)
                {
                    await _navigationService.Navigate<ModificarMetodoAhorroRedondeoViewModel, ModificarMetodoAhorroRedondeoViewModelArgs>(
                        new ModificarMetodoAhorroRedondeoViewModelArgs() { Meta = InputParameter.Meta, MetodoAhorroId = metodoAhorro.Id });
                }
                else
                {
                    await _navigationService.Navigate<ModificarMetodoAhorroPorcentajeViewModel, ModificarMetodoAhorroPorcentajeViewModelArgs>(
                        new ModificarMetodoAhorroPorcentajeViewModelArgs() { Meta = InputParameter.Meta, MetodoAhorroId = metodoAhorro.Id });
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteEditarMetodoAhorroCommand() => true;

        public IMvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel> EliminarMetodoAhorroCommand
        {
            get => _eliminarMetodoAhorroCommand ?? (_eliminarMetodoAhorroCommand =
                       new MvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel>(async (metodoAhorro) => await ExecuteEliminarMetodoAhorroCommand(metodoAhorro),
                           (metodoAhorro) => CanExecuteEliminarMetodoAhorroCommand()));
        }

        /// <summary>
        /// Shows a confirmation whose message includes the goal name. On accept, it opens the
        /// delete screen for the method type with the goal, the item and the input Flat. As in
        /// editing, any type other than periodic or round-up takes the percentage path.
        /// </summary>
        private async Task ExecuteEliminarMetodoAhorroCommand(TransferenciaPeriodicaPorcentajeItemViewModel metodoAhorro)
        {
            try
            {
                if (await _navigationService.ShowConfirmationDialogAsync(string.Format(GetLocalizedText("MensajeEliminar"),
                    InputParameter?.Meta?.Nombre), GetLocalizedText("TituloEliminar"),
                    GetLocalizedText("Aceptar"), GetLocalizedText("Cancelar"),
                    null, ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco))
                {
                    if (metodoAhorro.Tipo == TipoMetodoAhorro.TransferenciaPeriodica)
                    {
                        EliminarMetodoAhorroPeriodicoFirmaViewModelArgs argumentos = new EliminarMetodoAhorroPeriodicoFirmaViewModelArgs
                        {
                            Meta = InputParameter?.Meta,
                            MetodoAhorro = metodoAhorro,
                            Flat = InputParameter?.Flat
                        };
                        await _navigationService.Navigate<EliminarMetodoAhorroPeriodicoFirmaViewModel, EliminarMetodoAhorroPeriodicoFirmaViewModelArgs>(argumentos);
                    }
                    else if (metodoAhorro.Tipo == TipoMetodoAhorro.Redondeo)
                    {
                        EliminarMetodoAhorroRedondeoFirmaViewModelArgs argumentos = new EliminarMetodoAhorroRedondeoFirmaViewModelArgs
                        {
                            Meta = InputParameter?.Meta,
                            MetodoAhorro = metodoAhorro,
                            Flat = InputParameter?.Flat
                        };
                        await _navigationService.Navigate<EliminarMetodoAhorroRedondeoFirmaViewModel, EliminarMetodoAhorroRedondeoFirmaViewModelArgs>(argumentos);
                    }
                    else
                    {
                        EliminarMetodoAhorroPorcentajeFirmaViewModelArgs argumentos = new EliminarMetodoAhorroPorcentajeFirmaViewModelArgs
                        {
                            Meta = InputParameter?.Meta,
                            MetodoAhorro = metodoAhorro,
                            Flat = InputParameter?.Flat
                        };
                        await _navigationService.Navigate<EliminarMetodoAhorroPorcentajeFirmaViewModel, EliminarMetodoAhorroPorcentajeFirmaViewModelArgs>(argumentos);
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteEliminarMetodoAhorroCommand() => true;

        public IMvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel> MostrarMenuCommand
        {
            get => _mostrarMenuCommand ?? (_mostrarMenuCommand =
                       new MvxAsyncCommand<TransferenciaPeriodicaPorcentajeItemViewModel>(async (seleccion) => await ExecuteMostrarMenuCommand(seleccion)));
        }

        /// <summary>
        /// Toggles the item's menu, waits 3000 ms, then hides it whatever happened in between.
        /// Example: a tap at 0 s shows it and a second tap at 1 s hides it. At 3 s the first call
        /// sets it hidden again, and at 4 s the second call does the same.
        /// </summary>
        private async Task ExecuteMostrarMenuCommand(TransferenciaPeriodicaPorcentajeItemViewModel seleccion)
        {
            try
            {
                seleccion.MostrarMenuVisible = !seleccion.MostrarMenuVisible;
                await Task.Delay(3000);
                seleccion.MostrarMenuVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        #endregion


        public IMvxAsyncCommand CambiarImagenCategoriaCommand
        {
            get => _cambiarImagenCategoriaCommand ?? (_cambiarImagenCategoriaCommand =
                       new MvxAsyncCommand(async () => await ExecuteCambiarImagenCategoriaCommand()));
        }

        /// <summary>
        /// Offers two choices in an action sheet and compares the returned text with the same
        /// localized strings to decide. Cancel or any other result matches neither, so nothing
        /// changes. IsBusy covers only the capture or pick, not the dialog.
        /// </summary>
        private async Task ExecuteCambiarImagenCategoriaCommand()
        {
            List<string> acciones = new List<string>() { GetLocalizedText("Hacerfoto"), GetLocalizedText("Seleccionarfoto") };
            string resultado = await _navigationService.ShowActionSheetDialogAsync(GetLocalizedText("Foto"), GetLocalizedText("Cancel"), acciones, ConfirmationButtonStyle.Blanco);
            try
            {
                IsBusy = true;
                if (resultado.Equals(GetLocalizedText("Hacerfoto")))
                {
                    await HacerFotografia();
                }
                else if (resultado.Equals(GetLocalizedText("Seleccionarfoto")))
                {
                    await SeleccionarImagenGaleria();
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
        /// On Android it checks permissions first and returns quietly if they are missing. It also
        /// returns when capture is unsupported or when the user cancels, which gives a null file.
        /// On Android the file's orientation is fixed before reading. The bytes are reduced to a
        /// thumbnail that becomes the goal image. A PermissionException shows an alert with empty
        /// title and text. Any other exception is ignored, so the image stays unchanged.
        /// </summary>
        private async Task HacerFotografia()
        {
            try
            {
                if (App.IsAndroid())
                {
                    if (!Mvx.IoCProvider.Resolve<IPermissionsService>().CheckPermissions())
                        return;
                }

                if (!MediaPicker.IsCaptureSupported)
                {
                    return;
                }

                FileResult file = await MediaPicker.CapturePhotoAsync();
                if (file == null)
                    return;

                if (App.IsAndroid())
                    await Mvx.IoCProvider.Resolve<IMediaFileExtensions>().FixOrientationAsync(file);

                var stream = await file.OpenReadAsync();
                byte[] thumbnail = Mvx.IoCProvider.Resolve<IImageService>().CreateThumbnail(stream.ToArray(), ImageSize.Thumbnail);
                ImagenMeta = thumbnail;
            }
            catch (PermissionException ex)
            {
                _ = ex;
                await _navigationService.ShowAlertDialogAsync("", "", GetLocalizedSharedText("Ok"));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps as the camera path, but the photo comes from IMediaStorageService, there is
        /// no permission check, and errors go to HandleTalvotixError.
        /// </summary>
        private async Task SeleccionarImagenGaleria()
        {
            try
            {
                if (!MediaPicker.IsCaptureSupported)
                {
                    return;
                }

                FileResult file = await Mvx.IoCProvider.Resolve<IMediaStorageService>().PickPhoto();

                if (file == null)
                    return;

                if (App.IsAndroid())
                    await Mvx.IoCProvider.Resolve<IMediaFileExtensions>().FixOrientationAsync(file);

                var stream = await file.OpenReadAsync();
                byte[] thumbnail = Mvx.IoCProvider.Resolve<IImageService>().CreateThumbnail(stream.ToArray(), ImageSize.Thumbnail);
                ImagenMeta = thumbnail;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        #region ImportesDiscretos
        private bool _modoDiscretoVisible;
        private string tituloGrafica;
        private int contador;
        #endregion

        /// <summary>
        /// Changing the period date re-runs both arrow commands' CanExecute, and those methods are
        /// also what set the arrow visibility flags.
        /// </summary>
        public DateTime FechaActual
        {
            get => fechaActual;
            set
            {
                SetProperty(ref fechaActual, value, "FechaActual");
                IrPeriodoAnteriorCommand.RaiseCanExecuteChanged();
                IrPeriodoPosteriorCommand.RaiseCanExecuteChanged();
            }
        }

        public string TituloGrafica
        {
            get => tituloGrafica;
            set => SetProperty(ref tituloGrafica, value, "TituloGrafica");
        }

        /// <summary>
        /// Changing the counter re-evaluates only the later-period command.
        /// </summary>
        public int Contador
        {
            get => contador; set
            {
                SetProperty(ref contador, value, "Contador");
                IrPeriodoPosteriorCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand IrPeriodoAnteriorCommand
        {
            get => _IrPeriodoAnteriorCommand ?? (_IrPeriodoAnteriorCommand =
                       new MvxAsyncCommand(async () => await ExecuteIrPeriodoAnteriorCommand(),
                           () => CanExecuteIrPeriodoAnteriorCommand()));
        }

        private bool leftArrowVisibility;
        private DateTime fechaActual;

        public bool LeftArrowVisibility
        {
            get => leftArrowVisibility;
            set => SetProperty(ref leftArrowVisibility, value, "LeftArrowVisibility");
        }

        /// <summary>
        /// Steps back one month for monthly goals and four months otherwise. It then rebuilds the
        /// chart and title from the cached movements. Example: non-monthly from 15 June gives 15
        /// February, so the title becomes "Primer Cuatrimestre".
        /// </summary>
        private async Task ExecuteIrPeriodoAnteriorCommand()
        {
            try
            {
                if (periodicidad == Periodicidad.Mensual)
                    FechaActual = FechaActual.AddMonths(-1);
                else
                    FechaActual = FechaActual.AddMonths(-4);

                CrearGraficaMeta();
                UpdateTitulo();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// CanExecute also sets LeftArrowVisibility. Going back stays possible while FechaActual's
        /// date is after the goal's start date. Example: with a start of 10 March and FechaActual
        /// on 5 April this is true. One monthly step back to 5 March makes it false.
        /// </summary>
        private bool CanExecuteIrPeriodoAnteriorCommand()
        {
            LeftArrowVisibility = FechaActual.Date > InputParameter.Meta.FechaInicio.Date;
            return LeftArrowVisibility;
        }

        public IMvxAsyncCommand IrPeriodoPosteriorCommand
        {
            get => _IrPeriodoPosteriorCommand ?? (_IrPeriodoPosteriorCommand =
                       new MvxAsyncCommand(async () => await ExecuteIrPeriodoPosteriorCommand(),
                           () => CanExecuteIrPeriodoPosteriorCommand()));
        }


        private bool rightArrowVisibility;

        public bool RightArrowVisibility
        {
            get => rightArrowVisibility;
            set => SetProperty(ref rightArrowVisibility, value, "RightArrowVisibility");
        }

        /// <summary>
        /// Mirrors the previous-period command, moving forward by one or four months and rebuilding
        /// the chart and title.
        /// </summary>
        private async Task ExecuteIrPeriodoPosteriorCommand()
        {
            try
            {
                if (periodicidad == Periodicidad.Mensual)
                    FechaActual = FechaActual.AddMonths(1);
                else
                    FechaActual = FechaActual.AddMonths(4);

                CrearGraficaMeta();
                UpdateTitulo();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Also sets RightArrowVisibility. It is enabled while FechaActual is before today, so it
        /// starts disabled because Initialize uses the current time. AddMonths clamps to the
        /// month's last day. Example: on 31 March, back one month gives 29 or 28 February and
        /// forward gives 28 or 29 March, so the arrow stays enabled.
        /// </summary>
        private bool CanExecuteIrPeriodoPosteriorCommand()
        {
            RightArrowVisibility = FechaActual.Date < DateTime.Now.Date;
            return RightArrowVisibility;
        }

        public IMvxAsyncCommand<ChartDataPointMeta> SeleccionarValorGraficaCommand
        {
            get => _seleccionarValorGraficaCommand ?? (_seleccionarValorGraficaCommand =
                       new MvxAsyncCommand<ChartDataPointMeta>(async (param) => await ExecuteSeleccionarValorGraficaCommand(param),
                           (param) => CanExecuteSeleccionarValorGraficaCommand()));
        }

        /// <summary>
        /// Picks the cached movements behind a tapped point and opens the movements screen. Monthly
        /// goals split each month of point.Date into weekly buckets chosen by the point's label.
        /// Other goals take the whole month of point.Date.
        /// </summary>
        private async Task ExecuteSeleccionarValorGraficaCommand(ChartDataPointMeta point)
        {
            try
            {
                List<MovimientoMeta> movimientos;
                string subtitulo;
                if (periodicidad == Periodicidad.Mensual)
                {
                    // These are substring tests checked in order, and the first match wins.
                    // Example: a label containing "14" selects days 8–14 of that month and year.
                    if (point.Fecha.Contains("7"))
                        movimientos = responseMovimientos.MovimientoMeta.Where(m => m.FechaMovimiento.Day <= 7 && m.FechaMovimiento.Month == point.Date.Month && m.FechaMovimiento.Year == point.Date.Year).ToList();
                    else if (point.Fecha.Contains("14"))
                        movimientos = responseMovimientos.MovimientoMeta.Where(m => m.FechaMovimiento.Day > 7 && m.FechaMovimiento.Day <= 14 && m.FechaMovimiento.Month == point.Date.Month && m.FechaMovimiento.Year == point.Date.Year).ToList();
                    else if (point.Fecha.Contains("21"))
                        movimientos = responseMovimientos.MovimientoMeta.Where(m => m.FechaMovimiento.Day > 14 && m.FechaMovimiento.Day <= 21 && m.FechaMovimiento.Month == point.Date.Month && m.FechaMovimiento.Year == point.Date.Year).ToList();
                    else
                    {
                        // The last bucket runs from day 22 to the month's end. For February 2024,
                        // DaysInMonth gives 29, so it covers days 22–29.
                        int lastDayOfMonth = DateTime.DaysInMonth(point.Date.Year, point.Date.Month);
                        movimientos = responseMovimientos.MovimientoMeta.Where(m => m.FechaMovimiento.Day > 21 && m.FechaMovimiento.Day <= lastDayOfMonth && m.FechaMovimiento.Month == point.Date.Month && m.FechaMovimiento.Year == point.Date.Year).ToList();
                    }
                    // The subtitle joins the point's label and the month name in the current
                    // culture.
                    subtitulo = $"{point.Fecha} {point.Date.ToString("MMMM")}";
                }
                else
                {
                    // Obtener el mes del año y país de la cultura seleccionada por el usuario
                    IFormatProvider culture = new CultureInfo(Mvx.IoCProvider.Resolve<ILocalizationService>().GetCurrentCulture());

                    // The month name and year use the culture reported by the localization
                    // service, not the thread culture.
                    subtitulo = point.Date.ToString("MMMM yyyy", culture);
                    movimientos = responseMovimientos.MovimientoMeta.Where(m => m.FechaMovimiento.Month == point.Date.Month && m.FechaMovimiento.Year == point.Date.Year).ToList();
                }

                // The detail screen gets the filtered movements, the subtitle, the shared _flat
                // and the current item list, including their masking state.
                DashboardMetaMovimientosViewModelArgs argumentos = new DashboardMetaMovimientosViewModelArgs()
                {
                    Meta = InputParameter?.Meta,
                    Movimientos = movimientos,
                    Titulo = subtitulo,
                    Flat = _flat,
                    MetodosDeAhorros = MetodosDeAhorros
                };


                await _navigationService.Navigate<DashboardMetaMovimientosViewModel, DashboardMetaMovimientosViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarValorGraficaCommand() => true;
        #region Edit Meta

        public IMvxAsyncCommand EditarMetaCommand
        {
            get => _editarMetaCommand ?? (_editarMetaCommand =
                       new MvxAsyncCommand(async () => await ExecuteEditarMetaCommand(),
                           () => CanExecuteEditarMetaCommand()));
        }

        private async Task ExecuteEditarMetaCommand()
        {
            try
            {
                ModificarMetaViewModelArgs argumentos = new ModificarMetaViewModelArgs()
                {
                    Meta = InputParameter.Meta,
                };

                await _navigationService.Navigate<ModificarMetaViewModel, ModificarMetaViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteEditarMetaCommand() => true;

        #endregion

        /// <summary>
        /// Returns no data layer from this override. Analytics for this screen goes through the
        /// TrackState calls below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #region Adobe Analitycs
        /// <summary>
        /// Records the start of the pause flow with a fixed subsection path, step 1 and status
        /// "iniciado". The goal's Metodo is the process term, and the transaction id is used for
        /// the event.
        /// </summary>
        private void InicioPausarMetaAdobe()
        {
            TrackState(new DataLayerBuilder()
            .WithSubsections("mis finanzas", "mis metas", "pausar meta", "1 inicio", "", "")
            .WithProductName("cuenta ahorro metas")
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Meta?.CuentaMeta)
            .WithTransactionID(_flat?.TransactionId)
            .WithProcessStep("1")
            .WithProcessType("operativa cliente")
            .WithProcessName("pausar meta")
            .WithProcessStatus("iniciado")
            .WithProcessTerm(InputParameter?.Meta?.Metodo)
            .WithProcessOrigin("menu operativas")
            .WithEvent(1, _flat?.TransactionId)
            .Build());
        }

        /// <summary>
        /// Reads the subsection, product name, process name and origin from _flat, so it must run
        /// after those fields are assigned.
        /// </summary>
        private void InicioTraspasoMetaOrigenAdobe()
        {
            TrackState(new DataLayerBuilder()
            .WithSubsections("mis finanzas", "mis metas", _flat.Subsection3, "1 meta origen", "", "")
            .WithProductName(_flat.ProductName)
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Meta?.CuentaMeta)
            .WithTransactionID(_flat?.TransactionId)
            .WithProcessStep("1")
            .WithProcessType("operativa cliente")
            .WithProcessName(_flat?.ProcessName)
            .WithProcessStatus("iniciado")
            .WithProcessOrigin(_flat?.ProcessOrigin)
            .WithEvent(1, _flat?.TransactionId)
            .Build());
        }

        /// <summary>
        /// Records the start of the resume flow. The product code is taken from _flat rather than
        /// from the goal directly, so it reflects the value _flat holds at the moment of the call.
        /// </summary>
        private void InicioReanudarMetaAdobe()
        {
            TrackState(new DataLayerBuilder()
            .WithSubsections("mis finanzas", "mis metas", "reanudar meta", "1 inicio", "", "")
            .WithProductName("cuenta ahorro metas")
            .WithProductType("cuentas")
            .WithProductCode(_flat.ProductCode)
            .WithTransactionID(_flat?.TransactionId)
            .WithProcessStep("1")
            .WithProcessType("operativa cliente")
            .WithProcessName("reanudar meta")
            .WithProcessStatus("iniciado")
            .WithProcessTerm(InputParameter?.Meta?.Metodo)
            .WithProcessOrigin("menu operativas")
            .WithEvent(1, _flat?.TransactionId)
            .Build());
        }

        /// <summary>
        /// Records the dashboard view itself, with no process step or status. It uses the category
        /// name as term and the origin _flat received from the input.
        /// </summary>
        private void RegistrarInicioDashboard()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("mis finanzas", "mis metas", "detalle de meta", "", "", "")
                .WithProductName("cuenta ahorro metas")
                .WithProductType("cuentas")
                .WithProductCode(InputParameter?.Meta?.CuentaMeta)
                .WithTransactionID(_flat?.TransactionId)
                .WithProcessType("operativa cliente")
                .WithProcessTerm(InputParameter?.Meta?.NombreCategoria)
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .Build());
        }
        #endregion

        private async Task LoadMovimientos()
        {
            responseMovimientos = await _consultasMetasManager.GetMovimientosMeta(InputParameter.Meta.Id);
            // A response without a movement list gets an empty one, so the chart and selection
            // filters can enumerate it.
            if (responseMovimientos?.MovimientoMeta == null)
            {
                responseMovimientos.MovimientoMeta = new List<MovimientoMeta>();
            }
        }

        /// <summary>
        /// Orders the movements newest first and builds a chart for the periodicity and
        /// FechaActual. The title and selection command are set before Grafica is assigned, so the
        /// setter's notification exposes a complete chart. The total comes from a static member of
        /// InformeMetasViewModel, not from the new instance, and is masked when sensitive data is
        /// hidden.
        /// </summary>
        public void CrearGraficaMeta()
        {
            var nuevaGrafica = InformeMetasViewModel.CreateFromResponse(responseMovimientos.MovimientoMeta.OrderByDescending(m => m.FechaMovimiento), periodicidad.ToString(), FechaActual);
            nuevaGrafica.Titulo = "Metas";
            nuevaGrafica.SeleccionarValorCommand = SeleccionarValorGraficaCommand;
            Grafica = nuevaGrafica;
            SumaTotalMovimientos = OcultarInfoSensible ? ImporteDiscreto : InformeMetasViewModel.SumaTotalMovimientos;
            SumaTotalMovimientosVisible = true;
        }


        /// <summary>
        /// A fixed mask string shown in place of the chart total while sensitive amounts are
        /// hidden.
        /// </summary>
        public string ImporteDiscreto
        {
            get => "**** €";
        }
        #endregion
    }
}
