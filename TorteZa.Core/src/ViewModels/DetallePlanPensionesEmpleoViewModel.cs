/*
 * Builds a read-only detail screen for one employment pension plan from the wizard argument's
 * account and plan. Initialize sets the busy flag and title, then LoadData starts two manager
 * requests at once: the account's plan list and the chosen plan's status detail. It maps both
 * results, plus values already carried by the argument's Plan, into bindable strings and amounts.
 * Return periods are copied by MappingRetenciones, and two flags derived from the plan name,
 * EsValbeza and EsBancoEspana, decide which optional fields get filled. Any failure goes to the
 * shared error handler, and back navigation closes the screen.
 */
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class DetallePlanPensionesEmpleoViewModel : BaseWizardViewModel<DetallePlanPensionesEmpleoViewModelArgs>
    {
        #region Campos privados

        private String _FechaActual;
        private String _NombreCuenta;
        private String _Cuenta;
        private AmountViewModel _Saldo;
        private String _FechaValorLiquidativo;
        private AmountViewModel _ValorLiquidativo;
        private String _PrimeraAportacion;
        private AmountViewModel _AportacionesAnual;
        private decimal _Participaciones;
        private AmountViewModel _ValorLiquidativoAportacion;
        private AmountViewModel _DerechoConsolidado;

        private String _FechaSituacionActual;
        private String _RegimenAportacion;

        private String _FechaInicioPlan;
        private String _RentabilidadInicioPlan;

        private String _FechaUltimoEjercicio;
        private String _RentabilidadUltimoEjercicio;

        private String _FechaUltimos3Ejercicios;
        private String _RentabilidadUltimos3Ejercicios;

        private String _FechaUltimos5Ejercicios;
        private String _RentabilidadUltimos5Ejercicios;

        private String _FechaUltimos10Ejercicios;
        private String _RentabilidadUltimos10Ejercicios;

        private String _FechaUltimos15Ejercicio;
        private String _RentabilidadUltimos15Ejercicio;

        private String _FechaEjercicioInicial;
        private String _RentabilidadEjercicioInicial;
        private bool _EsValbeza;

        private bool _EsBancoEspana;

        private String _TxtSituacion2015;
        private decimal _Participaciones31Dic2006;
        private String _ValoracionParticipaciones31Dic2006;
        private String _TxtSituacion2007;
        private decimal _Participaciones31Dic2015;
        private String _ValoracionParticipaciones31Dic2015;
        private String _ComisionControl;
        private String _FechaDerecho;
        private String _ContingenciaCubierta;


        #endregion

        #region Propiedades Publicas y Navegacion entre Pasos

        /// <summary>
        /// Returns true unconditionally for this screen, overriding the base value for the lower
        /// toolbar.
        /// </summary>
        public override bool OcultarToolbarInferior
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// No setup of its own; all state is filled later by Initialize.
        /// </summary>
        public DetallePlanPensionesEmpleoViewModel() : base()
        {

        }
        #endregion

        #region Metodos Publicos
        /// <summary>
        /// IsBusy is cleared in finally, so the busy flag drops whether loading succeeds or fails.
        /// An exception from either request or from the mapping goes to HandleTalvotixError and is
        /// not rethrown. Properties already assigned keep their values, and the rest stay at their
        /// defaults.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                // The title is set before loading, so it is already in place while the busy flag
                // is on.
                Title = GetLocalizedText("Title");

                await LoadData();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true,
                    "Client Operation", "",
                    -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Reads InputParameter.Cuenta and InputParameter.Plan.CodigoPlan directly, so both must be
        /// set before this runs. Otherwise the exception ends in the catch of Initialize.
        /// </summary>
        private async Task LoadData()
        {
            // The manager is resolved from the MvvmCross IoC container on each load rather than
            // kept in a field.
            var planesEmpleoManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>();
            // Both calls start before any await, so the two requests overlap instead of running
            // one after the other.
            var responsePlanesTask = planesEmpleoManager.ObtenerPlanesEmpleo(InputParameter.Cuenta);
            var resultDetallePlanTask = planesEmpleoManager.DetalleSituacionPlan(InputParameter.Cuenta, InputParameter.Plan.CodigoPlan);

            // If either task faults, awaiting WhenAll throws and none of the mapping below runs.
            await Task.WhenAll(responsePlanesTask, resultDetallePlanTask); // Ejecución en paralelo
            // Both tasks have already completed here, so these awaits only unwrap the results
            // without waiting again.
            var responsePlanes = await responsePlanesTask;
            var resultDetallePlan = await resultDetallePlanTask;
            
            // Takes the first plan whose CodigoPlan matches the argument's plan. When none
            // matches, the liquidative-value fields and returns stay unset and both flags stay
            // false, which also skips the EsValbeza and commission blocks below.
            var plan = responsePlanes.PlanesEmpleo.Where(p => p.CodigoPlan == InputParameter.Plan.CodigoPlan).FirstOrDefault();
            if (plan != null)
            {
                if (plan.FechaValorLiquidativo != null)
                {
                    // The date is passed to the localized template as dd/MM/yyyy, where the slash
                    // becomes the current culture's date separator. A null date leaves
                    // FechaValorLiquidativo unset.
                    FechaValorLiquidativo = string.Format(GetLocalizedText("FechaValorLiquidativo"), plan.FechaValorLiquidativo.Value.ToString("dd/MM/yyyy")); ;
                }
                // AmountViewModel is built from a double and a currency symbol, so the value is
                // converted and labelled in euros.
                ValorLiquidativo = new AmountViewModel(Convert.ToDouble(plan.ImporteValorLiquidativo), "€");
                MappingRetenciones(plan.RentabilidadTramos);
                // Both checks upper-case the abbreviated name first, so matching ignores case. A
                // name containing both strings sets both flags.
                EsValbeza = plan.NombreAbreviado.ToUpper().Contains("VALBEZA");
                EsBancoEspana = plan.NombreAbreviado.ToUpper().Contains("ESPAÑA");
            }

            // Read from the device clock at load time, with the month spelled out in the current
            // culture. It does not refresh while the screen stays open.
            FechaActual = DateTime.Now.ToString("dd MMMM yyyy");
            // These three come straight from the argument's Plan, not from either response.
            NombreCuenta = InputParameter?.Plan?.Nombre;
            Cuenta = InputParameter?.Plan?.CodigoPlan;
            Saldo = InputParameter?.Plan?.Saldo;
            // Depends on EsValbeza, so it must run after the plan lookup above; the order of
            // these blocks matters.
            if (EsValbeza)
            {
                ContingenciaCubierta = InputParameter.Plan.ContingenciaCubierta;
                // A missing provision date leaves FechaDerecho null even when EsValbeza is set.
                // For other plans, both this field and ContingenciaCubierta keep their null
                // default.
                if (InputParameter.Plan.FechaProvision.HasValue)
                {
                    FechaDerecho = InputParameter.Plan.FechaProvision.Value.ToString("dd/MM/yyyy");
                }
            }

            if (EsBancoEspana || EsValbeza)
            {
                // The same fixed localized text for either flag; plans with neither flag keep a
                // null ComisionControl.
                ComisionControl = GetLocalizedText("ComisionControl");
            }

            // When the detail response is null, every field in this block keeps its default. That
            // includes AportacionesAnual, even though its value comes from the argument's Plan.
            if (resultDetallePlan is not null)
            {
                if (resultDetallePlan.FechaPrimeraAportacion.HasValue)
                {
                    PrimeraAportacion = resultDetallePlan.FechaPrimeraAportacion.Value.ToString("dd/MM/yyyy");
                }
                // Converted from the argument's Plan.AportacionesAnioActual, not from the detail
                // response, and shown in euros.
                AportacionesAnual = new AmountViewModel(Convert.ToDouble(InputParameter.Plan.AportacionesAnioActual), "€");

                if (resultDetallePlan.FechaSituacionActual.HasValue)
                {
                    // RegimenAportacion and FechaSituacionActual are filled only when the status
                    // date exists; with no date, both stay null.
                    RegimenAportacion = string.Format(GetLocalizedText("RegimenAportacion"), resultDetallePlan.FechaSituacionActual.Value.ToString("dd/MM/yyyy"));
                    // The same status date is shown with a different localized template for
                    // Valbeza plans than for the rest.
                    if (EsValbeza)
                    {
                        FechaSituacionActual = string.Format(GetLocalizedText("RegimenPrestacion"), resultDetallePlan.FechaSituacionActual.Value.ToString("dd/MM/yyyy"));
                    }
                    else
                    {
                        FechaSituacionActual = string.Format(GetLocalizedText("SitiacionA"), resultDetallePlan.FechaSituacionActual.Value.ToString("dd/MM/yyyy"));
                    }

                }

                // Bound as a raw decimal, unlike the euro-labelled amounts around it.
                Participaciones = resultDetallePlan.Participaciones;
                // Taken from the detail response, separate from ValorLiquidativo, which comes from
                // the plan list above.
                ValorLiquidativoAportacion = new AmountViewModel(Convert.ToDouble(resultDetallePlan.ValorLiquidativo), "€");

                // The situation texts are upper-cased before display.
                TxtSituacion2007 = resultDetallePlan.TxtSituacion2007.ToUpper();
                Participaciones31Dic2006 = resultDetallePlan.Participaciones31Dic2006;
                // Valuations become plain strings with a space and the euro sign appended, not
                // AmountViewModel instances. For example, a value whose text is 1500.25 becomes
                // "1500.25 €".
                ValoracionParticipaciones31Dic2006 = $"{resultDetallePlan.ValoracionParticipaciones31Dic2006} €";

                TxtSituacion2015 = resultDetallePlan.TxtSituacion2015.ToUpper();
                Participaciones31Dic2015 = resultDetallePlan.Participaciones31Dic2015;
                ValoracionParticipaciones31Dic2015 = $"{resultDetallePlan.ValoracionParticipaciones31Dic2015} €";
            }

            // Set outside the detail block, so it is filled from the argument even when the detail
            // response is null.
            DerechoConsolidado = InputParameter?.Plan?.Derechos;
        }

        /// <summary>
        /// Copies each return period of the matched plan into its pair of bound strings: a date
        /// text and a percentage text.
        /// </summary>
        private void MappingRetenciones(List<EjerciciosPlanEmpleoResponseDto> rentabilidadTramos)
        {
            foreach (var retencionTramo in rentabilidadTramos)
            {
                // Each Tipo writes its own pair, so a repeated Tipo in the list overwrites the
                // earlier entry. Types absent from the list leave their pair null.
                switch (retencionTramo.Tipo)
                {
                    case TipoEjercicioPlanesEmpleo.UltimoEjercicio:
                        {
                            // UltimoEjercicio fills the "last year" fields; single-year periods
                            // show only the start date.
                            FechaUltimoEjercicio = retencionTramo.FechaInicioEjercicio;
                            // The return gets a space and a percent sign appended; for example,
                            // 3.5 becomes "3.5 %".
                            RentabilidadUltimoEjercicio = $"{retencionTramo.Rentabilidad} %";
                            break;
                        }
                    case TipoEjercicioPlanesEmpleo.InicioPlan:
                        {
                            FechaInicioPlan = retencionTramo.FechaInicioEjercicio;
                            RentabilidadInicioPlan = $"{retencionTramo.Rentabilidad} %";
                            break;
                        }
                    case TipoEjercicioPlanesEmpleo.Ultimos3Ejercicios:
                        {
                            // Multi-year periods join the start and end texts with " - ", so a
                            // start S and an end E give "S - E".
                            FechaUltimos3Ejercicios = $"{retencionTramo.FechaInicioEjercicio} - {retencionTramo.FechaFinEjercicio}";
                            RentabilidadUltimos3Ejercicios = $"{retencionTramo.Rentabilidad} %";
                            break;
                        }
                    case TipoEjercicioPlanesEmpleo.Ultimos5Ejercicios:
                        {
                            FechaUltimos5Ejercicios = $"{retencionTramo.FechaInicioEjercicio} - {retencionTramo.FechaFinEjercicio}";
                            RentabilidadUltimos5Ejercicios = $"{retencionTramo.Rentabilidad} %";
                            break;
                        }
                    case TipoEjercicioPlanesEmpleo.Ultimos10Ejercicios:
                        {
                            FechaUltimos10Ejercicios = $"{retencionTramo.FechaInicioEjercicio} - {retencionTramo.FechaFinEjercicio}";
                            RentabilidadUltimos10Ejercicios = $"{retencionTramo.Rentabilidad} %";
                            break;
                        }
                    case TipoEjercicioPlanesEmpleo.Ultimos15Ejercicio:
                        {
                            FechaUltimos15Ejercicio = $"{retencionTramo.FechaInicioEjercicio} - {retencionTramo.FechaFinEjercicio}";
                            RentabilidadUltimos15Ejercicio = $"{retencionTramo.Rentabilidad} %";
                            break;
                        }
                    case TipoEjercicioPlanesEmpleo.EjercicioInicial:
                        {
                            // Like InicioPlan, this keeps only the start date text, with no end
                            // date.
                            FechaEjercicioInicial = retencionTramo.FechaInicioEjercicio;
                            RentabilidadEjercicioInicial = $"{retencionTramo.Rentabilidad} %";
                            break;
                        }
                    default:
                        // Unlisted types are skipped; continue moves on to the next entry, with
                        // the same effect break would have here.
                        continue;
                }
            }
        }

        #endregion

        #region Propiedades Binding

        /// <summary>
        /// Every binding property below goes through SetProperty, which notifies only when the
        /// value actually changes. Assigning an equal value in LoadData does not refresh the view.
        /// </summary>
        public String FechaActual { get => _FechaActual; set => SetProperty(ref _FechaActual, value); }
        public String NombreCuenta { get => _NombreCuenta; set => SetProperty(ref _NombreCuenta, value); }
        public String Cuenta { get => _Cuenta; set => SetProperty(ref _Cuenta, value); }
        public AmountViewModel Saldo { get => _Saldo; set => SetProperty(ref _Saldo, value); }
        public String FechaValorLiquidativo { get => _FechaValorLiquidativo; set => SetProperty(ref _FechaValorLiquidativo, value); }
        public AmountViewModel ValorLiquidativo { get => _ValorLiquidativo; set => SetProperty(ref _ValorLiquidativo, value); }
        public String PrimeraAportacion { get => _PrimeraAportacion; set => SetProperty(ref _PrimeraAportacion, value); }
        public AmountViewModel AportacionesAnual { get => _AportacionesAnual; set => SetProperty(ref _AportacionesAnual, value); }
        public decimal Participaciones { get => _Participaciones; set => SetProperty(ref _Participaciones, value); }
        public AmountViewModel ValorLiquidativoAportacion { get => _ValorLiquidativoAportacion; set => SetProperty(ref _ValorLiquidativoAportacion, value); }
        public AmountViewModel DerechoConsolidado { get => _DerechoConsolidado; set => SetProperty(ref _DerechoConsolidado, value); }


        public String FechaSituacionActual { get => _FechaSituacionActual; set => SetProperty(ref _FechaSituacionActual, value); }
        public String RegimenAportacion { get => _RegimenAportacion; set => SetProperty(ref _RegimenAportacion, value); }

        public String FechaInicioPlan { get => _FechaInicioPlan; set => SetProperty(ref _FechaInicioPlan, value); }
        public String RentabilidadInicioPlan { get => _RentabilidadInicioPlan; set => SetProperty(ref _RentabilidadInicioPlan, value); }

        public String FechaUltimoEjercicio { get => _FechaUltimoEjercicio; set => SetProperty(ref _FechaUltimoEjercicio, value); }
        public String RentabilidadUltimoEjercicio { get => _RentabilidadUltimoEjercicio; set => SetProperty(ref _RentabilidadUltimoEjercicio, value); }


        public String FechaUltimos3Ejercicios { get => _FechaUltimos3Ejercicios; set => SetProperty(ref _FechaUltimos3Ejercicios, value); }
        public String RentabilidadUltimos3Ejercicios { get => _RentabilidadUltimos3Ejercicios; set => SetProperty(ref _RentabilidadUltimos3Ejercicios, value); }

        public String FechaUltimos5Ejercicios { get => _FechaUltimos5Ejercicios; set => SetProperty(ref _FechaUltimos5Ejercicios, value); }
        public String RentabilidadUltimos5Ejercicios { get => _RentabilidadUltimos5Ejercicios; set => SetProperty(ref _RentabilidadUltimos5Ejercicios, value); }

        public String FechaUltimos10Ejercicios { get => _FechaUltimos10Ejercicios; set => SetProperty(ref _FechaUltimos10Ejercicios, value); }
        public String RentabilidadUltimos10Ejercicios { get => _RentabilidadUltimos10Ejercicios; set => SetProperty(ref _RentabilidadUltimos10Ejercicios, value); }

        public String FechaUltimos15Ejercicio { get => _FechaUltimos15Ejercicio; set => SetProperty(ref _FechaUltimos15Ejercicio, value); }
        public String RentabilidadUltimos15Ejercicio { get => _RentabilidadUltimos15Ejercicio; set => SetProperty(ref _RentabilidadUltimos15Ejercicio, value); }

        public String FechaEjercicioInicial { get => _FechaEjercicioInicial; set => SetProperty(ref _FechaEjercicioInicial, value); }
        public String RentabilidadEjercicioInicial { get => _RentabilidadEjercicioInicial; set => SetProperty(ref _RentabilidadEjercicioInicial, value); }

        /// <summary>
        /// Public and bindable, but within this class set only by LoadData from the matched plan's
        /// abbreviated name.
        /// </summary>
        public bool EsValbeza { get => _EsValbeza; set => SetProperty(ref _EsValbeza, value); }
        public bool EsBancoEspana { get => _EsBancoEspana; set => SetProperty(ref _EsBancoEspana, value); }

        public String TxtSituacion2015 { get => _TxtSituacion2015; set => SetProperty(ref _TxtSituacion2015, value); }
        public decimal Participaciones31Dic2006 { get => _Participaciones31Dic2006; set => SetProperty(ref _Participaciones31Dic2006, value); }
        public String ValoracionParticipaciones31Dic2006 { get => _ValoracionParticipaciones31Dic2006; set => SetProperty(ref _ValoracionParticipaciones31Dic2006, value); }
        public String TxtSituacion2007 { get => _TxtSituacion2007; set => SetProperty(ref _TxtSituacion2007, value); }

        public decimal Participaciones31Dic2015 { get => _Participaciones31Dic2015; set => SetProperty(ref _Participaciones31Dic2015, value); }
        public String ValoracionParticipaciones31Dic2015 { get => _ValoracionParticipaciones31Dic2015; set => SetProperty(ref _ValoracionParticipaciones31Dic2015, value); }
        public String ComisionControl { get => _ComisionControl; set => SetProperty(ref _ComisionControl, value); }
        public String FechaDerecho { get => _FechaDerecho; set => SetProperty(ref _FechaDerecho, value); }
        public string ContingenciaCubierta { get => _ContingenciaCubierta; set => SetProperty(ref _ContingenciaCubierta, value); }
      
        #endregion
        #region Command Functions
        /// <summary>
        /// Closes this screen through the navigation service, with no result passed back.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
        #endregion

    }
}
