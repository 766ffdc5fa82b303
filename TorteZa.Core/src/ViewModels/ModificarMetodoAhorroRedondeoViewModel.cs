/*
 * Drives a three-step wizard for editing an existing card round-up savings method tied to a
 * savings goal. Initialize loads the active debit and credit cards, builds the multiplier options,
 * then CargarDatos finds the stored method by MetodoAhorroId and pre-fills the card selection,
 * goal account, start date and multiplier. Setters of the selection state raise CanExecuteChanged
 * on the step commands, so the buttons follow the current input. ConfigurarCommand is enabled only
 * when every field is set and differs from the stored method. It then builds an updated
 * RedondeoTarjeta and navigates to the detail screen with it.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Cuentas;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ModificarMetodoAhorroRedondeoViewModel : BaseWizardViewModel<ModificarMetodoAhorroRedondeoViewModelArgs>
    {
        /// <summary>
        /// Receives the stored start date in CargarDatos; the bound, editable value is FechaInicio.
        /// </summary>
        public DateTime? _fechaInicio;

        public override bool OcultarToolbarInferior => true;
        /// <summary>
        /// Created in Initialize and passed unchanged to the detail screen by
        /// ExecuteConfigurarCommand.
        /// </summary>
        private PropiedadesFlat _flat;
        /// <summary>
        /// Cards currently chosen as round-up sources, in the order they were chosen. The first
        /// entry supplies the step 1 header, and the list becomes PanTarjetasOrigen.
        /// </summary>
        private List<TarjetasItemViewModel> TarjetasOrigen;
        /// <summary>
        /// The stored method being edited, found in CargarDatos. ExecuteConfigurarCommand copies
        /// its identity and accumulated fields into the new object.
        /// </summary>
        private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.RedondeoTarjeta redondeoTarjeta;
        private byte[] _rutaImagen;

        public ModificarMetodoAhorroRedondeoViewModel()
        {
            TarjetasOrigen = new List<TarjetasItemViewModel>();
        }

        /// <summary>
        /// The order matters: cards must be loaded before CargarDatos can mark the stored ones as
        /// selected, and multipliers must exist before the stored factor is matched against them.
        /// IsBusy is reset in finally, so it is cleared on the early return and on errors.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await LoadTarjetas();

                // With no usable card the wizard cannot proceed. The user is alerted, navigation
                // resets to the root view, and the return skips all remaining setup.
                if (Tarjetas == null || !Tarjetas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispones de tarjetas para realizar esta operación", "", "OK");
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                    return;
                }

                LoadMultiplicadores();
                // Opens step 1 first. If CargarDatos finds a stored method, it moves the accordion
                // on from here.
                Paso1Expanded = true;
                await CargarDatos();
                _flat = new PropiedadesFlat();
                RutaImagen = await ObtenerImagen("ahorroredondeometawelcome");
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
        /// Keeps only active debit or credit cards. Tarjetas is left untouched, and so stays null,
        /// when the manager returns nothing or no card passes the filter.
        /// </summary>
        private async Task LoadTarjetas()
        {
            var response = await Mvx.IoCProvider.Resolve<ITarjetaManager>().GetMisTarjetas(true);

            if (response != null && response.Any())
            {
                var tarjetas = response.Where(t => t.InformacionGeneral.Activa && (t.Tipo == TipoTarjeta.Debito || t.Tipo == TipoTarjeta.Credito)).Select(t => new TarjetasItemViewModel(t)).ToList();

                if (tarjetas != null && tarjetas.Any())
                {
                    Tarjetas = tarjetas;

                    foreach (var tarjeta in Tarjetas)
                    {
                        // Each card item gets this view model's command, so tapping a card toggles
                        // its selection here.
                        tarjeta.SeleccionarTarjetaCommand = SeleccionarTarjetaCommand;
                    }
                }
            }
        }

        public byte[] RutaImagen
        {
            get { return _rutaImagen; }
            set { SetProperty(ref _rutaImagen, value); }
        }

        private IMvxAsyncCommand<TarjetasItemViewModel> _seleccionarTarjetaCommand;
        /// <summary>
        /// Created lazily once. A card can be toggled only while its Enabled flag is true.
        /// </summary>
        public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand => _seleccionarTarjetaCommand ?? (_seleccionarTarjetaCommand = new MvxAsyncCommand<TarjetasItemViewModel>(async (tarjeta) => await ExecuteSeleccionarTarjetaCommand(tarjeta), (tarjeta) => CanExecuteSeleccionarTarjetaCommand(tarjeta)));

        private async Task ExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            try
            {
                // A tap toggles the card: an unselected card is added to TarjetasOrigen, and a
                // selected one is removed. The headers are then rebuilt from whatever remains.
                if (!tarjeta.Seleccionada)
                {
                    tarjeta.Seleccionada = true;
                    TarjetasOrigen.Add(tarjeta);
                }
                else
                {
                    tarjeta.Seleccionada = false;
                    TarjetasOrigen.Remove(tarjeta);
                }
                // Header shows the masked number and name of the first selected card, and the
                // description shows the count. For example, 3 selected cards are formatted into
                // TarjetasAsociadasNumero. Both become null when nothing is selected.
                CabeceraPaso1 = TarjetasOrigen.Any() ? StringToShortOfuscadoTarjetaConverter.OfuscarNumero(TarjetasOrigen?.FirstOrDefault()?.Numero) + " - " + TarjetasOrigen?.FirstOrDefault()?.Nombre : null;
                DescripcionCabeceraPaso1 = TarjetasOrigen.Any() ? string.Format(GetLocalizedText("TarjetasAsociadasNumero"), TarjetasOrigen.Count()) : null;
                ((IMvxCommand)SiguientePaso1Command).RaiseCanExecuteChanged();
                ((IMvxCommand)ConfigurarCommand).RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta) => tarjeta.Enabled;

        /// <summary>
        /// Nothing happens when no stored method matches MetodoAhorroId; the wizard then stays on
        /// step 1 with empty fields.
        /// </summary>
        private async Task CargarDatos()
        {
            redondeoTarjeta = InputParameter?.Meta?.MetodosAhorroAsociados?.RedondeosTarjeta?.Where(t => t.Id == InputParameter?.MetodoAhorroId).FirstOrDefault();
            if (redondeoTarjeta != null)
            {
                AsignarTarjetasSeleccionadas(redondeoTarjeta.PanTarjetasOrigen);
                _fechaInicio = redondeoTarjeta.FechaComienzo.Value;
                FechaInicio = redondeoTarjeta.FechaComienzo.Value;
                FechaInicioStr = redondeoTarjeta.FechaComienzo.Value.ToString("dd/MM/yyyy");
                // IbanCuentaMeta is set before CuentaMetaSeleccionada because that property's
                // setter builds the step 2 header from it.
                IbanCuentaMeta = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.Meta?.CuentaMeta) ?? "";
                CuentaMetaSeleccionada = true;
                // Expands step 3, which collapses steps 1 and 2 through the accordion setters. The
                // step 3 call below collapses step 3 again, so a pre-filled wizard ends with every
                // step closed and its headers filled.
                await ExecuteSiguientePaso2Command();
                // Matches by casting the int key to decimal. A stored factor of 2 selects the pair
                // (2, "X2"). If no key matches, FirstOrDefault yields the default pair with key 0,
                // which keeps step 3 and Configurar disabled.
                MultiplicadorSeleccionado = Multiplicadores.Where(m => (decimal)m.Key == redondeoTarjeta.FactorMultiplicador).FirstOrDefault();
                CabeceraPaso1 = TarjetasOrigen?.Any() == true
                ? StringToShortOfuscadoTarjetaConverter.OfuscarNumero(TarjetasOrigen?.FirstOrDefault()?.Numero) + " - " + TarjetasOrigen?.FirstOrDefault()?.Nombre : null;

                DescripcionCabeceraPaso1 = TarjetasOrigen.Any() ? string.Format(GetLocalizedText("TarjetasAsociadasNumero"), TarjetasOrigen.Count()) : null;
                await ExecuteSiguientePaso3Command();
                Continuar = true;
            }
        }

        /// <summary>
        /// A stored PAN is selected only if it equals the Numero of a loaded card. Stored cards
        /// that were filtered out as inactive, or that are not debit or credit, remain unselected.
        /// Tarjetas is non-null here because Initialize returns earlier when it is empty.
        /// </summary>
        private void AsignarTarjetasSeleccionadas(List<string> panTarjetasOrigen)
        {
            if (panTarjetasOrigen != null && panTarjetasOrigen.Any())
            {
                foreach (var item in Tarjetas)
                {

                    string? pan = panTarjetasOrigen.Where(p => p == item.Numero)?.FirstOrDefault();
                    if (pan != null)
                    {
                        TarjetasOrigen.Add(item);
                        item.Seleccionada = true;
                    }
                }
                ((IMvxCommand)SiguientePaso1Command).RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand? _siguientePaso1Command;
        public IMvxAsyncCommand? SiguientePaso1Command =>
            _siguientePaso1Command ?? (_siguientePaso1Command = new MvxAsyncCommand(async () => await ExecuteSiguientePaso1Command(), () => CanExecuteSiguientePaso1Command()));

        /// <summary>
        /// Moves the accordion from step 1 to step 2. It is enabled only while at least one card is
        /// selected.
        /// </summary>
        private async Task ExecuteSiguientePaso1Command()
        {
            try
            {
                Paso2Expanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSiguientePaso1Command() => TarjetasOrigen != null && TarjetasOrigen.Any();

        private IMvxAsyncCommand? _seleccionarCuentaMetaCommand;
        public IMvxAsyncCommand? SeleccionarCuentaMetaCommand =>
            _seleccionarCuentaMetaCommand ?? (_seleccionarCuentaMetaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarCuentaMetaCommand(), () => CanExecuteSeleccionarCuentaMetaCommand()));

        /// <summary>
        /// Toggles the goal-account choice, but its can-execute always returns false. In the shown
        /// code, the value is set by CargarDatos.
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

        private bool CanExecuteSeleccionarCuentaMetaCommand() => false;

        private IMvxAsyncCommand? _siguientePaso2Command;
        public IMvxAsyncCommand? SiguientePaso2Command =>
            _siguientePaso2Command ?? (_siguientePaso2Command = new MvxAsyncCommand(async () => await ExecuteSiguientePaso2Command(), () => CanExecuteSiguientePaso2Command()));

        /// <summary>
        /// Opens step 3, which closes the other two steps. It is enabled only once the goal account
        /// is marked as selected.
        /// </summary>
        private async Task ExecuteSiguientePaso2Command()
        {
            try
            {
                Paso3Expanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSiguientePaso2Command() => CuentaMetaSeleccionada;

        private IMvxAsyncCommand? _seleccionarFechaInicioCommand;
        public IMvxAsyncCommand? SeleccionarFechaInicioCommand =>
            _seleccionarFechaInicioCommand ?? (_seleccionarFechaInicioCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaInicioCommand(), () => CanExecuteSeleccionarFechaInicioCommand()));

        private async Task ExecuteSeleccionarFechaInicioCommand()
        {
            try
            {
                // The picker is limited to dates from now up to the goal's target date. It starts
                // at the current start date, or at now when none is set.
                var selectedDate = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    SelectedDate = FechaInicio ?? DateTime.Now,
                    MaximumDate = InputParameter.Meta.FechaObjetivo,
                    MinimumDate = DateTime.Now
                });

                // A null result means the picker was cancelled, and the current date is kept.
                if (selectedDate != null)
                {
                    FechaInicio = selectedDate.Value;
                    FechaInicioStr = selectedDate.Value.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteSeleccionarFechaInicioCommand() => true;

        private IMvxAsyncCommand? _siguientePaso3Command;
        public IMvxAsyncCommand? SiguientePaso3Command =>
            _siguientePaso3Command ?? (_siguientePaso3Command = new MvxAsyncCommand(async () => await ExecuteSiguientePaso3Command(), () => CanExecuteSiguientePaso3Command()));

        /// <summary>
        /// Closes step 3 and writes the chosen factor into its header. For example, key 3 is
        /// formatted into FactorMultiplicadorTitulo.
        /// </summary>
        private async Task ExecuteSiguientePaso3Command()
        {
            try
            {
                Paso3Expanded = false;
                CabeceraPaso3 = string.Format(GetLocalizedText("FactorMultiplicadorTitulo"), MultiplicadorSeleccionado.Key) ?? "";
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Key 0 means no choice: it is both the Android hint entry and the default pair.
        /// </summary>
        private bool CanExecuteSiguientePaso3Command() => MultiplicadorSeleccionado.Key != 0 && !string.IsNullOrEmpty(FechaInicioStr);

        /// <summary>
        /// Keys are the multiplier factors 1 to 4, and the values are their labels. Android also
        /// gets a key-0 placeholder entry first, holding a localized hint.
        /// </summary>
        private void LoadMultiplicadores()
        {
            Dictionary<int, string> multiplicadores = new Dictionary<int, string>();

            if (App.IsAndroid())
                multiplicadores.Add(0, GetLocalizedText("FactorMultiplicadorHint"));

            multiplicadores.Add(1, "X1");
            multiplicadores.Add(2, "X2");
            multiplicadores.Add(3, "X3");
            multiplicadores.Add(4, "X4");

            Multiplicadores = multiplicadores;
        }

        private IMvxAsyncCommand<KeyValuePair<int, string>>? _seleccionarMultiplicadorCommand;
        public IMvxAsyncCommand<KeyValuePair<int, string>>? SeleccionarMultiplicadorCommand =>
            _seleccionarMultiplicadorCommand ?? (_seleccionarMultiplicadorCommand = new MvxAsyncCommand<KeyValuePair<int, string>>(async (multiplicador) => await ExecuteSeleccionarMultiplicadorCommand(multiplicador), (multiplicador) => CanExecuteSeleccionarMultiplicadorCommand()));

        /// <summary>
        /// Only stores the choice; the property setter re-evaluates the step 3 and Configurar
        /// commands.
        /// </summary>
        private async Task ExecuteSeleccionarMultiplicadorCommand(KeyValuePair<int, string> multiplicador)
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

        private bool CanExecuteSeleccionarMultiplicadorCommand() => true;

        private IDictionary<int, string> _Multiplicadores;
        public IDictionary<int, string> Multiplicadores
        {
            get { return _Multiplicadores; }
            set { SetProperty(ref _Multiplicadores, value); }
        }

        private KeyValuePair<int, string> _MultiplicadorSeleccionado;
        /// <summary>
        /// The default value (key 0, null label) stands for "nothing chosen".
        /// </summary>
        public KeyValuePair<int, string> MultiplicadorSeleccionado
        {
            get { return _MultiplicadorSeleccionado; }
            set
            {
                SetProperty(ref _MultiplicadorSeleccionado, value);
                ((IMvxCommand)SiguientePaso3Command).RaiseCanExecuteChanged();
                ((IMvxCommand)ConfigurarCommand).RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand? _configurarCommand;
        public IMvxAsyncCommand? ConfigurarCommand =>
            _configurarCommand ?? (_configurarCommand = new MvxAsyncCommand(async () => await ExecuteConfigurarCommand(), () => CanExecuteConfigurarCommand()));

        /// <summary>
        /// FechaInicio.Value assumes a date is set, which CanExecuteConfigurarCommand ensures
        /// through FechaInicioStr. Card PANs keep their selection order. Acumulado, Estado,
        /// FechaCreacion and Id are copied from the stored method, while the start date, cards,
        /// destination IBAN, goal id and factor come from the current input.
        /// </summary>
        private async Task ExecuteConfigurarCommand()
        {
            try
            {
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.RedondeoTarjeta metodoRedondeoModificado = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.RedondeoTarjeta
                {
                    FechaComienzo = FechaInicio.Value,
                    FechaModificacion = DateTime.Now,
                    PanTarjetasOrigen = TarjetasOrigen?.Select(tarjeta => tarjeta.Numero)?.ToList(),
                    CuentaMetasDestinoIban = InputParameter?.Meta?.Iban,
                    IdMeta = InputParameter.Meta.Id,
                    FactorMultiplicador = MultiplicadorSeleccionado.Key,
                    Acumulado = redondeoTarjeta.Acumulado,
                    Estado = redondeoTarjeta.Estado,
                    FechaCreacion = redondeoTarjeta.FechaCreacion,
                    Id = redondeoTarjeta.Id
                };
                // TarjetasAsociadas holds display labels built the same way as the step 1 header:
                // masked number, " - ", then name.
                await _navigationService.Navigate<ModificarMetodoAhorroRedondeoDetalleViewModel, ModificarMetodoAhorroRedondeoDetalleViewModelArgs>(new ModificarMetodoAhorroRedondeoDetalleViewModelArgs { Meta = InputParameter?.Meta, Flat = _flat, MetodoRedondeoModificado = metodoRedondeoModificado, TarjetasAsociadas = TarjetasOrigen.Select((tarjeta) => { return StringToShortOfuscadoTarjetaConverter.OfuscarNumero(tarjeta.Numero) + " - " + tarjeta.Nombre; }).ToList() });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Requires a goal account, at least one card, a non-zero multiplier and a formatted start
        /// date. Only then does it ask ValidarModificacion whether anything actually changed.
        /// </summary>
        private bool CanExecuteConfigurarCommand()
        {
            if (CuentaMetaSeleccionada && TarjetasOrigen != null && TarjetasOrigen.Any())
            {
                if (MultiplicadorSeleccionado.Key != 0 && !string.IsNullOrEmpty(FechaInicioStr))
                    return ValidarModificacion();
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reports a change when any of these differ from the stored method: the number or set of selected
        /// cards, the multiplier, or the start date. With identical values the method is treated as
        /// unchanged, and Configurar stays disabled.
        /// </summary>
        private bool ValidarModificacion()
        {
            // Re-reads the stored method on every check instead of using redondeoTarjeta. If it is
            // missing, the null count differs from any list count, so the result is true.
            var metodoRedondeo = InputParameter?.Meta?.MetodosAhorroAsociados?.RedondeosTarjeta.Where(t => t.Id == InputParameter?.MetodoAhorroId).FirstOrDefault();
            var tarjetasAsociadas = TarjetasOrigen.Select(tarjeta => tarjeta.Numero).ToList();
            // Example: stored PANs {A, B} with factor 2, and current {A, C} with factor 2. The
            // counts match, but C is not among the stored PANs, so this returns true.
            if (metodoRedondeo?.PanTarjetasOrigen.Count != tarjetasAsociadas.Count || tarjetasAsociadas.Any(pan => !metodoRedondeo.PanTarjetasOrigen.Contains(pan))
                || TarjetasOrigen?.Any() != true || (decimal)MultiplicadorSeleccionado.Key != metodoRedondeo?.FactorMultiplicador
                || FechaInicio != metodoRedondeo?.FechaComienzo)
                return true;
            return false;
        }

        /// <summary>
        /// Shown as dd/MM/yyyy. Its emptiness is what the step 3 and Configurar checks test, rather
        /// than FechaInicio itself.
        /// </summary>
        public string FechaInicioStr
        {
            get { return fechaInicioStr; }
            set
            {
                SetProperty(ref fechaInicioStr, value);
                ((IMvxCommand)SiguientePaso3Command).RaiseCanExecuteChanged();
                ((IMvxCommand)ConfigurarCommand).RaiseCanExecuteChanged();
            }
        }

        private string fechaInicioStr;

        public string IbanCuentaMeta
        {
            get { return ibancuentaMeta; }
            set { SetProperty(ref ibancuentaMeta, value); }
        }

        private string ibancuentaMeta;

        /// <summary>
        /// Setting it rebuilds the step 2 header, using the masked IBAN followed by the localized
        /// CuentaMeta label, or null when false. It then re-evaluates the step 2 and Configurar
        /// commands.
        /// </summary>
        public bool CuentaMetaSeleccionada
        {
            get { return cuentaMetaSeleccionada; }
            set
            {
                SetProperty(ref cuentaMetaSeleccionada, value);
                CabeceraPaso2 = value ? StringToShortOfuscadoCuentaConverter.OfuscarNumero(IbanCuentaMeta) + " - " + GetLocalizedText("CuentaMeta") : null;
                ((IMvxCommand)SiguientePaso2Command).RaiseCanExecuteChanged();
                ((IMvxCommand)ConfigurarCommand).RaiseCanExecuteChanged();
            }
        }
        private bool cuentaMetaSeleccionada;

        public List<TarjetasItemViewModel> Tarjetas
        {
            get { return tarjetas; }
            set { SetProperty(ref tarjetas, value); }
        }
        private List<TarjetasItemViewModel> tarjetas;

        public string CabeceraPaso1
        {
            get { return cabeceraPaso1; }
            set { SetProperty(ref cabeceraPaso1, value); }
        }
        private string cabeceraPaso1;

        public string DescripcionCabeceraPaso1
        {
            get { return descripcionCabeceraPaso1; }
            set { SetProperty(ref descripcionCabeceraPaso1, value); }
        }
        private string descripcionCabeceraPaso1;

        /// <summary>
        /// The three step flags form an accordion: setting one to true clears the other two.
        /// Setting one to false leaves the others unchanged.
        /// </summary>
        public bool Paso1Expanded
        {
            get { return paso1Expanded; }
            set
            {
                SetProperty(ref paso1Expanded, value);
                if (value)
                    Paso2Expanded = Paso3Expanded = false;
            }
        }
        private bool paso1Expanded;

        public string CabeceraPaso2
        {
            get { return cabeceraPaso2; }
            set { SetProperty(ref cabeceraPaso2, value); }
        }
        private string cabeceraPaso2;

        public bool Paso2Expanded
        {
            get { return paso2Expanded; }
            set
            {
                SetProperty(ref paso2Expanded, value);
                if (value)
                    Paso1Expanded = Paso3Expanded = false;
            }
        }
        private bool paso2Expanded;

        public bool Paso3Expanded
        {
            get { return paso3Expanded; }
            set
            {
                SetProperty(ref paso3Expanded, value);
                if (value)
                    Paso2Expanded = Paso1Expanded = false;
            }
        }
        private bool paso3Expanded;

        /// <summary>
        /// Set with FechaInicioStr both when the stored method is loaded and after a picker
        /// selection. It is compared against FechaComienzo in ValidarModificacion.
        /// </summary>
        public DateTime? FechaInicio
        {
            get { return fechaInicio; }
            set
            {
                SetProperty(ref fechaInicio, value);
                ((IMvxCommand)SiguientePaso3Command).RaiseCanExecuteChanged();
                ((IMvxCommand)ConfigurarCommand).RaiseCanExecuteChanged();
            }
        }
        private DateTime? fechaInicio;

        /// <summary>
        /// Set true once CargarDatos finishes pre-filling. Its setter re-evaluates the Configurar
        /// command.
        /// </summary>
        public bool Continuar
        {
            get { return continuar; }
            set
            {
                SetProperty(ref continuar, value);
                ((IMvxCommand)ConfigurarCommand).RaiseCanExecuteChanged();
            }
        }
        private bool continuar;

        /// <summary>
        /// Filled only by ExecuteSiguientePaso3Command, which writes the multiplier summary shown
        /// when step 3 is collapsed.
        /// </summary>
        public string CabeceraPaso3
        {
            get { return cabeceraPaso3; }
            set { SetProperty(ref cabeceraPaso3, value); }
        }

        private string cabeceraPaso3;
    }
}
