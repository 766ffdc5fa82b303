/*
 * Builds the read-only summary shown once a card purchase has been deferred. Initialize copies the
 * deferred movement, the selected card and the financing result from the wizard's input parameter
 * into bindable properties, formatting dates and amounts for display. The setters of Plazo,
 * TipoInteres and TAE also fill their matching display strings, so assigning the raw value is what
 * produces the text. Back navigation, cancel and the IrAInicio command all leave the screen
 * through the same close-wizard presentation hint.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class AplazarCompraTarjetaResumenViewModel : BaseReturnableWizardViewModel<AplazarCompraTarjetaResumenViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;


        public AplazarCompraTarjetaResumenViewModel()
        {
        }

        public override async Task Initialize()
        {
            // Base initialization runs outside the try block, so a failure there does not reach
            // HandleTalvotixError and leaves IsBusy untouched.
            await base.Initialize();
            try
            {
                // The finally block clears IsBusy on both success and error.
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));
                // The same movement amount is also assigned to ImporteMovimientoAplazado below.
                Importe = InputParameter?.MovimientoAplazado?.Importe;
                NumeroTarjeta = InputParameter?.TarjetaSeleccionada?.Numero;
                Concepto =GetLocalizedText("ConceptoDescripcion");

                // The culture's abbreviated month may carry a trailing dot, which Replace removes
                // before lowercasing; for example, a month rendered as "Ene." is shown as "ene".
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToLower(); 
                ConceptoMovimientoAplazado = InputParameter?.MovimientoAplazado?.Establecimiento;
                ImporteMovimientoAplazado = InputParameter?.MovimientoAplazado?.Importe;
                FechaOperacionMovimientoAplazado = InputParameter?.MovimientoAplazado?.FechaOperacionStr;
                var resultSimu = InputParameter?.MovimientoAplazado?.DatosOperacionFinanciada;
                ImporteFinanciacion = new AmountViewModel(Convert.ToDouble(resultSimu?.Interes), "€");
                // The Plazo setter also builds PlazoStr. Math.Round uses banker's rounding, so 2.5
                // shows as "2". Only values above 1 take the plural text: 3 gives "3" plus the
                // Meses text, and 1 takes the Mes text.
                Plazo = InputParameter.MesesAplazamiento;
                // The TipoInteres and TAE setters read .Value. A null rate therefore throws inside
                // this try, and that exception is passed to HandleTalvotixError.
                TipoInteres = resultSimu?.TipoInteres;
                TAE = resultSimu?.TasaAnualEquivalente;

                var itemsVencimientos = new List<VencimientoItemModel>();

                if (resultSimu.Plazos != null)
                {
                    // Each installment becomes one row. Its date uses the same format as
                    // FechaOperacion, and its amount is shown in euros.
                    foreach (PlazoFinanciacion plazo in resultSimu.Plazos)
                    {
                        var newItem = new VencimientoItemModel()
                        {
                            Fecha = plazo.Fecha.ToString("dd/MMM/yyyy").Replace(".", "").ToLower(),
                            Importe = new AmountViewModel(Convert.ToDouble(plazo.Importe), "€")
                        };

                        itemsVencimientos.Add(newItem);
                    }
                }

                // The whole list is assigned in one step so that SetProperty raises a single
                // change notification. If there are no installments, the list is empty.
                Vencimientos = itemsVencimientos;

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

        #region Properties
        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        private string _numeroTarjeta;
        public string NumeroTarjeta
        {
            get => _numeroTarjeta;
            set => SetProperty(ref _numeroTarjeta, value);
        }

        private string _concepto;
        public string Concepto
        {
            get => _concepto;
            set => SetProperty(ref _concepto, value);
        }

        private string _fechaOperacion;
        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

      
        private string _ConceptoMovimientoAplazado;
        public string ConceptoMovimientoAplazado
        {
            get => _ConceptoMovimientoAplazado;
            set => SetProperty(ref _ConceptoMovimientoAplazado, value);
        }

        private AmountViewModel _importeMovimientoAplazado;
        public AmountViewModel ImporteMovimientoAplazado
        {
            get => _importeMovimientoAplazado;
            set => SetProperty(ref _importeMovimientoAplazado, value);
        }

        private string _fechaOperacionMovimientoAplazado;
        public string FechaOperacionMovimientoAplazado
        {
            get => _fechaOperacionMovimientoAplazado;
            set => SetProperty(ref _fechaOperacionMovimientoAplazado, value);
        }

        private AmountViewModel _importeFinanciacion;
        public AmountViewModel ImporteFinanciacion
        {
            get => _importeFinanciacion;
            set => SetProperty(ref _importeFinanciacion, value);
        }

        private List<VencimientoItemModel> _Vencimientos = new List<VencimientoItemModel>();
        public List<VencimientoItemModel> Vencimientos
        {
            get => _Vencimientos;
            set => SetProperty(ref _Vencimientos, value);
        }

        private double _Plazo;
        public double Plazo
        {
            get => _Plazo;
            set
            {
                SetProperty(ref _Plazo, value);
                // PlazoStr is rebuilt on every assignment, even when SetProperty finds the value
                // unchanged.
                PlazoStr = Math.Round(value) + " " + (value > 1 ? GetLocalizedText("Meses") : GetLocalizedText("Mes"));
            }
        }

        private string _PlazoStr;
        public string PlazoStr
        {
            get => _PlazoStr;
            set => SetProperty(ref _PlazoStr, value);
        }

        private decimal? _tipoInteres;
        public decimal? TipoInteres
        {
            get => _tipoInteres;
            set
            {
                SetProperty(ref _tipoInteres, value);
                // Math.Round on a decimal rounds half to even, so 0.987 gives "0.99" and 1.225
                // gives "1.22". ToString follows the current culture, so the decimal separator may
                // be a comma.
                TipoInteresStr = Math.Round(TipoInteres.Value, 2).ToString() + GetLocalizedText("NominalMes");
            }
        }

        private string _tipoInteresStr;
        public string TipoInteresStr
        {
            get => _tipoInteresStr;
            set => SetProperty(ref _tipoInteresStr, value);
        }

        private decimal? _TAE;
        public decimal? TAE
        {
            get => _TAE;
            set
            {
                SetProperty(ref _TAE, value);
                // For example, 12.345 rounds to 12.34 (half to even) and is shown as "12.34 %".
                TAEStr = Math.Round(_TAE.Value,2).ToString() + " %";
            }
        }

        private string _tAEStr;
        public string TAEStr
        {
            get => _tAEStr;
            set => SetProperty(ref _tAEStr, value);
        }

        #endregion

        #region IrAInicioCommand
        private IMvxAsyncCommand _irAInicioCommand;

        /// <summary>
        /// The command is created on first access and then cached. It can always execute.
        /// </summary>
        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand());
        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
             
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Going back runs the same command as IrAInicio, so it closes the wizard rather than
        /// returning to the previous step.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return IrAInicioCommand.ExecuteAsync();
        }

        /// <summary>
        /// The result of the presentation change is returned as is. Unlike the command path, an
        /// exception here is not caught.
        /// </summary>
        public override Task<bool> OnCancelRequested()
        {
            return _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }
    }
}
