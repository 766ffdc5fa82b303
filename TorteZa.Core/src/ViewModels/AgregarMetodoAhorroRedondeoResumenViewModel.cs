/*
 * Shows a read-only summary of a savings goal and its card round-up method, then lets the user
 * leave to the finances screen. Initialize copies values from the goal in the navigation arguments
 * and from the logged-in user into bindable string and amount properties, formatting dates and
 * joining card names along the way. Both the back action and VolverCommand send the user to
 * MisFinanzasViewModel with the goal tab selected. Any exception thrown while filling the summary
 * goes to HandleTalvotixError, and IsBusy is always reset afterwards.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Converters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class AgregarMetodoAhorroRedondeoResumenViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public string IdOperacion { get; set; }

        /// <summary>
        /// The setter is internal, so only code in this assembly can fill the list; the summary
        /// screen joins its entries into one line-separated string.
        /// </summary>
        public List<string> TarjetasAsociadas { get; internal set; }
    }

    public class AgregarMetodoAhorroRedondeoResumenViewModel : BaseWizardViewModel<AgregarMetodoAhorroRedondeoResumenViewModelArgs>
    {
        private IMvxAsyncCommand _volverCommand;

        private string titular;

        private string _TarjetasAsociadas;
        private string _MetodoAhorro;
        private AmountViewModel importe;
        private string nombreObjetivo;
        private string nombreCategoria;
        private AmountViewModel importeAhorro;
        private string fechaObjetivo;
        private string fechaInicioAportacion;

        private string _CuentaDestino;
        private string _TipoRedondeo;

        public override bool OcultarToolbarInferior => true;

        /// <summary>
        /// Acción que tiene que realizar este viewModel al pulsar el botón de atrás
        /// </summary>
        /// <returns></returns>
        public override async Task OnBackNavigation()
        {
            // Back does not return to an earlier wizard step: it goes to the same goal tab that
            // VolverCommand opens.
            try
            {
                var param = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(param);
            }
            catch (Exception ex)
            {
                // Navigation failures are passed on with false, unlike failures during Initialize,
                // which pass true.
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Constructor del ViewModel de Resumen
        /// </summary>
        public AgregarMetodoAhorroRedondeoResumenViewModel() : base() { }

        /// <summary>
        /// Método de Inicialización del ViewModel y los Parámetros.  
        /// Inicializa el título y los campos del resumen del método de ahorro.
        /// </summary>
        /// <returns></returns>
        public override async Task Initialize()
        {
            // base.Initialize runs outside the try, so its exceptions reach the caller instead of
            // HandleTalvotixError.
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // IsBusy stays true through this one-second wait and the field filling that
                // follows.
                await Task.Delay(1000);

                // The holder name comes from the current user, not from the arguments, so a
                // missing user makes this line throw into the catch.
                Titular = App.Usuario.NombreCompleto;

                NombreObjetivo = InputParameter?.Meta?.Nombre;

                NombreCategoria = InputParameter?.Meta?.NombreCategoria;

                Importe = InputParameter?.Meta?.Importe;

                // With the null-conditional chain a missing Meta leaves FechaObjetivo null;
                // otherwise it becomes two-digit day and month with a four-digit year, separated
                // by slashes.
                FechaObjetivo = InputParameter?.Meta?.FechaObjetivo.ToString("dd/MM/yyyy");

                ImporteAhorro = InputParameter?.Meta?.ImporteAhorro;

                MetodoAhorro = InputParameter?.Meta?.Metodo;

                // When the list is null or empty the property is not assigned and keeps its
                // earlier value, which is null on first load.
                if (InputParameter?.TarjetasAsociadas?.Any() == true)
                {
                    string tajetasConcat = string.Empty;
                    foreach (string tarjeta in InputParameter.TarjetasAsociadas)
                    {
                        // An entry counts as the last one when its index equals Count - 1, so it
                        // gets no trailing newline; ["A","B","C"] becomes "A\nB\nC".
                        if (InputParameter.TarjetasAsociadas.IndexOf(tarjeta) == (InputParameter.TarjetasAsociadas).Count - 1)
                        {
                            tajetasConcat += tarjeta;
                        }
                        else
                        {
                            tajetasConcat += tarjeta + "\n";
                        }
                    }

                    TarjetasAsociadas = tajetasConcat;
                }

                // Only the first round-up of the goal is summarized; an empty list leaves redondeo
                // null.
                var redondeo = InputParameter?.Meta?.MetodosAhorroAsociados?.RedondeosTarjeta.FirstOrDefault();

                // The destination IBAN is shortened by the converter, and the fixed text " -
                // Cuenta Meta" is appended to it.
                CuentaDestino = StringToShortOfuscadoTarjetaConverter.OfuscarNumero(redondeo?.CuentaMetasDestinoIban)
                    + " - " + "Cuenta Meta";

                // The localized "MultiplicarRedondeo" pattern receives the multiplier factor;
                // string.Format writes a null factor as an empty string.
                TipoRedondeo = string.Format(this.GetLocalizedText("MultiplicarRedondeo"), redondeo?.FactorMultiplicador);

                // .Value throws when there is a round-up but no FechaComienzo; the catch passes it
                // to HandleTalvotixError with true.
                FechaInicioAportacion = redondeo?.FechaComienzo.Value.ToString("dd/MM/yyyy");
            }
            catch (Exception ex)
            {
                // Initialization failures are passed on with true, in contrast to the false used
                // for navigation errors.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Runs on both success and failure, so the busy indicator always turns off.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Comando de la acción Volver a Metas
        /// </summary>
        public IMvxAsyncCommand VolverCommand => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () => await ExecuteVolverAMetasCommand(), () => CanExecuteVolverAMetasCommand()));


        /// <summary>
        /// Acción que ejecuta el comando Volver a Metas
        /// </summary>
        /// <returns></returns>
        async Task ExecuteVolverAMetasCommand()
        {
            try
            {
                var param = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };
                // Navigation goes to the finances screen with TabMetaSeleccionado set, so the goal
                // tab opens.
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(param);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Always returns true, so the command is never disabled; the bound control stays enabled.
        /// </summary>
        bool CanExecuteVolverAMetasCommand()
        {
            return true;
        }


        /// <summary>
        /// Titular del ahorro
        /// </summary>
        public string Titular
        {
            get => titular;
            // SetProperty stores the value and raises a change notification only when the new
            // value differs, and every property in this class follows this pattern.
            set => SetProperty(ref titular, value);
        }

        /// <summary>
        /// Tarjetas Asociadas
        /// </summary>
        public string TarjetasAsociadas
        {
            get => _TarjetasAsociadas;
            set => SetProperty(ref _TarjetasAsociadas, value);
        }

        /// <summary>
        /// Metodo Ahorro
        /// </summary>
        public string MetodoAhorro
        {
            get => _MetodoAhorro;
            set => SetProperty(ref _MetodoAhorro, value);
        }

        /// <summary>
        /// Importe
        /// </summary>
        public AmountViewModel Importe
        {
            get => importe;
            set => SetProperty(ref importe, value);
        }

        /// <summary>
        /// Nombre de META
        /// </summary>
        public string NombreObjetivo
        {
            get => nombreObjetivo;
            set => SetProperty(ref nombreObjetivo, value);
        }

        /// <summary>
        /// Nombre de CATEGORÍA
        /// </summary>
        public string NombreCategoria
        {
            get => nombreCategoria;
            set => SetProperty(ref nombreCategoria, value);
        }

        /// <summary>
        /// Importe Ahorro
        /// </summary>
        public AmountViewModel ImporteAhorro
        {
            get => importeAhorro;
            set => SetProperty(ref importeAhorro, value);
        }

        /// <summary>
        /// Fecha Objetivo
        /// </summary>
        public string FechaObjetivo
        {
            get => fechaObjetivo;
            set => SetProperty(ref fechaObjetivo, value);
        }
        /// <summary>
        /// Fecha de inicio de las aportaciones
        /// </summary>
        public string FechaInicioAportacion
        {
            get => fechaInicioAportacion;
            set => SetProperty(ref fechaInicioAportacion, value);
        }

        /// <summary>
        /// Cuenta de destino
        /// </summary>
        public string CuentaDestino
        {
            get => _CuentaDestino;
            set => SetProperty(ref _CuentaDestino, value);
        }

        /// <summary>
        /// Tipo de redondeo
        /// </summary>
        public string TipoRedondeo
        {
            get => _TipoRedondeo;
            set => SetProperty(ref _TipoRedondeo, value);
        }
    }
}
