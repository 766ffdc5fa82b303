/*
 * Shows the summary page at the end of the percentage saving wizard, listing the goal and the
 * chosen saving settings as bound text and amount properties. Initialize fills every property from
 * the first income entry, the goal and the current user, with no service calls. Both back
 * navigation and VolverCommand open MisFinanzasViewModel with its goals tab selected.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross.Commands;
using System.Threading.Tasks;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the summary page: the goal, the operation id as a string, and the income list,
    /// which only this assembly can set.
    /// </summary>
    public class AgregarMetodoAhorroPorcentajeResumenViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }

        public string IdOperacion { get; set; }

        public List<AhorroPorcentualIngreso> NuevosAhorrosPorcentualesIngresos { get; internal set; }
    }
    public class AgregarMetodoAhorroPorcentajeResumenViewModel : BaseWizardViewModel<AgregarMetodoAhorroPorcentajeResumenViewModelArgs>
    {
        public override bool OcultarToolbarInferior => true;

        /// <summary>
        /// Back does not return to the previous wizard step; it opens the finances page with the
        /// goals tab selected.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                MisFinanzasViewModelArgs args = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };

                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public AgregarMetodoAhorroPorcentajeResumenViewModel()
        {

        }

        /// <summary>
        /// The base initialization runs first, then the title and a fixed one-second pause; IsBusy
        /// is cleared in finally even if filling the fields throws.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                await Task.Delay(1000); // Para evitar problemas con el acceso a disco, y que aparezca el circulo de carga

                // Only the first entry is shown; a null or empty list leaves it null, and the
                // fields below fall back as noted.
                AhorroPorcentualIngreso limiteIngreso = InputParameter?.NuevosAhorrosPorcentualesIngresos?.FirstOrDefault();

                Titular = App.Usuario.NombreCompleto;
                Metodo = "Ahorro poncentual de ingresos";
                CuentaAsociada = limiteIngreso?.IbanCuentaOrigen;
                // Formats the percentage with a space before the sign, for example 5 becomes "5
                // %"; with no entry, the result is just " %".
                Porcentaje = $"{limiteIngreso?.Porcentaje} %";
                // A missing limit converts to 0, so the amount shows as 0 €.
                Limite = new AmountViewModel(Convert.ToDouble(limiteIngreso?.LimiteAhorroMaximo), "€");
                NombreObjetivo = InputParameter?.Meta?.Nombre;
                NombreCategoria = InputParameter?.Meta?.NombreCategoria;
                ImporteAhorro = InputParameter?.Meta?.Importe;
                // Both dates are formatted as day, month and four-digit year; if Meta is null, the
                // ?. chain yields null instead of a string.
                FechaObjetivo = InputParameter?.Meta?.FechaObjetivo.ToString("dd/MM/yyyy");
                // Uses an explicit check so that a missing entry gives null instead of a formatted
                // default date.
                FechaInicioAportacion = limiteIngreso != null ? limiteIngreso.FechaInicio.ToString("dd/MM/yyyy") : null;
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

        private IMvxAsyncCommand _volverCommand;

        /// <summary>
        /// Lazily created and cached; it can always run, and it does the same navigation as back
        /// navigation.
        /// </summary>
        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                _volverCommand = _volverCommand ?? new MvxAsyncCommand(async () =>
                {
                    await ExecuteVolverAMetasCommand();
                },
                () => CanExecuteVolverAMetasCommand());

                return _volverCommand;
            }
        }

        private async Task ExecuteVolverAMetasCommand()
        {
            try
            {
                MisFinanzasViewModelArgs args = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };

                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverAMetasCommand()
        {
            return true;
        }

        private string titular;

        public string Titular
        {
            get { return titular; }
            set { SetProperty(ref titular, value); }
        }

        private string metodo;

        public string Metodo
        {
            get { return metodo; }
            set { SetProperty(ref metodo, value); }
        }

        private string cuentaAsociada;

        public string CuentaAsociada
        {
            get { return cuentaAsociada; }
            set { SetProperty(ref cuentaAsociada, value); }
        }

        private string porcentaje;

        public string Porcentaje
        {
            get { return porcentaje; }
            set { SetProperty(ref porcentaje, value); }
        }

        private AmountViewModel limite;

        public AmountViewModel Limite
        {
            get { return limite; }
            set { SetProperty(ref limite, value); }
        }

        private string nombreObjetivo;

        public string NombreObjetivo
        {
            get { return nombreObjetivo; }
            set { SetProperty(ref nombreObjetivo, value); }
        }

        private string nombreCategoria;

        public string NombreCategoria
        {
            get { return nombreCategoria; }
            set { SetProperty(ref nombreCategoria, value); }
        }

        private AmountViewModel importeAhorro;

        public AmountViewModel ImporteAhorro
        {
            get { return importeAhorro; }
            set { SetProperty(ref importeAhorro, value); }
        }

        private string fechaObjetivo;

        public string FechaObjetivo
        {
            get { return fechaObjetivo; }
            set { SetProperty(ref fechaObjetivo, value); }
        }

        private string fechaInicioAportacion;

        public string FechaInicioAportacion
        {
            get { return fechaInicioAportacion; }
            set { SetProperty(ref fechaInicioAportacion, value); }
        }

    }
}
