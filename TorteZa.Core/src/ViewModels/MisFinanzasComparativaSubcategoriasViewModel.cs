/*
 * Builds the screen that compares one category's income or expenses across two periods. Initialize
 * copies the navigation arguments into fields and asks the finance manager for both comparisons in
 * a single call. It then fills the category name, period labels, totals report, formatted totals
 * and per-category chart in that order; the totals are read from the report built just before
 * them. The discreet-mode flag is shared with the app through App.OcultarInfoSensibleGeneral: the
 * toggle command writes it, and Initialize and ViewAppearing read it back and re-mask the totals
 * and chart values.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System.Globalization;
using TorteZa.Core.Managers.Models;

namespace TorteZa.Core.ViewModels
{
    public class MisFinanzasComparativaSubcategoriasViewModel : BaseViewModel<MisFinanzasComparativaSubcategoriasViewModelArgs>
    {
        private readonly IPFMFinanzasManager _finanzasManager;
        private readonly IFormatProvider _formatProvider;
        private readonly IEventoManager _eventoManager;

        ///
        /// Args de entrada
        ///
        private int _categoriaId;
        /// <summary>
        /// The two periods being compared: their FechaInicio and FechaFin bound the data request,
        /// and their TipoPeriodicidad picks the label format.
        /// </summary>
        private PeriodicidadFinanzas _periodicidad1;
        private PeriodicidadFinanzas _periodicidad2;

        ///
        /// Propiedades para UI
        ///
        private ComparativaIngresosGastosCategoriasResponse _categoriasResponse;

        /// <summary>
        /// Propiedad privada interna que indica que los datos son vacíos y no se visualiza en pantalla.
        /// </summary>
        private bool chartEmpty = false;
        /// <summary>
        /// Set only by InitInformePorCategorias, to true when the category series has no values.
        /// </summary>
        public bool ChartEmpty
        {
            get { return chartEmpty; }
            set
            {
                SetProperty(ref chartEmpty, value);
            }
        }

        /// <summary>
        /// Propiedad que indica si se comparan los gastos o los ingresos
        /// </summary>
        private MisFinanzasTipoSerieEnum _tipoSerie = MisFinanzasTipoSerieEnum.Gastos;
        /// <summary>
        /// Only LoadInitArguments sets this; it decides which series the totals are read from and
        /// is passed on to the category report.
        /// </summary>
        public MisFinanzasTipoSerieEnum TipoSerie
        {
            get { return _tipoSerie; }
            private set { SetProperty(ref _tipoSerie, value); }
        }


        ///
        /// Propiedades para carga de datos sobre UI
        ///
       
        private string _periodoComparacion1;
        /// <summary>
        /// The getter passes the stored text through UpperFirst on every read, so the backing field
        /// keeps the text exactly as it was assigned.
        /// </summary>
        public string PeriodoComparacion1
        {
            get { return _periodoComparacion1.UpperFirst(); }
            set { SetProperty(ref _periodoComparacion1, value); }
        }

        private string _peridodoComparacion2;
        public string PeriodoComparacion2
        {
            get { return _peridodoComparacion2.UpperFirst(); }
            set { SetProperty(ref _peridodoComparacion2, value); }
        }

        string periodoPrimeroStr;
        public string PeriodoPrimeroStr
        {
            get { return periodoPrimeroStr; }
            set { SetProperty(ref periodoPrimeroStr, value); }
        }

        string periodoSegundoStr;
        public string PeriodoSegundoStr
        {
            get { return periodoSegundoStr; }
            set { SetProperty(ref periodoSegundoStr, value); }
        }

        private string _categoria;
        public string Categoria
        {
            get { return _categoria; }
            set { SetProperty(ref _categoria, value); }
        }

        private InformeFinanzasViewModel _informeComparativaIngresosGastos;
        public InformeFinanzasViewModel InformeComparativaIngresosGastos
        {
            get { return _informeComparativaIngresosGastos; }
            private set { SetProperty(ref _informeComparativaIngresosGastos, value); }
        }

        private string _totalLabel;
        public string TotalLabel
        {
            get { return _totalLabel; }
            set
            {
                SetProperty(ref _totalLabel, value);
            }
        }

        private string _totalAsString1; // Total del primer periodo
        /// <summary>
        /// Holds either the formatted total or the masked placeholder, and is written only by
        /// InitInfoTotalIngresoOrGasto.
        /// </summary>
        public string TotalAsString1
        {
            get { return _totalAsString1; }
            set
            {
                SetProperty(ref _totalAsString1, value);
            }
        }

        private string _totalAsString2; // Total del segundo periodo
        public string TotalAsString2
        {
            get { return _totalAsString2; }
            set
            {
                SetProperty(ref _totalAsString2, value);
            }
        }

        private InformeFinanzasComparativaCategoriasViewModel _InformeComparativaCategorias;
        public InformeFinanzasComparativaCategoriasViewModel InformeComparativaCategorias
        {
            get
            {
                return _InformeComparativaCategorias;
            }
            private set
            {
                SetProperty(ref _InformeComparativaCategorias, value);
            }
        }

        // Comandos

        private IMvxCommand _activarModoDiscretoCommand;
        public IMvxCommand ActivarModoDiscretoCommand
        {
            get
            {
                // Created lazily on first access; its CanExecute follows ModoDiscretoVisible, so
                // the toggle is disabled until the user profile enables discreet mode.
                return _activarModoDiscretoCommand ?? (_activarModoDiscretoCommand = new MvxCommand(() => ExecuteActivarModoDiscretoCommand(),
                                                                                                    () => CanExecuteActivarModoDiscretoCommand()));
            }
        }
        private void ExecuteActivarModoDiscretoCommand()
        {
            // Flips the local flag and copies it to the app-wide value, so that ViewAppearing and
            // Initialize of later screens start from the same state.
            OcultarInfoSensible = !OcultarInfoSensible;
            App.OcultarInfoSensibleGeneral = OcultarInfoSensible;
            ActualizarModoDiscreto();
        }
        private bool CanExecuteActivarModoDiscretoCommand()
        {
            return ModoDiscretoVisible;
        }

        private void ActualizarModoDiscreto()
        {
            InitInfoTotalIngresoOrGasto();
            // Select is lazy, so the ToList call is what actually runs the lambda that sets
            // ImporteDiscretoVisible on every chart value; any null along the chain makes the
            // whole statement do nothing.
            InformeComparativaCategorias?.Serie?.Valores?.Select(v => { v.ImporteDiscretoVisible = OcultarInfoSensible; return v; }).ToList();
        }

        private bool _modoDiscretoVisible;
        public bool ModoDiscretoVisible
        {
            get => _modoDiscretoVisible;
            set
            {
                SetProperty(ref _modoDiscretoVisible, value);
                // Bound controls only re-query CanExecute when this event is raised, so without it
                // the toggle would keep its old enabled state.
                ActivarModoDiscretoCommand.RaiseCanExecuteChanged();
            }
        }

        public MisFinanzasComparativaSubcategoriasViewModel(
            IPFMFinanzasManager finanzasManager,
            IEventoManager eventoManager,
            ILocalizationService localizationService
            )
        {
            // The culture name from the localization service is used for the long period labels;
            // an unknown name makes the CultureInfo constructor throw.
            _formatProvider = new CultureInfo(localizationService.GetCurrentCulture());
            _finanzasManager = finanzasManager;
            _eventoManager = eventoManager;
        }

        /// <summary>
        /// Only forwards to the base class; Initialize reads the arguments through InputParameter
        /// instead.
        /// </summary>
        public override void Prepare(MisFinanzasComparativaSubcategoriasViewModelArgs args)
        {
            base.Prepare(args);
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                /// Estilo de la pantalla
                Title = GetLocalizedText("Title");
                // A null app-wide flag is treated as discreet mode off.
                OcultarInfoSensible = App.OcultarInfoSensibleGeneral == null ? false : (bool)App.OcultarInfoSensibleGeneral;

                // Must run before the manager call, because the category id and both date ranges
                // come from these fields.
                LoadInitArguments(InputParameter);

                /// Carga de los datos comparativos globales de Ingresos o gastos de las dos periodicidades
                var response = await _finanzasManager.GetComparativaIngresosGastosCategoriasCompleta(
                                    _categoriaId,
                                    _periodicidad1.FechaInicio, _periodicidad1.FechaFin,
                                    _periodicidad2.FechaInicio, _periodicidad2.FechaFin);

                _categoriasResponse = response.ComparativaIngresosGastosCategorias;
                Categoria = GetNombreCategoriaOrDefault(_categoriaId);
                InitEtiquetasPeriodicidad();
                // This report has to exist before InitInfoTotalIngresoOrGasto runs, since the
                // totals are read from its Gastos or Ingresos series; otherwise both totals fall
                // back to 0.
                InitInformeComparativaIngresosGastos(response.ComparativaIngresosGastos);
                InitInfoTotalIngresoOrGasto();
                InitInformePorCategorias(response.ComparativaIngresosGastosCategorias);
                // Evaluated last, and only a true value in the profile configuration counts; a
                // null user, profile or configuration leaves the toggle hidden and disabled.
                ModoDiscretoVisible = App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo == true;
            }
            catch (Exception e)
            {
                // Any failure in the steps above ends up here, and the finally block still clears
                // IsBusy.
                await HandleTalvotixError(e, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Runs again each time the view returns, so a discreet-mode change made on another screen
        /// is applied here; exceptions are caught inside because an async void method gives its
        /// caller nothing to await.
        /// </summary>
        public override async void ViewAppearing()
        {
            base.ViewAppearing();
            try
            {
                OcultarInfoSensible = App.OcultarInfoSensibleGeneral == null ? false : (bool)App.OcultarInfoSensibleGeneral;
                ActualizarModoDiscreto();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        private void LoadInitArguments(MisFinanzasComparativaSubcategoriasViewModelArgs args)
        {
            TipoSerie = args.TipoSerie;
            _periodicidad1 = args.PeriodicidadFinanzas1;
            _periodicidad2 = args.PeriodicidadFinanzas2;
            _categoriaId = args.CategoriaId;
        }

        private void InitEtiquetasPeriodicidad()
        {
            PeriodoComparacion1 = GetPeriodicidadFinanzasAsString(_periodicidad1);
            PeriodoComparacion2 = GetPeriodicidadFinanzasAsString(_periodicidad2);
            // Uses the thread's current culture: a start date of 1 March 2024 under English gives
            // "Mar 24", which becomes "mar 24" after dots are stripped and the text is
            // lower-cased.
            PeriodoPrimeroStr = _periodicidad1.FechaInicio.ToString("MMM yy").Replace(".", "").ToLower();
            PeriodoSegundoStr = _periodicidad2.FechaInicio.ToString("MMM yy").Replace(".", "").ToLower();
        }

        /// <summary>
        /// Monthly periods give e.g. "March 2024", yearly ones just "2024", and any other type
        /// gives start and end dates on two lines, e.g. "01 Mar 2024\n31 Mar 2024".
        /// </summary>
        private string GetPeriodicidadFinanzasAsString(PeriodicidadFinanzas periodicidad)
        {
            switch (periodicidad.TipoPeriodicidad)
            {
                case TipoPeriodicidad.Mensual:
                    return periodicidad.FechaInicio.ToString("MMMM yyyy", _formatProvider);
                case TipoPeriodicidad.Anual:
                    return periodicidad.FechaInicio.Year.ToString();
                default:
                    var fechaInicio = periodicidad.FechaInicio.ToString("dd MMM yyyy", _formatProvider);
                    var fechaFin = periodicidad.FechaFin.ToString("dd MMM yyyy", _formatProvider);
                    return fechaInicio + "\n" + fechaFin;
            }
        }

        private void InitInformeComparativaIngresosGastos(ComparativaIngresosGastosResponse response)
        {
            InformeComparativaIngresosGastos = InformeFinanzasViewModel.CreateFromResponse(
                response,
                _periodicidad1,
                _periodicidad2,
                _categoriaId
            );
        }

        /// <summary>
        /// The first value of the chosen series is taken as the first period's total and the last
        /// value as the second's; with a single value both totals are the same, and with none both
        /// are 0.
        /// </summary>
        private void InitInfoTotalIngresoOrGasto()
        {
            var simboloMoneda = "€";
            var totalFormat = "{0:N0} {1}";
            double total1 = 0, total2 = 0;
            if (TipoSerie == MisFinanzasTipoSerieEnum.Gastos)
            {
                // If TipoSerie is neither Gastos nor Ingresos, both totals stay 0 and TotalLabel
                // keeps its previous text.
                total1 = InformeComparativaIngresosGastos?.Gastos?.Valores?.FirstOrDefault()?.Valor ?? 0;
                total2 = InformeComparativaIngresosGastos?.Gastos?.Valores?.LastOrDefault()?.Valor ?? 0;
                TotalLabel = GetLocalizedText("Gastos");
            }
            else if (TipoSerie == MisFinanzasTipoSerieEnum.Ingresos)
            {
                total1 = InformeComparativaIngresosGastos?.Ingresos?.Valores?.FirstOrDefault()?.Valor ?? 0;
                total2 = InformeComparativaIngresosGastos?.Ingresos?.Valores?.LastOrDefault()?.Valor ?? 0;
                TotalLabel = GetLocalizedText("Ingresos");
            }
            // N0 rounds to whole units using the current culture, so 1234.56 shows as "1,235 €"
            // under English, while discreet mode replaces the number with "****" and keeps the
            // symbol.
            TotalAsString1 = OcultarInfoSensible
               ? $"**** {simboloMoneda}"
               : string.Format(totalFormat, total1, simboloMoneda);
            TotalAsString2 = OcultarInfoSensible
               ? $"**** {simboloMoneda}"
               : string.Format(totalFormat, total2, simboloMoneda);
        }

        /// <summary>
        /// Returns defaultValue, null unless given, when no category in the user's PFM info has the
        /// id; the chain to Categorias has no null checks, so a missing user throws into
        /// Initialize's catch.
        /// </summary>
        private string GetNombreCategoriaOrDefault(int categoriaId, string defaultValue = null)
        {
            string result = defaultValue;
            var categoria = App.Usuario.PfmInfo.Categorias.FirstOrDefault(cat => cat.Id == categoriaId);
            if (categoria != null) result = categoria.Nombre;
            return result;
        }

        private void InitInformePorCategorias(ComparativaIngresosGastosCategoriasResponse categoriasResponse)
        {
            this.InformeComparativaCategorias = InformeFinanzasComparativaCategoriasViewModel.CreateFromResponse(categoriasResponse,
                this.TipoSerie);
            // ChartEmpty becomes true only when the built series has zero values.
            if(this.InformeComparativaCategorias.Serie.Valores.Count()>0)
            {
                ChartEmpty = false;
            }
            else 
            {
                ChartEmpty = true;
            }
        }
    }

    /// <summary>
    /// Navigation arguments that LoadInitArguments copies into the view model at the start of
    /// Initialize.
    /// </summary>
    public class MisFinanzasComparativaSubcategoriasViewModelArgs
    {
        public MisFinanzasTipoSerieEnum TipoSerie { get; set; }
        public PeriodicidadFinanzas PeriodicidadFinanzas1 { get; set; }
        public PeriodicidadFinanzas PeriodicidadFinanzas2 { get; set; }
        public int CategoriaId { get; set; }
    }
}
