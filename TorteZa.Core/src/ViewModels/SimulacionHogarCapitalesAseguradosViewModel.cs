/*
 * Drives the wizard step where the user sets five insured amounts for a home-insurance simulation
 * with plus and minus steppers. Initialize seeds the shared DatosSegurosHogar object from its
 * suggested capitals, then copies it into the bound properties through PrecargarDatos, then sends
 * an analytics state. Each amount setter clamps negatives to zero and re-queries its own steppers
 * and ContinuarCommand. The CanExecute of ContinuarCommand also refreshes the two validity flags
 * that the view can bind to. On continue, the amounts are written back into the same
 * DatosSegurosHogar and the coverage screen is opened with it.
 */
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input of this step. Flat, which is used for tracking and navigation, comes from
    /// BaseViewModelArgs. DatosSegurosHogar is read when the step starts and written when the user
    /// continues.
    /// </summary>
    public class SimulacionHogarCapitalesAseguradosViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosHogarItemViewModel DatosSegurosHogar { get; set; }
    }

    public class SimulacionHogarCapitalesAseguradosViewModel : BaseReturnableWizardViewModel<SimulacionHogarCapitalesAseguradosViewModelArgs>
    {
        /// <summary>
        /// Every stepper moves its amount by 500. The lower bound is clamped to zero, so an amount
        /// that is not a multiple of 500 lands on 0 instead of going below it: 300 minus 500 gives
        /// 0.
        /// </summary>
        private const int CONTINENTE_CAPITAL_ASEGURADO_STEP = 500;
        private const int CONTENIDO_CAPITAL_ASEGURADO_STEP = 500;
        private const int OBJETOSVALORESPECIAL_CAPITAL_ASEGURADO_STEP = 500;
        private const int JOYASDENTROCAJAFUERTE_CAPITAL_ASEGURADO_STEP = 500;
        private const int JOYASFUERACAJAFUERTE_CAPITAL_ASEGURADO_STEP = 500;

        private int _continente;
        private IMvxCommand _restarContinenteCommand;
        private IMvxCommand _sumarContinenteCommand;
        private int _contenido;
        private IMvxCommand _restarContenidoCommand;
        private IMvxCommand _sumarContenidoCommand;       
        private int _objetosValorEspecial;
        private IMvxCommand _restarObjetosValorEspecialCommand;
        private IMvxCommand _sumarObjetosValorEspecialCommand;
        private bool _tieneCajaFuerte;
        private int _joyasDentroCajaFuerte;
        private IMvxCommand _restarJoyasDentroCajaFuerteCommand;
        private IMvxCommand _sumarJoyasDentroCajaFuerteCommand;
        private int _joyasFueraCajaFuerte;
        private IMvxCommand _restarJoyasFueraCajaFuerteCommand;
        private IMvxCommand _sumarJoyasFueraCajaFuerteCommand;
        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// Backing fields of the validity flags. They are assigned only inside
        /// CanExecuteContinuarCommand, so they keep their old value until that check runs again.
        /// </summary>
        private bool _ObjetosEspecialValido;
        private bool _JoyasDentroValido;

        protected override bool IsNonReturnableCheckpoint
        {
            get
            {
                return false;
            }
        }

        public override bool UsarAspaParaCancelar
        {
            get { return true; }
        }
        

        /// <summary>
        /// Captions built in Initialize from the suggested capitals; they stay empty until then.
        /// </summary>
        private string _continentePropuesto = string.Empty;
        private string _contenidoPropuesto = string.Empty;


        public SimulacionHogarCapitalesAseguradosViewModel()
        {

        }
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is reset in finally, so the busy state clears even when loading fails and
                // the error is handled below.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                var segurosHogarManager = Mvx.IoCProvider.Resolve<ISegurosHogarManager>();

                CapitalesPropuestosHogarRequest request = new CapitalesPropuestosHogarRequest()
                {
                    MetrosCuadradosVivienda =InputParameter.DatosSegurosHogar.MetrosConstruidos.Value,
                    TipoCalidadVivienda = InputParameter.DatosSegurosHogar.CalidadConstruccion.Value.Key,
                    TipoVivienda= InputParameter.DatosSegurosHogar.TipoVivienda.Value.Key,
                    UsoVivienda = InputParameter.DatosSegurosHogar.UsoVivienda.Value.Key
                };

                // The localized template receives the suggested amount formatted with two decimals
                // and group separators for the current culture; for example, 150000 becomes
                // 150,000.00 under an English culture.
                ContinentePropuesto = string.Format(GetLocalizedText("CapitalSugerido"), InputParameter.DatosSegurosHogar.CapitalAsegurableContinenteTotalSegurValua.ToString("N2"));
                ContenidoPropuesto = string.Format(GetLocalizedText("CapitalSugerido"), InputParameter.DatosSegurosHogar.CapitalAsegurableContenidoSegurValua.ToString("N2"));

                // A null answer about the safe counts as no safe.
                TieneCajaFuerte = InputParameter.DatosSegurosHogar.TieneCajaFuerte.HasValue && InputParameter.DatosSegurosHogar.TieneCajaFuerte.Value;

                // The suggested capitals overwrite any earlier continent and contents values each
                // time this step initializes. Convert.ToInt32 rounds a fractional amount to the
                // nearest integer, with halves going to the even one, so 120000.5 becomes 120000.
                InputParameter.DatosSegurosHogar.ValorContinente = Convert.ToInt32(InputParameter.DatosSegurosHogar.CapitalAsegurableContinenteTotalSegurValua);
                InputParameter.DatosSegurosHogar.ValorContenido = Convert.ToInt32(InputParameter.DatosSegurosHogar.CapitalAsegurableContenidoSegurValua);
                
                // With a safe but no earlier amount, jewels inside the safe start at one step of
                // 500. The continue check requires more than zero in that case, so it can pass
                // right away.
                if (TieneCajaFuerte)
                {
                    if (!InputParameter.DatosSegurosHogar.ValorJoyasDentroCajaFuerte.HasValue)
                    {
                        InputParameter.DatosSegurosHogar.ValorJoyasDentroCajaFuerte = 500;                        
                    }
                }
                
                // Must run after the defaults above, because it copies the stored values into the
                // bound properties.
                PrecargarDatos();                               

                // Sends the analytics state for this step once loading has succeeded; it is
                // skipped if an earlier line throws.
                SimulacionHogarCapitalesFlat();
            }
            catch (Exception ex)
            {
                // Any failure while loading, including a missing nullable value read with .Value,
                // ends up here and not in the caller.
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Copies the stored amounts into the bound properties, turning null into 0. Each
        /// assignment goes through its setter, so clamping and the command refresh apply here too.
        /// </summary>
        private void PrecargarDatos()
        {
            this.Continente = InputParameter.DatosSegurosHogar.ValorContinente.HasValue ? InputParameter.DatosSegurosHogar.ValorContinente.Value : 0;
            this.Contenido = InputParameter.DatosSegurosHogar.ValorContenido.HasValue ? InputParameter.DatosSegurosHogar.ValorContenido.Value : 0;
            this.ObjetosValorEspecial = InputParameter.DatosSegurosHogar.ValorObjetosEspecial.HasValue ? InputParameter.DatosSegurosHogar.ValorObjetosEspecial.Value : 0;           
            this.JoyasFueraCajaFuerte = InputParameter.DatosSegurosHogar.ValorJoyasFueraCajaFuerte.HasValue ? InputParameter.DatosSegurosHogar.ValorJoyasFueraCajaFuerte.Value : 0;
            this.JoyasDentroCajaFuerte = InputParameter.DatosSegurosHogar.ValorJoyasDentroCajaFuerte.HasValue ? InputParameter.DatosSegurosHogar.ValorJoyasDentroCajaFuerte.Value : 0;
        }
              

        public int Continente
        {
            get => _continente;
            set
            {
                // A negative value is stored as 0, so every amount stays at zero or above. The
                // refresh below runs even when the value did not change.
                if (value >= 0)
                    SetProperty(ref _continente, value);
                else
                    SetProperty(ref _continente, 0);

                // Each change re-queries both steppers, because the minus button depends on the
                // amount. It also re-queries ContinuarCommand, whose check updates the validity
                // flags.
                RestarContinenteCommand.RaiseCanExecuteChanged();
                SumarContinenteCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        
        public IMvxCommand RestarContinenteCommand
        {
            get
            {
                // Created on first read and reused afterwards. This way, RaiseCanExecuteChanged
                // from the setters reaches the same instance that the view bound to.
                _restarContinenteCommand = _restarContinenteCommand ?? new MvxCommand(() => ExecuteRestarContinenteCommand(), () => CanExecuteRestarContinenteCommand());
                return _restarContinenteCommand;
            }
        }

        private void ExecuteRestarContinenteCommand()
        {
           Continente -= CONTINENTE_CAPITAL_ASEGURADO_STEP;
        }

        private bool CanExecuteRestarContinenteCommand()
        {
            // The minus button is disabled at 0. From a positive value below 500, one press takes
            // the amount to 0 through the clamp in the setter.
            return Continente > 0;
        }

        public IMvxCommand SumarContinenteCommand
        {
            get
            {
                _sumarContinenteCommand = _sumarContinenteCommand ?? new MvxCommand(() => ExecuteSumarContinenteCommand(), () => CanExecuteSumarContinenteCommand());
                return _sumarContinenteCommand;
            }
        }

        private void ExecuteSumarContinenteCommand()
        {
            Continente += CONTINENTE_CAPITAL_ASEGURADO_STEP;
        }

        private bool CanExecuteSumarContinenteCommand()
        {
            // The plus stepper has no upper limit.
            return true;
        }

        public string ContinentePropuesto
        {
            get => _continentePropuesto;
            set => SetProperty(ref _continentePropuesto, value);
        }

        public int Contenido
        {
            get => _contenido;
            set
            {
                if(value >= 0)
                    SetProperty(ref _contenido, value);
                else
                    SetProperty(ref _contenido, 0);

                RestarContenidoCommand.RaiseCanExecuteChanged();
                SumarContenidoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand RestarContenidoCommand
        {
            get
            {
                _restarContenidoCommand = _restarContenidoCommand ?? new MvxCommand(() => ExecuteRestarContenidoCommand(), () => CanExecuteRestarContenidoCommand());
                return _restarContenidoCommand;
            }
        }

        private void ExecuteRestarContenidoCommand()
        {
            Contenido -= CONTENIDO_CAPITAL_ASEGURADO_STEP;
        }

        private bool CanExecuteRestarContenidoCommand()
        {
            return Contenido > 0;
        }

        public IMvxCommand SumarContenidoCommand
        {
            get
            {
                _sumarContenidoCommand = _sumarContenidoCommand ?? new MvxCommand(() => ExecuteSumarContenidoCommand(), () => CanExecuteSumarContenidoCommand());
                return _sumarContenidoCommand;
            }
        }

        private void ExecuteSumarContenidoCommand()
        {
            Contenido += CONTENIDO_CAPITAL_ASEGURADO_STEP;
        }

        private bool CanExecuteSumarContenidoCommand()
        {
            return true;
        }

        public string ContenidoPropuesto
        {
            get => _contenidoPropuesto;
            set => SetProperty(ref _contenidoPropuesto, value);
        }

        /// <summary>
        /// Same clamping and refresh as Continente; the continue rule for this amount is stricter,
        /// see CanExecuteContinuarCommand.
        /// </summary>
        public int ObjetosValorEspecial
        {
            get => _objetosValorEspecial;
            set 
            {
                if (value >= 0)
                    SetProperty(ref _objetosValorEspecial, value);
                else
                    SetProperty(ref _objetosValorEspecial, 0);

                RestarObjetosValorEspecialCommand.RaiseCanExecuteChanged();
                SumarObjetosValorEspecialCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand RestarObjetosValorEspecialCommand
        {
            get
            {
                _restarObjetosValorEspecialCommand = _restarObjetosValorEspecialCommand ?? new MvxCommand(() => ExecuteRestarObjetosValorEspecialCommand(), () => CanExecuteRestarObjetosValorEspecialCommand());
                return _restarObjetosValorEspecialCommand;
            }
        }

        private void ExecuteRestarObjetosValorEspecialCommand()
        {
            ObjetosValorEspecial -= OBJETOSVALORESPECIAL_CAPITAL_ASEGURADO_STEP;
        }

        private bool CanExecuteRestarObjetosValorEspecialCommand()
        {
            return ObjetosValorEspecial > 0;
        }

        public IMvxCommand SumarObjetosValorEspecialCommand
        {
            get
            {
                _sumarObjetosValorEspecialCommand = _sumarObjetosValorEspecialCommand ?? new MvxCommand(() => ExecuteSumarObjetosValorEspecialCommand(), () => CanExecuteSumarObjetosValorEspecialCommand());
                return _sumarObjetosValorEspecialCommand;
            }
        }

        private void ExecuteSumarObjetosValorEspecialCommand()
        {
            ObjetosValorEspecial += OBJETOSVALORESPECIAL_CAPITAL_ASEGURADO_STEP;
        }

        private bool CanExecuteSumarObjetosValorEspecialCommand()
        {
            return true;
        }

        /// <summary>
        /// Changing the safe answer re-queries both jewels-inside steppers and the continue check,
        /// because all three read it. The jewels-inside amount itself is kept unchanged.
        /// </summary>
        public bool TieneCajaFuerte
        {
            get => _tieneCajaFuerte;
            set
            {
                SetProperty(ref _tieneCajaFuerte, value);
                RestarJoyasDentroCajaFuerteCommand.RaiseCanExecuteChanged();
                SumarJoyasDentroCajaFuerteCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public int JoyasDentroCajaFuerte
        {
            get => _joyasDentroCajaFuerte;
            set
            {
                if (value >= 0)
                    SetProperty(ref _joyasDentroCajaFuerte, value);
                else
                    SetProperty(ref _joyasDentroCajaFuerte, 0);

                RestarJoyasDentroCajaFuerteCommand.RaiseCanExecuteChanged();
                SumarJoyasDentroCajaFuerteCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand RestarJoyasDentroCajaFuerteCommand
        {
            get
            {
                _restarJoyasDentroCajaFuerteCommand = _restarJoyasDentroCajaFuerteCommand ?? new MvxCommand(() => ExecuteRestarJoyasDentroCajaFuerteCommand(), () => CanExecuteRestarJoyasDentroCajaFuerteCommand());
                return _restarJoyasDentroCajaFuerteCommand;
            }
        }

        private void ExecuteRestarJoyasDentroCajaFuerteCommand()
        {
            JoyasDentroCajaFuerte -= JOYASDENTROCAJAFUERTE_CAPITAL_ASEGURADO_STEP;
        }

        private bool CanExecuteRestarJoyasDentroCajaFuerteCommand()
        {
            // When there is no safe, both buttons for jewels inside the safe are disabled.
            return (TieneCajaFuerte && JoyasDentroCajaFuerte > 0);
        }

        public IMvxCommand SumarJoyasDentroCajaFuerteCommand
        {
            get
            {
                _sumarJoyasDentroCajaFuerteCommand = _sumarJoyasDentroCajaFuerteCommand ?? new MvxCommand(() => ExecuteSumarJoyasDentroCajaFuerteCommand(), () => CanExecuteSumarJoyasDentroCajaFuerteCommand());
                return _sumarJoyasDentroCajaFuerteCommand;
            }
        }

        private void ExecuteSumarJoyasDentroCajaFuerteCommand()
        {
            JoyasDentroCajaFuerte += JOYASDENTROCAJAFUERTE_CAPITAL_ASEGURADO_STEP;
        }

        private bool CanExecuteSumarJoyasDentroCajaFuerteCommand()
        {
            return TieneCajaFuerte;
        }

        public int JoyasFueraCajaFuerte
        {
            get => _joyasFueraCajaFuerte;
            set
            {
                if (value >= 0)
                    SetProperty(ref _joyasFueraCajaFuerte, value);
                else
                    SetProperty(ref _joyasFueraCajaFuerte, 0);

                RestarJoyasFueraCajaFuerteCommand.RaiseCanExecuteChanged();
                SumarJoyasFueraCajaFuerteCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand RestarJoyasFueraCajaFuerteCommand
        {
            get
            {
                _restarJoyasFueraCajaFuerteCommand = _restarJoyasFueraCajaFuerteCommand ?? new MvxCommand(() => ExecuteRestarJoyasFueraCajaFuerteCommand(), () => CanExecuteRestarJoyasFueraCajaFuerteCommand());
                return _restarJoyasFueraCajaFuerteCommand;
            }
        }

        private void ExecuteRestarJoyasFueraCajaFuerteCommand()
        {
            JoyasFueraCajaFuerte -= JOYASFUERACAJAFUERTE_CAPITAL_ASEGURADO_STEP;
        }

        private bool CanExecuteRestarJoyasFueraCajaFuerteCommand()
        {
            return JoyasFueraCajaFuerte > 0;
        }

        public IMvxCommand SumarJoyasFueraCajaFuerteCommand
        {
            get
            {
                _sumarJoyasFueraCajaFuerteCommand = _sumarJoyasFueraCajaFuerteCommand ?? new MvxCommand(() => ExecuteSumarJoyasFueraCajaFuerteCommand(), () => CanExecuteSumarJoyasFueraCajaFuerteCommand());
                return _sumarJoyasFueraCajaFuerteCommand;
            }
        }

        private void ExecuteSumarJoyasFueraCajaFuerteCommand()
        {
            JoyasFueraCajaFuerte += JOYASFUERACAJAFUERTE_CAPITAL_ASEGURADO_STEP;
        }

        private bool CanExecuteSumarJoyasFueraCajaFuerteCommand()
        {
            return true;
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // Async command whose CanExecute is the same validation that refreshes the
                // validity flags.
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());
                return _continuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {

                // Written back into the shared data object, which is handed to the next screen
                // below.
                InputParameter.DatosSegurosHogar.ValorContinente = Continente;
                InputParameter.DatosSegurosHogar.ValorContenido = Contenido;
                InputParameter.DatosSegurosHogar.ValorObjetosEspecial = ObjetosValorEspecial;
                InputParameter.DatosSegurosHogar.ValorJoyasFueraCajaFuerte = JoyasFueraCajaFuerte;

                // Without a safe, or with 0 inside it, the amount is cleared to null. On a later
                // Initialize with a safe, the null is replaced by the 500 default.
                if (TieneCajaFuerte && JoyasDentroCajaFuerte > 0)
                {
                    InputParameter.DatosSegurosHogar.ValorJoyasDentroCajaFuerte = JoyasDentroCajaFuerte;
                }
                else
                {
                    InputParameter.DatosSegurosHogar.ValorJoyasDentroCajaFuerte = null;
                }

                // Passes on the same Flat analytics data and the updated DatosSegurosHogar
                // reference.
                SimulacionHogarCoberturasIncluidasViewModelArgs args = new SimulacionHogarCoberturasIncluidasViewModelArgs()
                {
                    Flat = this.InputParameter?.Flat,
                    DatosSegurosHogar = this.InputParameter?.DatosSegurosHogar
                };

                await _navigationService.Navigate<SimulacionHogarCoberturasIncluidasViewModel, SimulacionHogarCoberturasIncluidasViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                // Errors from the write-back or from navigation are handled here instead of
                // escaping the command.
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        /// <summary>
        /// Besides deciding whether the user may continue, this check assigns the two bindable
        /// validity flags. It runs each time an amount or the safe answer changes.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            var isContinenteValid = Continente > 0;
            var isContenidoValid = Contenido > 0;
            // Special-value objects are either left out (0) or above 2000. With 500 steps from 0,
            // the valid values are 0 and from 2500 upward, while 500 to 2000 block continuing.
            ObjetosEspecialValido = ObjetosValorEspecial == 0 || ObjetosValorEspecial > 2000;
            // Jewels inside the safe need a positive amount only when there is a safe.
            JoyasDentroValido = TieneCajaFuerte ? JoyasDentroCajaFuerte > 0 : true;
            var isJoyasFuera = JoyasFueraCajaFuerte < 0 ? false : true;

            return isContinenteValid && isContenidoValid && ObjetosEspecialValido && JoyasDentroValido && isJoyasFuera;
        }

        /// <summary>
        /// Bindable flags set as a side effect of the continue check; they report whether the
        /// special-objects amount and the jewels-inside amount pass.
        /// </summary>
        public bool ObjetosEspecialValido
        {
            get => _ObjetosEspecialValido;
            set => SetProperty(ref _ObjetosEspecialValido, value);
        }

        public bool JoyasDentroValido
        {
            get => _JoyasDentroValido;
            set => SetProperty(ref _JoyasDentroValido, value);
        }


        /// <summary>
        /// Returns no data layer; the analytics state for this step is sent from
        /// SimulacionHogarCapitalesFlat during Initialize.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Builds and sends the analytics state for step 4 of the simulation. The product, origin
        /// and transaction values become null when Flat or InputParameter is null.
        /// </summary>
        private void SimulacionHogarCapitalesFlat()
        {
            var dataLayer = new DataLayerBuilder()
                   .WithSubsections("seguros", "seguro de hogar", "4 capitales asegurados")
                   .WithProductType("seguros")
                   .WithProcessStep("4")
                   .WithProcessType("simulacion")
                   .WithProcessStatus("en curso")
                   .WithProcessName("simulacion seguro de hogar")
                   .WithProductName(InputParameter?.Flat?.ProductName)
                   .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                   .WithTransactionID(InputParameter?.Flat?.TransactionId)
                   .WithEvent(4, InputParameter?.Flat?.TransactionId)
                   .Build();
            this.TrackState(dataLayer);
        }
    }
}
