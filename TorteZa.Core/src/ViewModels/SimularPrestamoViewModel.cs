/*
 * Runs one loan-simulation step of a wizard, in three stages shown as an accordion: amount,
 * repayment term, and the resulting offer. Initialize loads the allowed amount limits from the
 * manager. A confirmed amount fetches the list of terms, which the user walks with a slider or
 * step buttons. A confirmed term requests the simulation, whose results are split into
 * with-insurance and without-insurance offers, each of which can be taken forward to the next
 * view. Editing an earlier stage clears and disables the later ones. The modify/cancel flags
 * snapshot the confirmed amount and term so they can be restored, and the _flat process data is
 * updated along the way, sent as analytics events and passed to the next view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Prestamos;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard view model for choosing a loan amount and term and picking one of the simulated
    /// offers; it receives its process data through SimularPrestamoViewModelArgs.
    /// </summary>
    public class SimularPrestamoViewModel : BaseReturnableWizardViewModel<SimularPrestamoViewModelArgs>
    {
        /// <summary>
        /// Source of the scoring limits, the list of terms for an amount, and the simulation
        /// results.
        /// </summary>
        private readonly IPrestamosIberManager _prestamosManager;
        /// <summary>
        /// Process data read from InputParameter in Initialize; later steps write ProcessQuantity
        /// and ProductName into it, read its TransactionId and ProcessOrigin for tracking, and hand
        /// the same object to the next view.
        /// </summary>
        private PropiedadesFlat? _flat;

        #region Estado del backstep
        //necesario por el aspa
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;
        #endregion

        #region Inicialización
        public SimularPrestamoViewModel(IPrestamosIberManager prestamosManager)
        {
            _prestamosManager = prestamosManager;
        }

        /// <summary>
        /// Base initialization runs first, then the scoring call fills the amount limits. A missing
        /// response or product shows an alert and closes this view. Any exception goes to
        /// HandleTalvotixError with true as its second argument, and IsBusy is cleared in finally
        /// on every path.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                this.Title = GetLocalizedText("Title");
                IsBusy = true;
                _flat = InputParameter?.Flat;
                ObtenerScoringResponse? result = null;

                result = await _prestamosManager.ObtenerScoring();
                if (result != null && result.Producto != null)
                {
                    // Scoring amounts are converted to double and tagged with a fixed euro symbol;
                    // MaxImporte and MinImporte later bound CanExecuteSiguienteImporteCommand.
                    MaxImporte = new AmountViewModel { Amount = (double)result.Producto.ImporteMaximoOperacion, Currency = "€" };
                    MinImporte = new AmountViewModel { Amount = (double)result.Producto.ImporteMinimoOperacion, Currency = "€" };
                    MaxImporteNotario = new AmountViewModel { Amount = (double)result.Producto.ImporteMaximoCliente, Currency = "€" };
                    // The two AmountViewModel objects are passed as format arguments, so the range
                    // text uses whatever string form AmountViewModel produces.
                    CantidadComprendida = string.Format(GetLocalizedText("CantidadComprendida"), MinImporte, MaxImporte);
                }
                else
                {
                    // With no product there is nothing to simulate, so the user is told and the
                    // view is closed.
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("OposicionPrestamosError"), GetLocalizedText("ConsultaOficina"), "OK");
                    await _navigationService.Close(this);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally { IsBusy = false; }
        } 
        #endregion

        #region CalculadorPrestamo

        #region Importe
        /// <summary>
        /// Set from IsValidImporte when an amount is confirmed in ExecuteSiguienteImporteCommand.
        /// </summary>
        private bool _isImporteValidado;
        public bool IsImporteValidado
        {
            get
            {
                return _isImporteValidado;
            }
            set
            {
                SetProperty(ref _isImporteValidado, value);
            }
        }
        private string? _cantidadComprendida;
        public string? CantidadComprendida
        {
            get
            {
                return _cantidadComprendida;
            }
            set
            {
                SetProperty(ref _cantidadComprendida, value);
            }
        }

        private bool _isImporteError;
        public bool IsImporteError
        {
            get
            {
                return _isImporteError;
            }
            set
            {
                SetProperty(ref _isImporteError, value);
            }
        }

        /// <summary>
        /// Raw text typed for the amount; it is parsed by IsValidImporte and on confirmation.
        /// </summary>
        private string _importeInput;
        public string ImporteInput
        {
            get
            {
                return _importeInput;
            }
            set
            {
                // Stored without SetProperty, so no change notification is raised here;
                // ExecuteCancelarImporteCommand raises it itself after restoring the text.
                _importeInput = value;
                // Any edit makes the term and offer stages stale, so both are disabled and the
                // chosen term is cleared; the user must confirm the amount again.
                IsPlazosEnabled = IsPrestamoEnabled = false;
                PlazoSelected = null;
                // Lets the view re-check whether the amount is valid and within the limits.
                SiguienteImporteCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Confirmed amount, built in ExecuteSiguienteImporteCommand and passed to the simulation
        /// and to the next view.
        /// </summary>
        private AmountViewModel? _importe;
        public AmountViewModel? Importe
        {
            get
            {
                return _importe;
            }
            set
            {
                SetProperty(ref _importe, value);
            }
        }
        /// <summary>
        /// Display text of the confirmed amount, e.g. the value followed by a space and the
        /// currency symbol.
        /// </summary>
        string? importePrestamoStr;
        public string? ImportePrestamoStr
        {
            get
            {
                return importePrestamoStr;
            }
            set
            {
                SetProperty(ref importePrestamoStr, value);
            }
        }

        private AmountViewModel? _maxImporte;
        public AmountViewModel? MaxImporte
        {
            get
            {
                return _maxImporte;
            }
            set
            {
                SetProperty(ref _maxImporte, value);
            }
        }
        private AmountViewModel? _minImporte;
        public AmountViewModel? MinImporte
        {
            get
            {
                return _minImporte;
            }
            set
            {
                SetProperty(ref _minImporte, value);
            }
        }

        /// <summary>
        /// Filled from the scoring product's client maximum; no other logic in this class reads it.
        /// </summary>
        private AmountViewModel? _maxImporteNotario;
        public AmountViewModel? MaxImporteNotario
        {
            get
            {
                return _maxImporteNotario;
            }
            set
            {
                SetProperty(ref _maxImporteNotario, value);
            }
        }

        public string ImporteStr { get { return GetLocalizedText("Importe"); } }
        /// <summary>
        /// Snapshot of the last confirmed amount text, restored by CancelarImporteCommand.
        /// </summary>
        private string _importeInputInicial;
        public string ImporteInputInicial
        {
            get
            {
                return _importeInputInicial;
            }
            set
            {
                SetProperty(ref _importeInputInicial, value);
            }
        }
        public bool IsValidImporte
        {
            get
            {
                return double.TryParse(ImporteInput, out _) && !String.IsNullOrEmpty(ImporteInput) && ImporteInput.ToDouble() > 0.000001;
            }
        }

        private bool _modificarImporteVisible;
        /// <summary>
        /// Setting this true hides the cancel button for the amount; setting it false leaves that
        /// button as it is.
        /// </summary>
        public bool ModificarImporteVisible
        {
            get
            {
                return _modificarImporteVisible;
            }
            set
            {
                SetProperty(ref _modificarImporteVisible, value);
                if (value) CancelarImporteVisible = false;
            }
        }

        private bool _cancelarImporteVisible;
        /// <summary>
        /// Mirrors ModificarImporteVisible, so the two amount buttons are never both turned on by
        /// these setters.
        /// </summary>
        public bool CancelarImporteVisible
        {
            get
            {
                return _cancelarImporteVisible;
            }
            set
            {
                SetProperty(ref _cancelarImporteVisible, value);
                if (value) ModificarImporteVisible = false;
            }
        }

        /// <summary>
        /// True while amounts are confirmed and terms are loaded, to drive the progress indicator.
        /// </summary>
        private bool _IsCalculandoPlazos;
        public bool IsCalculandoPlazos
        {
            get
            {
                return _IsCalculandoPlazos;
            }
            set
            {
                SetProperty(ref _IsCalculandoPlazos, value);
            }
        }

        #endregion Importe

        #region Plazos
        private List<int>? _plazos;
        /// <summary>
        /// Term lengths returned for the confirmed amount; the slider works on indexes into this
        /// list, not on month values.
        /// </summary>
        public List<int>? Plazos
        {
            get
            {
                return _plazos;
            }
            set
            {
                SetProperty(ref _plazos, value);
                if (_plazos is not null)
                {
                    // The slider range becomes 0..Count-1, e.g. three terms give a maximum of 2; a
                    // null list leaves the maximum unchanged.
                    MaximumSliderValue = _plazos.Count() - 1;
                }
            }
        }

        private double _sliderSelectedValue;
        /// <summary>
        /// Slider position as an index into Plazos; setting it also selects the matching term.
        /// </summary>
        public double SliderSelectedValue
        {
            get
            {
                return _sliderSelectedValue;
            }
            set
            {
                // Fractional slider positions are floored, e.g. 1.7 becomes index 1.
                var final = System.Convert.ToInt32(Math.Floor(value));
                // Out-of-range indexes, or an empty or null list, are ignored and leave both the
                // slider and the term untouched; CancelarPlazosCommand relies on this when IndexOf
                // returns -1.
                if (Plazos != null && Plazos.Count > 0 && final < Plazos.Count && final >= 0)
                {
                    // Stores the floored integer, so the bound slider snaps to whole positions.
                    SetProperty(ref _sliderSelectedValue, final);
                    if (Plazos != null)
                    {
                        // For any index accepted above, the following branches all assign
                        // Plazos[final]; e.g. with [12, 24, 36] and index 1, PlazoSelected becomes
                        // 24.
                        int totalValues = Plazos.Count == 1 ? 0 : Plazos.Count - 1;
                        if (totalValues < final)
                        {
                            PlazoSelected = Plazos[Plazos.Count - 1];
                        }
                        else if (totalValues == 0)
                        {
                            PlazoSelected = (double?)Plazos[final];
                        }
                        else
                        {
                            PlazoSelected = (double?)Plazos[final];
                        }
                    }
                }
            }
        }
        private double _maximumSliderValue;
        /// <summary>
        /// Upper bound of the slider, kept equal to Plazos.Count - 1 by the Plazos setter.
        /// </summary>
        public double MaximumSliderValue
        {
            get
            {
                return _maximumSliderValue;
            }
            set
            {
                SetProperty(ref _maximumSliderValue, value);
            }
        }

        private string _minSliderValueStr;
        /// <summary>
        /// End labels for the slider, built from the first and last entries of Plazos in
        /// GetPlazosList.
        /// </summary>
        public string MinSliderValueStr
        {
            get
            {
                return _minSliderValueStr;
            }
            set
            {
                SetProperty(ref _minSliderValueStr, value);
            }
        }

        private string _maxSliderValueStr;
        public string MaxSliderValueStr
        {
            get
            {
                return _maxSliderValueStr;
            }
            set
            {
                SetProperty(ref _maxSliderValueStr, value);
            }
        }

        public double? _plazoSelected;
        /// <summary>
        /// Chosen term in months, held as a double to match the slider value type.
        /// </summary>
        public double? PlazoSelected
        {
            get
            {
                return _plazoSelected;
            }
            set
            {
                SetProperty(ref _plazoSelected, value);
                // A null value only clears the stored term; the label and offer stage are left as
                // they were.
                if (value.HasValue)
                {
                    // A new term makes any shown offers stale, so the offer stage is disabled
                    // until the term is confirmed again.
                    IsPrestamoEnabled = false;
                    // e.g. 24 becomes "24" followed by the localized months text.
                    PlazoSelectedStr = PlazoSelected.ToString() + " " + GetLocalizedText("Meses");
                    // The term-confirm command is re-checked whenever a term is chosen.
                    SiguientePlazosCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public double? _plazoInicial;
        /// <summary>
        /// Snapshot of the last confirmed term, restored by the two cancel commands.
        /// </summary>
        public double? PlazoInicial
        {
            get
            {
                return _plazoInicial;
            }
            set
            {
                SetProperty(ref _plazoInicial, value);
            }
        }

        public string _plazoSelectedStr;
        public string PlazoSelectedStr
        {
            get
            {
                return _plazoSelectedStr;
            }
            set
            {
                SetProperty(ref _plazoSelectedStr, value);
            }
        }

        private IMvxCommand? _increasePlazoCommand;
        /// <summary>
        /// Steps the term one slider position up.
        /// </summary>
        public IMvxCommand IncreasePlazoComand
        {
            get
            {
                return _increasePlazoCommand ??= new MvxCommand(() => IncreasePlazoCommandExecute());
            }
        }

        private async void IncreasePlazoCommandExecute()
        {
            try
            {
                // Moves up only while the index is below the last one, e.g. with three terms it
                // stops at index 2; the new value goes through the slider setter, which also
                // updates PlazoSelected.
                if (SliderSelectedValue >= 0 && SliderSelectedValue < Plazos.Count - 1)
                {
                    SliderSelectedValue += 1;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private IMvxCommand? _decreasePlazoCommand;
        /// <summary>
        /// Steps the term one slider position down.
        /// </summary>
        public IMvxCommand DecreasePlazoComand
        {
            get
            {
                return _decreasePlazoCommand ??= new MvxCommand(() => DecreasePlazoCommandExecute());
            }
        }

        private async void DecreasePlazoCommandExecute()
        {
            try
            {
                GetIndexOfPlazos();
                // Moves down only when not already at index 0 and still within the list.
                if (SliderSelectedValue != 0 && SliderSelectedValue <= Plazos.Count - 1)
                {
                    SliderSelectedValue -= 1;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Returns the position of PlazoSelected in Plazos by a linear scan. When a value repeats,
        /// the last match wins, and 0 is returned when there is no match, no list or no term; e.g.
        /// [12, 24, 36] with 36 selected gives 2.
        /// </summary>
        private int GetIndexOfPlazos()
        {
            int index = 0;
            int pos = 0;
            if(Plazos != null )
                foreach (var item in Plazos)
                {
                    // Compares the int entry with the nullable double, so a null PlazoSelected
                    // never matches.
                    if (item == PlazoSelected)
                    {
                        index = pos;
                    }
                    pos++;
                }
            return index;
        }

        private bool _modificarPlazosVisible;
        /// <summary>
        /// Showing the modify-terms button hides the cancel-terms button; setting it false leaves
        /// the cancel button untouched.
        /// </summary>
        public bool ModificarPlazosVisible
        {
            get
            {
                return _modificarPlazosVisible;
            }
            set
            {
                SetProperty(ref _modificarPlazosVisible, value);
                if (value) CancelarPlazosVisible = false;
            }
        }

        private bool _cancelarPlazosVisible;
        /// <summary>
        /// Mirrors ModificarPlazosVisible for the terms stage.
        /// </summary>
        public bool CancelarPlazosVisible
        {
            get
            {
                return _cancelarPlazosVisible;
            }
            set
            {
                SetProperty(ref _cancelarPlazosVisible, value);
                if (value) ModificarPlazosVisible = false;
            }
        }

        /// <summary>
        /// Tab titles set after a simulation: specific with-insurance and without-insurance texts
        /// when both tabs show, a generic loan text otherwise.
        /// </summary>
        private string _ResultadoConSeguroTitleStr;
        public string ResultadoConSeguroTitleStr
        {
            get
            {
                return _ResultadoConSeguroTitleStr;
            }
            set
            {
                SetProperty(ref _ResultadoConSeguroTitleStr, value);
            }
        }

        private string _ResultadoSinSeguroTitleStr;
        public string ResultadoSinSeguroTitleStr
        {
            get
            {
                return _ResultadoSinSeguroTitleStr;
            }
            set
            {
                SetProperty(ref _ResultadoSinSeguroTitleStr, value);
            }
        }
        private bool _TabsVisibles;
        /// <summary>
        /// True only when both kinds of offer exist, so the user can switch between them.
        /// </summary>
        public bool TabVisible
        {
            get
            {
                return _TabsVisibles;
            }
            set
            {
                SetProperty(ref _TabsVisibles, value);
            }
        }

        private bool _TabConSeguro;
        /// <summary>
        /// Choosing this tab deselects the other, keeping at most one tab flagged by these setters.
        /// </summary>
        public bool TabConSeguro
        {
            get
            {
                return _TabConSeguro;
            }
            set
            {
                SetProperty(ref _TabConSeguro, value);
                if (value) TabSinSeguro = false;
            }
        }

        private bool _TabSinSeguro;
        /// <summary>
        /// Mirrors TabConSeguro.
        /// </summary>
        public bool TabSinSeguro
        {
            get
            {
                return _TabSinSeguro;
            }
            set
            {
                SetProperty(ref _TabSinSeguro, value);
                if (value) TabConSeguro = false;
            }
        }

        private IMvxAsyncCommand? _seleccionarTabConSeguroCommand;
        public IMvxAsyncCommand SeleccionarTabConSeguroCommand
        {
            get
            {
                return _seleccionarTabConSeguroCommand ??= new MvxAsyncCommand(
                    async () => await ExecuteSeleccionarTabConSeguroCommand(),
                    () => CanExecuteSeleccionarTabConSeguroCommand());
            }
        }

        /// <summary>
        /// Selects the with-insurance tab and, if that offer exists, shows its product type and
        /// formats its total into the localized total text.
        /// </summary>
        private async Task ExecuteSeleccionarTabConSeguroCommand()
        {
            try
            {
                // Selecting tabs from ExecuteSiguientePlazosCommand sets only the flag; the title
                // and total are filled here or in the without-insurance counterpart.
                TabConSeguro = true;
                if (ResultadoConSeguro != null)
                {
                    PrestamoTitle = ResultadoConSeguro.TipoPrestamo;
                    TotalStr = String.Format(GetLocalizedText("Total"), ResultadoConSeguro.TotalAPagar);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarTabConSeguroCommand()
        {
            return true;
        }

        private IMvxAsyncCommand? _seleccionarTabSinSeguroCommand;
        public IMvxAsyncCommand SeleccionarTabSinSeguroCommand
        {
            get
            {
                return _seleccionarTabSinSeguroCommand ??= new MvxAsyncCommand(
                    async () => await ExecuteSeleccionarTabSinSeguroCommand(),
                    () => CanExecuteSeleccionarTabSinSeguroCommand());
            }
        }

        /// <summary>
        /// Without-insurance counterpart of ExecuteSeleccionarTabConSeguroCommand.
        /// </summary>
        private async Task ExecuteSeleccionarTabSinSeguroCommand()
        {
            try
            {
                TabSinSeguro = true;
                if (ResultadoSinSeguro != null)
                {
                    PrestamoTitle = ResultadoSinSeguro.TipoPrestamo;
                    TotalStr = String.Format(GetLocalizedText("Total"), ResultadoSinSeguro.TotalAPagar);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarTabSinSeguroCommand()
        {
            return true;
        }
      
        private ResultadoSimulacionItemViewModel? resultadoConSeguro;
        /// <summary>
        /// Offer that includes insurance from the latest simulation, or null when the simulation
        /// returned none.
        /// </summary>
        public ResultadoSimulacionItemViewModel? ResultadoConSeguro
        {
            get
            {
                return resultadoConSeguro;
            }
            set
            {
                SetProperty(ref resultadoConSeguro, value);
                // The contract command is enabled only while this offer exists, so its state is
                // refreshed on every change.
                ContratarConSeguroCommand.RaiseCanExecuteChanged();
            }
        }
        private ResultadoSimulacionItemViewModel? resultadoSinSeguro;
        /// <summary>
        /// Offer without insurance from the latest simulation, or null when none was returned.
        /// </summary>
        public ResultadoSimulacionItemViewModel? ResultadoSinSeguro
        {
            get
            {
                return resultadoSinSeguro;
            }
            set
            {
                SetProperty(ref resultadoSinSeguro, value);
                // Keeps ContratarSinSeguroCommand's enabled state in step with this offer.
                ContratarSinSeguroCommand.RaiseCanExecuteChanged();
            }
        }

       private string? _prestamoTitle;
        /// <summary>
        /// Product type of the offer on the selected tab; cleared to an empty string when a new
        /// amount is confirmed.
        /// </summary>
        public string? PrestamoTitle
        {
            get
            {
                return _prestamoTitle;
            }
            set
            {
                SetProperty(ref _prestamoTitle, value);
            }
        }

        private string? _totalStr;
        public string? TotalStr
        {
            get
            {
                return _totalStr;
            }
            set
            {
                SetProperty(ref _totalStr, value);
            }
        }

        #endregion Plazos

        #region Accordion
        private bool _IsImporteExpanded;
        /// <summary>
        /// The three accordion sections are exclusive: expanding one collapses the other two, while
        /// collapsing one changes nothing else.
        /// </summary>
        public bool IsImporteExpanded
        {
            get
            {
                return _IsImporteExpanded;
            }
            set
            {
                SetProperty(ref _IsImporteExpanded, value);
                if (value) IsPlazosExpanded = IsPrestamoExpanded = false;
            }
        }
        private bool _isPlazosEnabled;
        /// <summary>
        /// Gate for the terms section; cleared by every amount edit and set again when an amount is
        /// confirmed.
        /// </summary>
        public bool IsPlazosEnabled
        {
            get
            {
                return _isPlazosEnabled;
            }
            set
            {
                SetProperty(ref _isPlazosEnabled, value);
            }
        }

        private bool _IsPlazosExpanded;
        public bool IsPlazosExpanded
        {
            get
            {
                return _IsPlazosExpanded;
            }
            set
            {
                SetProperty(ref _IsPlazosExpanded, value);
                if (value) IsImporteExpanded = IsPrestamoExpanded = false;
            }
        }

        private bool _IsPrestamoExpanded;
        public bool IsPrestamoExpanded
        {
            get
            {
                return _IsPrestamoExpanded;
            }
            set
            {
                SetProperty(ref _IsPrestamoExpanded, value);
                // Opening the offer section also shows both modify buttons, whose setters in turn
                // hide both cancel buttons.
                if (value)
                {
                    IsImporteExpanded = IsPlazosExpanded = false;
                    ModificarImporteVisible = ModificarPlazosVisible = true;
                }
            }
        }
        private bool _isPrestamoEnabled;
        /// <summary>
        /// Gate for the offer section; cleared whenever the amount is edited or a new term is
        /// picked.
        /// </summary>
        public bool IsPrestamoEnabled
        {
            get
            {
                return _isPrestamoEnabled;
            }
            set
            {
                SetProperty(ref _isPrestamoEnabled, value);
            }
        }

        #endregion Accordion

        private IMvxAsyncCommand? _siguienteImporteCommand;
        public IMvxAsyncCommand SiguienteImporteCommand
        {
            get
            {
                return _siguienteImporteCommand ??= new MvxAsyncCommand(
                    async () => await ExecuteSiguienteImporteCommand(),
                    () => CanExecuteSiguienteImporteCommand());
            }
        }

        /// <summary>
        /// Confirms the amount, loads its terms, opens the terms section and records the step-2
        /// analytics event. IsCalculandoPlazos stays true throughout and is cleared in finally,
        /// even when the call fails.
        /// </summary>
        private async Task ExecuteSiguienteImporteCommand()
        {
            try
            {
                IsCalculandoPlazos = true;

                // Snapshot taken before any await so CancelarImporteCommand can restore exactly
                // this text.
                ImporteInputInicial = ImporteInput;

                // fake loading to show the hour glass progress bar
                await Task.Delay(500);
                // The currency is taken from MaxImporte, so the scoring limits must already be
                // loaded.
                Importe = new AmountViewModel(ImporteInput.ToDouble(), MaxImporte.Currency);
                ImportePrestamoStr = string.Format($"{Importe.AmountValue} {Importe.Currency}");
                // Replaces Plazos and preselects the last term, which also disables the offer
                // stage through the PlazoSelected setter.
                await GetPlazosList(Importe.AmountValue);
                // Enables and expands the terms section; expanding it collapses the amount and
                // offer sections.
                IsPlazosEnabled = IsPlazosExpanded = true;
                IsImporteValidado = IsValidImporte;
                // Hides the amount cancel button and the terms modify button once the new amount
                // is confirmed.
                CancelarImporteVisible = ModificarPlazosVisible = false;
                PrestamoTitle = string.Empty;
                // Must be written before the tracking call below, which reads ProcessQuantity from
                // _flat.
                _flat.ProcessQuantity = Importe.AmountValue.ToString();
                RegistrarIntroduccionPlazosFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsCalculandoPlazos = false;
            }
        }

        /// <summary>
        /// Enabled only for a valid amount within the inclusive scoring limits, e.g. with limits
        /// 3000 to 30000, "2999" is rejected and "30000" is accepted.
        /// </summary>
        private bool CanExecuteSiguienteImporteCommand()
        {
            return IsValidImporte &&
                ImporteInput.ToDouble() >= MinImporte.Amount &&
                ImporteInput.ToDouble() <= MaxImporte.Amount;
        }

        private IMvxAsyncCommand? _siguientePlazosCommand;
        public IMvxAsyncCommand SiguientePlazosCommand
        {
            get
            {
                return _siguientePlazosCommand ??= new MvxAsyncCommand(
                    async () => await ExecuteSiguientePlazosCommand(),
                    () => CanExecuteSiguientePlazosCommand());
            }
        }

        /// <summary>
        /// Confirms the chosen term, runs the simulation and lays out the offer tabs. The tracking
        /// call at the end runs whenever GetSimulacion returns without throwing, including when it
        /// found no offers.
        /// </summary>
        private async Task ExecuteSiguientePlazosCommand()
        {
            try
            {
                IsBusy = true;
                // Snapshot of the confirmed term, restored by the cancel commands.
                PlazoInicial = PlazoSelected;
                await GetSimulacion();
                // With only the without-insurance offer, that tab is selected and the tab strip
                // hidden; with only the with-insurance offer, the same applies to it; with both,
                // the with-insurance tab is selected and the strip shown.
                if (ResultadoConSeguro != null || ResultadoSinSeguro != null)
                {
                    TabVisible = true;
                    if (ResultadoConSeguro == null)
                    {
                        TabSinSeguro = true;
                        TabVisible = false;
                    }
                    else
                    {
                        TabConSeguro = true;
                        if (ResultadoSinSeguro == null)
                            TabVisible = false;
                    }

                    // Opens the offer section, which collapses the others, and shows both modify
                    // buttons so the user can go back to either stage.
                    IsPrestamoEnabled = IsPrestamoExpanded = true;
                    ModificarImporteVisible = ModificarPlazosVisible = true;
                }
                // The specific titles are needed only when both tabs are visible; a single offer
                // gets the generic loan title.
                ResultadoConSeguroTitleStr = TabVisible ? GetLocalizedText("PrestamoConSeguro") : GetLocalizedText("Prestamo");
                ResultadoSinSeguroTitleStr = TabVisible ? GetLocalizedText("PrestamoSinSeguro") : GetLocalizedText("Prestamo");
                RegistrarCalculoPlazosFlat();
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
        /// Requests offers for the confirmed amount and term, truncating the term to int, and sorts
        /// them by IsConSeguro. Earlier results are cleared first so a previous simulation cannot
        /// survive, and if several items share a kind the last one wins. A null response leaves
        /// both offers null without any alert.
        /// </summary>
        private async Task GetSimulacion()
        {
            ResultadoConSeguro = ResultadoSinSeguro = null;
            var result = await _prestamosManager.SimulacionPrestamo(Importe.AmountValue, (int)PlazoSelected.Value);
            if (result != null)
            {
                foreach (var item in result)
                {
                    if (item.IsConSeguro)
                    {
                        ResultadoConSeguro = item;
                    }
                    else
                    {
                        ResultadoSinSeguro = item;
                    }
                }
                // A non-null but empty response records the error event, alerts the user and
                // closes this view.
                if(ResultadoConSeguro==null && ResultadoSinSeguro == null)
                {
                    RegistrarErrorSimulacionFlat();
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("NoDataStr"), "", "OK");
                    await _navigationService.Close(this);
                }
            }            
        }

        /// <summary>
        /// Checks only the amount text; it is re-evaluated each time PlazoSelected receives a
        /// value.
        /// </summary>
        private bool CanExecuteSiguientePlazosCommand()
        {
            return IsValidImporte;
        }

        private IMvxAsyncCommand? _cancelarImporteCommand;
        public IMvxAsyncCommand CancelarImporteCommand
        {
            get
            {
                return _cancelarImporteCommand ??= new MvxAsyncCommand(
                    async () => await ExecuteCancelarImporteCommand(), () => CanExecuteCancelarImporteCommand());
            }
        }

        /// <summary>
        /// Restores the last confirmed amount and term, then re-enables every stage and reopens the
        /// offer section.
        /// </summary>
        private async Task ExecuteCancelarImporteCommand()
        {
            try
            {
                IsBusy = true;
                // Goes through the ImporteInput setter, which clears PlazoSelected and disables
                // later stages, so restoring the term must come after this line.
                ImporteInput = ImporteInputInicial;
                // Needed because the ImporteInput setter raises no change notification of its own.
                RaisePropertyChanged(nameof(ImporteInput));
                PlazoSelected = PlazoInicial;
                IsPrestamoEnabled = IsPrestamoExpanded = IsPlazosEnabled = true;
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
        /// Loads the terms for an amount, preselects the last entry, moves the slider to it and
        /// builds the end labels. A null response leaves the previous list and selection in place.
        /// For example, [12, 24, 36] selects 36 at slider index 2, with labels built from 12 and
        /// 36.
        /// </summary>
        private async Task GetPlazosList(double importe)
        {
            var result = await _prestamosManager.GetPlazos(importe);
            if (result != null)
            {
                Plazos = result;
                PlazoSelected = (double)Plazos[Plazos.Count - 1];

                // GetIndexOfPlazos finds the preselected term, normally the last position, and the
                // slider setter re-applies that same term.
                SliderSelectedValue = GetIndexOfPlazos();
                MinSliderValueStr = Plazos[0].ToString() + " " + GetLocalizedText("Meses");
                MaxSliderValueStr = Plazos[Plazos.Count - 1].ToString() + " " + GetLocalizedText("Meses");
            }
        }

        /// <summary>
        /// Available only while the amount cancel button is visible.
        /// </summary>
        private bool CanExecuteCancelarImporteCommand()
        {
            return CancelarImporteVisible;
        }

        private IMvxAsyncCommand? _cancelarPlazosCommand;
        public IMvxAsyncCommand CancelarPlazosCommand
        {
            get
            {
                return _cancelarPlazosCommand ??= new MvxAsyncCommand(
                    async () => await ExecuteCancelarPlazosCommand(), () => CanExecuteCancelarPlazosCommand());
            }
        }

        /// <summary>
        /// Restores the last confirmed term and its slider position, then reopens the offer
        /// section.
        /// </summary>
        private async Task ExecuteCancelarPlazosCommand()
        {
            try
            {
                PlazoSelected = PlazoInicial;
                // If the restored term is not in the current list, IndexOf returns -1 and the
                // slider setter ignores it.
                SliderSelectedValue = Plazos.IndexOf((int)PlazoInicial.Value);
                IsPrestamoEnabled = IsPrestamoExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCancelarPlazosCommand()
        {
            return CancelarPlazosVisible;
        }

        private IMvxAsyncCommand? _modificarImporteCommand;
        public IMvxAsyncCommand ModificarImporteCommand
        {
            get
            {
                return _modificarImporteCommand ??= new MvxAsyncCommand(
                    async () => await ExecuteModificarImporteCommand(),
                    () => CanExecuteModificarImporteCommand());
            }
        }

        /// <summary>
        /// Reopens the amount section for editing: the cancel-amount and modify-terms buttons are
        /// shown, and expanding the amount section collapses the others.
        /// </summary>
        private async Task ExecuteModificarImporteCommand()
        {
            try
            {
                ModificarImporteVisible = false;
                ModificarPlazosVisible = CancelarImporteVisible = true;
                IsImporteExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteModificarImporteCommand()
        {
            return ModificarImporteVisible;
        }

        private IMvxAsyncCommand? _modificarPlazosCommand;
        public IMvxAsyncCommand ModificarPlazosCommand
        {
            get
            {
                return _modificarPlazosCommand ??= new MvxAsyncCommand(
                    async () => await ExecuteModificarPlazosCommand(),
                    () => CanExecuteModificarPlazosCommand());
            }
        }

        /// <summary>
        /// Terms counterpart of ExecuteModificarImporteCommand; it shows the cancel-terms button
        /// and reopens the terms section.
        /// </summary>
        private async Task ExecuteModificarPlazosCommand()
        {
            try
            {
                ModificarPlazosVisible = false;
                ModificarImporteVisible = CancelarPlazosVisible = true;
                IsPlazosExpanded = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteModificarPlazosCommand()
        {
            return ModificarPlazosVisible;
        }
        #endregion

        #region Commands

        #region ContratarConSeguroCommand 
        private IMvxCommand? _contratarConSeguroCommand ;
        /// <summary>
        /// Runs the async execute method from a synchronous MvxCommand and is enabled only while
        /// ResultadoConSeguro exists.
        /// </summary>
        public IMvxCommand ContratarConSeguroCommand
        {
            get
            {
                return _contratarConSeguroCommand ??= new MvxCommand(
                    async () =>
                    {
                        await ContratarConSeguroCommandExecute();
                    },
                    CanContratarConSeguroCommandExecute
                );
            }
        }

        /// <summary>
        /// Marks the with-insurance offer as chosen, stores its product type in _flat and navigates
        /// to ResultadoSimulacionViewModel with the process data, offer, term and amount. IsBusy
        /// stays set until the navigation call completes.
        /// </summary>
        private async Task ContratarConSeguroCommandExecute()
        {
            try
            {
                IsBusy = true;
                if (App.IsiOS())
                {
                    // On iOS the title of this view is cleared before moving on.
                    Title = string.Empty;
                }
                // The flag is set on the same offer object that is passed to the next view.
                ResultadoConSeguro.IsSelected = true;

                _flat.ProductName = ResultadoConSeguro.TipoPrestamo;

                await _navigationService.Navigate<ResultadoSimulacionViewModel, ResultadoSimulacionViewModelArgs>(
                    new ResultadoSimulacionViewModelArgs()
                    {
                        Flat = _flat,
                        Simulacion = ResultadoConSeguro,
                        Plazo = (int)PlazoSelected.Value,
                        CantidadSolicitada = Importe
                    });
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

        private bool CanContratarConSeguroCommandExecute()
        {
            return ResultadoConSeguro != null;
        }
        #endregion ContratarConSeguroCommand

        #region ContratarSinSeguroCommand
        private IMvxCommand? _contratarSinSeguroCommand;
        /// <summary>
        /// Without-insurance counterpart of ContratarConSeguroCommand, enabled only while
        /// ResultadoSinSeguro exists.
        /// </summary>
        public IMvxCommand ContratarSinSeguroCommand
        {
            get
            {
                return _contratarSinSeguroCommand ??= new MvxCommand(
                    async () =>
                    {
                        await ContratarSinSeguroCommandExecute();
                    },
                    CanContratarSinSeguroCommandExecute
                );
            }
        }

        /// <summary>
        /// Same flow as ContratarConSeguroCommandExecute, but it passes the offer without
        /// insurance.
        /// </summary>
        private async Task ContratarSinSeguroCommandExecute()
        {
            try
            {
                IsBusy = true;
                if (App.IsiOS())
                {
                    Title = string.Empty;
                }
                ResultadoSinSeguro.IsSelected = true;

                _flat.ProductName = ResultadoSinSeguro.TipoPrestamo;

                await _navigationService.Navigate<ResultadoSimulacionViewModel, ResultadoSimulacionViewModelArgs>(
                    new ResultadoSimulacionViewModelArgs()
                    {
                        Flat = _flat,
                        Simulacion = ResultadoSinSeguro,
                        Plazo = (int)PlazoSelected.Value,
                        CantidadSolicitada = Importe
                    });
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

        private bool CanContratarSinSeguroCommandExecute()
        {
            return ResultadoSinSeguro != null;
        }
        #endregion ContratarSinSeguroCommand
        #endregion Commands

        /// <summary>
        /// Returns no dictionary; tracking data here is sent through TrackState in the methods
        /// below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #region Registro de estados flat
        /// <summary>
        /// Sends the step-2 "in progress" tracking state with event id 2, using the transaction id,
        /// quantity and origin held in _flat.
        /// </summary>
        private void RegistrarIntroduccionPlazosFlat()
        {
            TrackState(new TorteZa.Core.Services.AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("financiacion", "contratacion", "2 introduccion plazos", "", "", "")
                .WithProductType("financiacion")
                .WithProductArea("particulares")
                .WithTransactionID(_flat.TransactionId)
                .WithProcessStep("2")
                .WithProcessType("simulacion")
                .WithProcessName("simulacion prestamo")
                .WithProcessStatus(TorteZa.Core.Services.AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessQuantity(_flat.ProcessQuantity)
                .WithProcessOrigin(_flat.ProcessOrigin)
                .WithEvent(2, _flat.TransactionId)
                .Build()
            );
        }
        /// <summary>
        /// Sends the step-3 "completed" tracking state with event id 13 after a term is confirmed.
        /// </summary>
        private void RegistrarCalculoPlazosFlat()
        {
            TrackState(new TorteZa.Core.Services.AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("financiacion", "contratacion", "3 calculo plazos", "", "", "")
                .WithProductType("financiacion")
                .WithProductArea("particulares")
                .WithTransactionID(_flat.TransactionId)
                .WithProcessStep("3")
                .WithProcessType("simulacion")
                .WithProcessName("simulacion prestamo")
                .WithProcessStatus(TorteZa.Core.Services.AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_COMPLETADO)
                .WithProcessQuantity(_flat.ProcessQuantity)
                .WithProcessOrigin(_flat.ProcessOrigin)
                .WithEvent(13, _flat.TransactionId)
                .Build()
            );
        }

        /// <summary>
        /// Sends the error tracking state for an empty simulation; unlike the other two, it sets no
        /// step, status, quantity or event.
        /// </summary>
        private void RegistrarErrorSimulacionFlat()
        {
            TrackState(new TorteZa.Core.Services.AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("financiacion", "contratacion", "error", "", "", "")
                .WithProductType("financiacion")
                .WithProductArea("particulares")
                .WithTransactionID(_flat.TransactionId)               
                .WithProcessType("simulacion")
                .WithProcessName("simulacion prestamo")
                .WithProcessOrigin(_flat.ProcessOrigin)
                .Build()
            );
        }
        #endregion
    }
}
