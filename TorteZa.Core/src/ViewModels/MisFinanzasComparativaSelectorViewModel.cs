/*
 * Lets the user pick two periods to compare, then opens the matching comparison screen. Initialize
 * copies the category, periodicity and series type from the navigation arguments into a private
 * state object. It then builds one selector view model (yearly, monthly or date range) for that
 * periodicity, reaching back a manager-supplied number of years. Each selector's ValuesChanged
 * event makes Continue re-check whether it can run, which needs the current selector to exist and
 * be valid. Continue turns that selector into two PeriodicidadFinanzas values. It then navigates
 * to MisFinanzasComparativaViewModel when the category id is 0, otherwise to the subcategory view
 * model with that id.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Managers.Models;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class MisFinanzasComparativaSelectorViewModel : BaseViewModel<MisFinanzasComparativaSelectorViewModelArgs>
    {
        /// <summary>
        /// This is a culture built in the constructor from the localization service's current
        /// culture name.
        /// </summary>
        readonly IFormatProvider _formatProvider;
        /// <summary>
        /// InitCurrentState fills this during Initialize. The selector switches, CanExecute and
        /// Continue read periodicity, category and series type from it.
        /// </summary>
        private MisFinanzasCurrentState _currentState;
        private string _textoInstrucciones;

        private MisFinanzasParcialComparativaSelectorAnualViewModel _selectorAnual;
        private MisFinanzasParcialComparativaSelectorMensualViewModel _selectorMensual;
        private MisFinanzasParcialComparativaSelectorRangosViewModel _selectorRangos;
        private IMvxCommand _continuarCommand;
        /// <summary>
        /// This stays Mensual until InitializePeriodicidad copies the periodicity from the
        /// arguments.
        /// </summary>
        private TipoPeriodicidad _tipoPeriodicidad = TipoPeriodicidad.Mensual;

        public MisFinanzasComparativaSelectorViewModel(ILocalizationService localizationService)
        {
            _currentState = new MisFinanzasCurrentState();
            // An unrecognized culture name makes the CultureInfo constructor throw, so
            // construction fails.
            _formatProvider = new CultureInfo(localizationService.GetCurrentCulture());
        }

        public override void Prepare(MisFinanzasComparativaSelectorViewModelArgs args)
        {
            base.Prepare(args);
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                Title = GetLocalizedText("Title");

                var inputArgs = InputParameter;

                // This must run first, because InitializeFechas and InitializePeriodicidad both
                // read the periodicity copied here.
                InitCurrentState(inputArgs);

                // If this throws, for example on an unsupported periodicity, the later steps are
                // skipped and the catch reports the error. TipoPeriodicidad then stays at its
                // Mensual default and TextoInstrucciones stays unset.
                InitializeFechas();

                InitializePeriodicidad();

                InitializeTextos();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        /// <summary>
        /// A null args or a null Periodicidad makes the Initialize steps throw, and the exception
        /// ends in HandleTalvotixError.
        /// </summary>
        void InitCurrentState(MisFinanzasComparativaSelectorViewModelArgs args)
        {
            _currentState.CategoriaId = args.CategoriaSeleccionada;
            _currentState.Periodicidad = args.Periodicidad;
            _currentState.TipoSerie = args.TipoSerie;
        }

        void InitializeFechas()
        {
            var manager = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>();
            // This is the number of years back the selectors may reach, resolved through the
            // MvvmCross IoC container on each call. With a limit of 3 and current year Y, the
            // yearly selector receives Y-3 and Y.
            var limiteRecuperacionAnualidades = manager.GetNumerosAniosMostrarGrafica();

            switch (_currentState.Periodicidad.TipoPeriodicidad)
            {
                case TipoPeriodicidad.Anual:
                    // Only the Year parts of these bounds are passed, so mixing DateTime.Now and
                    // DateTime.Today makes no difference here.
                    var fechaDesde = DateTime.Now;
                    fechaDesde = fechaDesde.AddYears(-limiteRecuperacionAnualidades);

                    var fechaHasta = DateTime.Today;
                    SelectorAnual = new MisFinanzasParcialComparativaSelectorAnualViewModel(fechaDesde.Year, fechaHasta.Year);
                    SelectorAnual.ValuesChanged += OnSelectorValuesChanged;
                    break;
                case TipoPeriodicidad.Mensual:
                    // The monthly and range selectors receive full DateTime.Now values, including
                    // the time of day.
                    var fechaDesdeMensual = DateTime.Now;
                    fechaDesdeMensual = fechaDesdeMensual.AddYears(-limiteRecuperacionAnualidades);

                    var fechaHastaMensual = DateTime.Now;
                    SelectorMensual = new MisFinanzasParcialComparativaSelectorMensualViewModel(fechaDesdeMensual, fechaHastaMensual);
                    SelectorMensual.ValuesChanged += OnSelectorValuesChanged;
                    break;
                case TipoPeriodicidad.RangoFechas:
                    var fechaDesdeRangos = DateTime.Now;
                    fechaDesdeRangos = fechaDesdeRangos.AddYears(-limiteRecuperacionAnualidades);

                    var fechaHastaRangos = DateTime.Now;
                    SelectorRangos = new MisFinanzasParcialComparativaSelectorRangosViewModel(fechaDesdeRangos, fechaHastaRangos);
                    SelectorRangos.ValuesChanged += OnSelectorValuesChanged;
                    // Both ranges start as the incoming period, so the first and second selections
                    // are identical until the user edits one. The other two selectors get no
                    // initial selection from the arguments.
                    SelectorRangos.PrimerPeriodoFechaInicio = _currentState.Periodicidad.FechaInicio;
                    SelectorRangos.PrimerPeriodoFechaFin = _currentState.Periodicidad.FechaFin;
                    SelectorRangos.SegundoPeriodoFechaInicio = _currentState.Periodicidad.FechaInicio;
                    SelectorRangos.SegundoPeriodoFechaFin = _currentState.Periodicidad.FechaFin;
                    break;
                default:
                    // With any other periodicity no selector exists, so after the catch reports
                    // this, CanExecuteContinuarCommand returns false and Continue stays disabled.
                    throw new NotSupportedException("Tipo periodicidad no soportada");
            }
        }

        void InitializePeriodicidad()
        {
            TipoPeriodicidad = _currentState.Periodicidad.TipoPeriodicidad;
        }

        /// <summary>
        /// All three selectors share this handler. It only asks the command to re-run
        /// CanExecuteContinuarCommand, so the Continue button follows the selector's validity.
        /// </summary>
        void OnSelectorValuesChanged(object sender, EventArgs e)
        {
            ContinuarCommand.RaiseCanExecuteChanged();
        }

        void InitializeTextos()
        {
            // This reads the property that InitializePeriodicidad sets, so it must run after that
            // step.
            if (TipoPeriodicidad == TipoPeriodicidad.RangoFechas)
            {
                TextoInstrucciones = GetLocalizedText("InstruccionesParaRangos");
            }
            else
            {
                TextoInstrucciones = GetLocalizedText("InstruccionesParaPeriodos");
            }
        }
        public string TextoInstrucciones
        {
            get => _textoInstrucciones;
            private set => SetProperty(ref _textoInstrucciones, value);
        }

        public MisFinanzasParcialComparativaSelectorAnualViewModel SelectorAnual
        {
            get => _selectorAnual;
            private set => SetProperty(ref _selectorAnual, value);
        }

        public MisFinanzasParcialComparativaSelectorMensualViewModel SelectorMensual
        {
            get => _selectorMensual;
            private set => SetProperty(ref _selectorMensual, value);
        }

        public MisFinanzasParcialComparativaSelectorRangosViewModel SelectorRangos
        {
            get => _selectorRangos;
            set => SetProperty(ref _selectorRangos, value);
        }

        public TipoPeriodicidad TipoPeriodicidad
        {
            get => _tipoPeriodicidad;
            private set => SetProperty(ref _tipoPeriodicidad, value);
        }

        /// <summary>
        /// The command is built once on first use. The second lambda is the CanExecute check that
        /// OnSelectorValuesChanged asks it to re-evaluate.
        /// </summary>
        public IMvxCommand ContinuarCommand => _continuarCommand ??= new MvxCommand(async () =>
        {
            await ExecuteContinuarCommand();
        }, () => CanExecuteContinuarCommand());

        async Task ExecuteContinuarCommand()
        {
            try
            {
                // Both periods come from the same selector, as its first and second choices. The
                // builders return null for an unknown type, but CanExecute already returns false
                // in that case.
                var primerPeriodo = BuildPeriodicidadPrimerPeriodo();
                var segundoPeriodo = BuildPeriodicidadSegundoPeriodo();

                // A category id of 0 opens the comparison without a category. Any other id passes
                // that id to the subcategory comparison.
                if (_currentState.CategoriaId == 0)
                {
                    var args = new MisFinanzasComparativaViewModelArgs
                    {
                        TipoSerie = _currentState.TipoSerie,
                        PeriodicidadFinanzas1 = primerPeriodo,
                        PeriodicidadFinanzas2 = segundoPeriodo,
                    };

                    await _navigationService.Navigate<MisFinanzasComparativaViewModel, MisFinanzasComparativaViewModelArgs>(args);
                }
                else
                {
                    var args = new MisFinanzasComparativaSubcategoriasViewModelArgs
                    {
                        TipoSerie = _currentState.TipoSerie,
                        PeriodicidadFinanzas1 = primerPeriodo,
                        PeriodicidadFinanzas2 = segundoPeriodo,
                        CategoriaId = _currentState.CategoriaId
                    };
                    await _navigationService.Navigate<MisFinanzasComparativaSubcategoriasViewModel, MisFinanzasComparativaSubcategoriasViewModelArgs>(args);
                }
                
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        bool CanExecuteContinuarCommand()
        {
            // This switches on the state's periodicity rather than the TipoPeriodicidad property.
            // The null checks cover the time before InitializeFechas has created the selector.
            switch (_currentState.Periodicidad.TipoPeriodicidad)
            {
                case TipoPeriodicidad.Anual:
                    return SelectorAnual != null && SelectorAnual.IsValid();
                case TipoPeriodicidad.Mensual:
                    return SelectorMensual != null && SelectorMensual.IsValid();
                case TipoPeriodicidad.RangoFechas:
                    return SelectorRangos != null && SelectorRangos.IsValid();
                default:
                    return false;
            }
        }

        /// <summary>
        /// This builder and the next one dereference the current selector without a null check.
        /// They rely on Continue being enabled only once CanExecuteContinuarCommand has seen that
        /// selector exist.
        /// </summary>
        PeriodicidadFinanzas BuildPeriodicidadPrimerPeriodo()
        {
            switch (_currentState.Periodicidad.TipoPeriodicidad)
            {
                case TipoPeriodicidad.Anual:
                    return SelectorAnual.ConvertToPeriodicidadPrimerPeriodo();
                case TipoPeriodicidad.Mensual:
                    return SelectorMensual.ConvertToPeriodicidadPrimerPeriodo();
                case TipoPeriodicidad.RangoFechas:
                    return SelectorRangos.ConvertToPeriodicidadPrimerPeriodo();
                default:
                    return null;
            }
        }

        PeriodicidadFinanzas BuildPeriodicidadSegundoPeriodo()
        {
            switch (_currentState.Periodicidad.TipoPeriodicidad)
            {
                case TipoPeriodicidad.Anual:
                    return SelectorAnual.ConvertToPeriodicidadSegundoPeriodo();
                case TipoPeriodicidad.Mensual:
                    return SelectorMensual.ConvertToPeriodicidadSegundoPeriodo();
                case TipoPeriodicidad.RangoFechas:
                    return SelectorRangos.ConvertToPeriodicidadSegundoPeriodo();
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// CategoriaSeleccionada 0 sends Continue to the comparison without a category, and other
    /// values send it to the subcategory comparison. Periodicidad must be non-null, because
    /// Initialize reads its TipoPeriodicidad.
    /// </summary>
    public class MisFinanzasComparativaSelectorViewModelArgs
    {
        public int CategoriaSeleccionada { get; set; }
        public PeriodicidadFinanzas Periodicidad { get; set; }

        public MisFinanzasTipoSerieEnum TipoSerie { get; set; }
    }
}
