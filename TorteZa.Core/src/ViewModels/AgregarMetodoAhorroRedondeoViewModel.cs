/*
 * Drives a three-step wizard that sets up round-up saving into a goal account. Step 1 picks one or
 * more eligible cards, step 2 confirms the goal account, and step 3 picks a multiplier and a start
 * date; Configurar then packages these choices for the detail screen. Initialize must run first,
 * because it loads the cards, wires each card item to the shared selection command and fills the
 * multiplier list. The selection state lives in TarjetasOrigen, CuentaMetaSeleccionada,
 * MultiplicadorSeleccionado and FechaInicioStr, and each change to them raises CanExecuteChanged
 * on the commands whose guards read them. The PasoNExpanded setters keep at most one step open.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the wizard: the goal being configured, plus the operation id, which is forwarded
    /// unchanged to the detail screen.
    /// </summary>
    public class AgregarMetodoAhorroRedondeoViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public Guid IdOperacion { get; set; }
    }

    public class AgregarMetodoAhorroRedondeoViewModel : BaseWizardViewModel<AgregarMetodoAhorroRedondeoViewModelArgs>
    {
        #region Properties

        /// <summary>
        /// Image bytes for the welcome artwork, loaded once in Initialize.
        /// </summary>
        private byte[] _rutaImagen;

        private IMvxAsyncCommand<TarjetasItemViewModel> _seleccionarTarjetaCommand;
        /// <summary>
        /// Cards chosen in step 1, in the order they were tapped. The first one names the step 1
        /// header, and all of them become the origin PANs in Configurar.
        /// </summary>
        private List<TarjetasItemViewModel> TarjetasOrigen;
        private IMvxAsyncCommand _siguientePaso1Command;

        private IMvxAsyncCommand _seleccionarCuentaMetaCommand;
        private IMvxAsyncCommand _siguientePaso2Command;

        private IMvxAsyncCommand<KeyValuePair<int, string>> _seleccionarMultiplicadorCommand;

        /// <summary>
        /// Multiplier options keyed by factor. Key 0, when present, is only a hint entry.
        /// </summary>
        private IDictionary<int, string> _Multiplicadores;
        /// <summary>
        /// Defaults to a pair with key 0, which the step 3 and Configurar guards treat as no
        /// multiplier chosen.
        /// </summary>
        private KeyValuePair<int, string> _MultiplicadorSeleccionado;
        private IMvxAsyncCommand _seleccionarFechaInicioCommand;

        private IMvxAsyncCommand _siguientePaso3Command;
        private IMvxAsyncCommand _configurarCommand;

        public override bool OcultarToolbarInferior => true;
        #endregion

        #region Constructors

        public AgregarMetodoAhorroRedondeoViewModel()
        {
            TarjetasOrigen = new List<TarjetasItemViewModel>();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Loads the image, waits one second, then loads the cards. With no eligible card it shows
        /// an alert, resets navigation to the root and skips the rest. IsBusy stays true for the
        /// whole sequence, and the finally clears it on every exit, including the early return.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                RutaImagen = await ObtenerImagen("ahorroredondeometawelcome");

                await Task.Delay(1000);
                await LoadTarjetas();

                // Tarjetas stays null when LoadTarjetas finds nothing eligible, so both null and
                // empty end the wizard here.
                if (Tarjetas == null || !Tarjetas.Any())
                {
                    await _navigationService.ShowAlertDialogAsync("No dispones de tarjetas para realizar esta operación");
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                    return;
                }

                LoadMultiplicadores();

                // If the masking returns null, the property is set to an empty string instead.
                IbanCuentaMeta = StringToShortOfuscadoTarjetaConverter.OfuscarNumero(InputParameter?.Meta?.CuentaMeta) ?? "";

                // Meta must be non-null here; a null Meta throws, and the catch block handles it
                // with the same flag as other start-up errors.
                InputParameter.Meta.Metodo = "Redondeo en compras";

                // Opening step 1 also collapses steps 2 and 3 through the Paso1Expanded setter.
                Paso1Expanded = true;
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
        /// Keeps only cards that are not hidden, are operable, are active and are of credit or
        /// debit type, and wraps each in an item view model. Tarjetas is assigned only when at
        /// least one card passes the filter, so with none it keeps its earlier value.
        /// </summary>
        private async Task LoadTarjetas()
        {
            var tarjetas = await Mvx.IoCProvider.Resolve<ITarjetaManager>().GetMisTarjetas(true);

            if (tarjetas != null && tarjetas.Any())
            {
                var tarjetasActivas = tarjetas
                    .Where(t => !t.Oculto &&
                        t.EsOperable &&
                        t.InformacionGeneral.Activa &&
                        (t.Tipo == TipoTarjeta.Credito || t.Tipo == TipoTarjeta.Debito))
                    .Select(t => new TarjetasItemViewModel(t))
                    .ToList();

                if (tarjetasActivas != null && tarjetasActivas.Any())
                {
                    Tarjetas = tarjetasActivas;

                    // Every item shares this view model's command, so a tap on any card row
                    // toggles that card in TarjetasOrigen.
                    foreach (var tarjeta in Tarjetas)
                    {
                        tarjeta.SeleccionarTarjetaCommand = SeleccionarTarjetaCommand;
                    }
                }
            }
        }
        #endregion

        #region Observables

        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }
        #endregion

        #region Commands

        public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand => _seleccionarTarjetaCommand ?? (_seleccionarTarjetaCommand = new MvxAsyncCommand<TarjetasItemViewModel>(async (tarjeta) => await ExecuteSeleccionarTarjetaCommand(tarjeta), (tarjeta) => CanExecuteSeleccionarTarjetaCommand()));

        /// <summary>
        /// Toggles the card's selected flag and its membership in TarjetasOrigen, then rebuilds the
        /// step 1 header from the first selected card and the description from the count. Example:
        /// tapping A then B gives a header of masked A number and A's name, with count 2. Tapping A
        /// again leaves B as the header with count 1, and removing all cards sets both texts to
        /// null. The SiguientePaso1 and Configurar guards read this list, hence the two refreshes.
        /// </summary>
        private async Task ExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            try
            {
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

                CabeceraPaso1 = TarjetasOrigen.Any() ? $"{StringToShortOfuscadoTarjetaConverter.OfuscarNumero(TarjetasOrigen.FirstOrDefault().Numero)} - {TarjetasOrigen.FirstOrDefault().Nombre}" : null;
                DescripcionCabeceraPaso1 = TarjetasOrigen.Any() ? string.Format(GetLocalizedText("TarjetasAsociadasNumero"), TarjetasOrigen.Count()) : null;

                (SiguientePaso1Command as MvxAsyncCommand).RaiseCanExecuteChanged();
                (ConfigurarCommand as MvxAsyncCommand).RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarTarjetaCommand()
        {
            return true;
        }

        public IMvxAsyncCommand SiguientePaso1Command => _siguientePaso1Command ?? (_siguientePaso1Command = new MvxAsyncCommand(async () => await ExecuteSiguientePaso1Command(), () => CanExecuteSiguientePaso1Command()));

        /// <summary>
        /// Only opens step 2; the Paso2Expanded setter closes step 1.
        /// </summary>
        private async Task ExecuteSiguientePaso1Command()
        {
            try
            {
                Paso2Expanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguientePaso1Command()
        {
            return TarjetasOrigen != null && TarjetasOrigen.Any();
        }

        public IMvxAsyncCommand SeleccionarCuentaMetaCommand => _seleccionarCuentaMetaCommand ?? (_seleccionarCuentaMetaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarCuentaMetaCommand(), () => CanExecuteSeleccionarCuentaMetaCommand()));

        /// <summary>
        /// Toggles the goal account. The CuentaMetaSeleccionada setter then updates the step 2
        /// header and refreshes the dependent commands.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaMetaCommand()
        {
            try
            {
                CuentaMetaSeleccionada = !CuentaMetaSeleccionada;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarCuentaMetaCommand()
        {
            return true;
        }

        public IMvxAsyncCommand SiguientePaso2Command => _siguientePaso2Command ?? (_siguientePaso2Command = new MvxAsyncCommand(async () => await ExecuteSiguientePaso2Command(), () => CanExecuteSiguientePaso2Command()));

        private async Task ExecuteSiguientePaso2Command()
        {
            try
            {
                Paso3Expanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Step 2 counts as complete only while the goal account toggle is on.
        /// </summary>
        private bool CanExecuteSiguientePaso2Command()
        {
            return CuentaMetaSeleccionada;
        }

        /// <summary>
        /// On Android, a key 0 entry carrying a hint text comes first, and choosing it still fails
        /// the Key != 0 guards. Factors 1 to 4 follow, labelled X1 to X4.
        /// </summary>
        private void LoadMultiplicadores()
        {
            var data = new Dictionary<int, string>();
            if (App.IsAndroid())
            {
                data.Add(0, GetLocalizedText("FactorMultiplicadorHint"));
            }

            data.Add(1, "X1");
            data.Add(2, "X2");
            data.Add(3, "X3");
            data.Add(4, "X4");

            Multiplicadores = data;
        }

        public IMvxAsyncCommand<KeyValuePair<int, string>> SeleccionarMultiplicadorCommand => _seleccionarMultiplicadorCommand ?? (_seleccionarMultiplicadorCommand = new MvxAsyncCommand<KeyValuePair<int, string>>(async (KeyValuePair<int, string> multiplicador) => await ExecuteSeleccionarMultiplicadorCommand(multiplicador), (KeyValuePair<int, string> multiplicador) => CanExecuteSeleccionarMultiplicadorCommand()));

        private async Task ExecuteSeleccionarMultiplicadorCommand(KeyValuePair<int, string> multiplicador)
        {
            try
            {
                // Goes through the property setter so that the step 3 and Configurar guards are
                // re-evaluated.
                MultiplicadorSeleccionado = multiplicador;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarMultiplicadorCommand()
        {
            return true;
        }

        public IDictionary<int, string> Multiplicadores
        {
            get => _Multiplicadores;
            set => SetProperty(ref _Multiplicadores, value);
        }

        /// <summary>
        /// Key is the multiplication factor sent on to the detail screen; 0 means none chosen.
        /// </summary>
        public KeyValuePair<int, string> MultiplicadorSeleccionado
        {
            get => _MultiplicadorSeleccionado;
            set
            {
                SetProperty(ref _MultiplicadorSeleccionado, value);

                (SiguientePaso3Command as MvxAsyncCommand).RaiseCanExecuteChanged();
                (ConfigurarCommand as MvxAsyncCommand).RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand SeleccionarFechaInicioCommand => _seleccionarFechaInicioCommand ?? (_seleccionarFechaInicioCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaInicioCommand(), () => CanExecuteSeleccionarFechaInicioCommand()));

        /// <summary>
        /// Opens a date picker limited to now onwards, preselecting the current start date or now.
        /// A chosen date sets both FechaInicio and its dd/MM/yyyy text. A null result, as from
        /// cancel, clears both, which disables step 3 and Configurar again.
        /// </summary>
        private async Task ExecuteSeleccionarFechaInicioCommand()
        {
            try
            {
                var fecha = await _dialogService.DatePickerAsync(new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    MinimumDate = DateTime.Now,
                    SelectedDate = FechaInicio ?? DateTime.Now
                });

                if (fecha != null)
                {
                    FechaInicio = fecha.Value;
                    FechaInicioStr = fecha.Value.ToString("dd/MM/yyyy");
                }
                else
                {
                    FechaInicio = null;
                    FechaInicioStr = string.Empty;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarFechaInicioCommand()
        {
            return true;
        }

        public IMvxAsyncCommand SiguientePaso3Command => _siguientePaso3Command ?? (_siguientePaso3Command = new MvxAsyncCommand(async () => await ExecuteSiguientePaso3Command(), () => CanExecuteSiguientePaso3Command()));

        /// <summary>
        /// Closes step 3 without opening another step, so all steps can end up collapsed. It also
        /// writes the step 3 header from the localized template filled with the factor key; for
        /// example, factor 3 puts 3 into the template's placeholder.
        /// </summary>
        private async Task ExecuteSiguientePaso3Command()
        {
            try
            {
                Paso3Expanded = false;

                CabeceraPaso3 = $"{string.Format(GetLocalizedText("FactorMultiplicadorTitulo"), MultiplicadorSeleccionado.Key)}" ?? "";
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Needs a real factor, not the key 0 hint or the default, and a non-empty start date text.
        /// </summary>
        private bool CanExecuteSiguientePaso3Command()
        {
            return MultiplicadorSeleccionado.Key != 0 && !string.IsNullOrEmpty(FechaInicioStr);
        }

        public IMvxAsyncCommand ConfigurarCommand => _configurarCommand ?? (_configurarCommand = new MvxAsyncCommand(async () => await ExecuteConfigurarCommand(), () => CanExecuteConfigurarCommand()));

        /// <summary>
        /// Builds one RedondeoTarjeta holding the goal id, the goal IBAN, the factor, the start
        /// date and the PANs of all selected cards in tap order. It then navigates to the detail
        /// screen, passing that list, the forwarded operation id, Flat, and masked "number - name"
        /// labels for the same cards.
        /// </summary>
        private async Task ExecuteConfigurarCommand()
        {
            try
            {
                var ahorroRedondeo = new List<RedondeoTarjeta>
                {
                     new RedondeoTarjeta
                     {
                        IdMeta = InputParameter.Meta.Id,
                        CuentaMetasDestinoIban = InputParameter?.Meta?.Iban,
                        FactorMultiplicador = MultiplicadorSeleccionado.Key,
                        FechaComienzo = FechaInicio,
                        PanTarjetasOrigen = TarjetasOrigen.Select(tarjeta => tarjeta.Numero).ToList(),
                        FechaCreacion = DateTime.Now
                     }
                };

                var viewModelArgs = new AgregarMetodoAhorroRedondeoDetalleViewModelArgs
                {
                     IdOperacion = InputParameter.IdOperacion,
                     Meta = InputParameter?.Meta,
                     NuevoAhorrosRedondeo = ahorroRedondeo,
                     Flat = InputParameter.Flat,
                     TarjetasAsociadas = TarjetasOrigen.Select(tarjeta => $"{ StringToShortOfuscadoTarjetaConverter.OfuscarNumero(tarjeta.Numero) } - { tarjeta.Nombre}").ToList()
                };
                await _navigationService.Navigate<AgregarMetodoAhorroRedondeoDetalleViewModel, AgregarMetodoAhorroRedondeoDetalleViewModelArgs>(viewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Repeats the conditions of all three steps, so Configurar can run without SiguientePaso3
        /// having been pressed.
        /// </summary>
        private bool CanExecuteConfigurarCommand()
        {
            return (CuentaMetaSeleccionada && TarjetasOrigen != null && TarjetasOrigen.Any() && MultiplicadorSeleccionado.Key != 0 && !string.IsNullOrEmpty(FechaInicioStr));
        }
        #endregion

        #region UI Properties

        private string ibancuentaMeta;
        public string IbanCuentaMeta
        {
            get => ibancuentaMeta;
            set => SetProperty(ref ibancuentaMeta, value);
        }

        /// <summary>
        /// Setting this also writes or clears the step 2 header, built by passing IbanCuentaMeta
        /// through the account masking converter and appending the localized account label.
        /// </summary>
        private bool cuentaMetaSeleccionada;
        public bool CuentaMetaSeleccionada
        {
            get => cuentaMetaSeleccionada;
            set
            {
                SetProperty(ref cuentaMetaSeleccionada, value);

                CabeceraPaso2 = value ? $"{StringToShortOfuscadoCuentaConverter.OfuscarNumero(IbanCuentaMeta)} - {GetLocalizedText("CuentaMeta")}" : null;

                (SiguientePaso2Command as MvxAsyncCommand).RaiseCanExecuteChanged();
                (ConfigurarCommand as MvxAsyncCommand).RaiseCanExecuteChanged();
            }
        }
        private List<TarjetasItemViewModel> tarjetas;
        public List<TarjetasItemViewModel> Tarjetas
        {
            get
            {
                return tarjetas;
            }
            set
            {
                SetProperty(ref tarjetas, value);
            }
        }

        private string cabeceraPaso1;
        public string CabeceraPaso1
        {
            get => cabeceraPaso1;
            set => SetProperty(ref cabeceraPaso1, value);
        }

        private string descripcionCabeceraPaso1;
        public string DescripcionCabeceraPaso1
        {
            get => descripcionCabeceraPaso1;
            set => SetProperty(ref descripcionCabeceraPaso1, value);
        }

        /// <summary>
        /// Setting one PasoNExpanded true sets the other two false. Setting one false does not
        /// cascade, so the nested false assignments stop after one level.
        /// </summary>
        private bool paso1Expanded;
        public bool Paso1Expanded
        {
            get { return paso1Expanded; }
            set
            {
                SetProperty(ref paso1Expanded, value);
                if (value)
                {
                    Paso2Expanded = false;
                    Paso3Expanded = false;
                }
            }
        }

        private string cabeceraPaso2;
        public string CabeceraPaso2
        {
            get => cabeceraPaso2;
            set => SetProperty(ref cabeceraPaso2, value);
        }

        private bool paso2Expanded;
        public bool Paso2Expanded
        {
            get { return paso2Expanded; }
            set
            {
                SetProperty(ref paso2Expanded, value);
                if (value)
                {
                    Paso1Expanded = false;
                    Paso3Expanded = false;
                }
            }
        }

        private bool paso3Expanded;
        public bool Paso3Expanded
        {
            get { return paso3Expanded; }
            set
            {
                SetProperty(ref paso3Expanded, value);
                if (value)
                {
                    Paso2Expanded = false;
                    Paso1Expanded = false;
                }
            }
        }

        /// <summary>
        /// Nullable start date sent in the RedondeoTarjeta. The guards read FechaInicioStr instead,
        /// and the picker command always sets both together.
        /// </summary>
        private DateTime? fechaInicio;
        public DateTime? FechaInicio
        {
            get => fechaInicio;
            set
            {
                SetProperty(ref fechaInicio, value);

                (SiguientePaso3Command as MvxAsyncCommand).RaiseCanExecuteChanged();
                (ConfigurarCommand as MvxAsyncCommand).RaiseCanExecuteChanged();
            }
        }

        private string fechaInicioStr;
        public string FechaInicioStr
        {
            get => fechaInicioStr;
            set {
                SetProperty(ref fechaInicioStr, value);

                (SiguientePaso3Command as MvxAsyncCommand).RaiseCanExecuteChanged();
                (ConfigurarCommand as MvxAsyncCommand).RaiseCanExecuteChanged();
            }
        }

        private string cabeceraPaso3;
        public string CabeceraPaso3
        {
            get => cabeceraPaso3;
            set
            {
                SetProperty(ref cabeceraPaso3, value);

                (ConfigurarCommand as MvxAsyncCommand).RaiseCanExecuteChanged();
            }
        }
        #endregion
    }
}
