/*
 * Card view model for one plan, mostly a set of values with internal setters that code in this
 * assembly assigns and that raise no change notice themselves. Nombre, the two text/amount pairs
 * for contributions and rights, and both commands go through SetProperty instead, so a bound card
 * can update when they change later. Both commands take a card of this same class as their
 * parameter, so one command instance can serve many cards.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class PlanPensionesEmpleoItemCard : ParcialBaseViewModel
    {

        #region Propiedades

        #region des
        public string CodigoPlan { get; internal set; }
        public DateTime? FechaProvision { get; internal set; }
        public bool Activo { get; internal set; }
        public decimal AportacionesAnioActual { get; internal set; }
        public string ContingenciaCubierta { get; internal set; }
        /// <summary>
        /// This type is fully qualified because DatosExtraPlan lives in the Planes contract
        /// namespace, not in the imported PlanesEmpleo one.
        /// </summary>
        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.DatosExtraPlan DatosExtra { get; internal set; }
        public bool IndicadorAportacion { get; internal set; }
        public bool IndicadorPrestacion { get; internal set; }
        public decimal PrestacionAnioActual { get; internal set; }
        /// <summary>
        /// It is nullable, like the three dates, so a missing value stays distinct from zero; the
        /// non-nullable amounts cannot show that difference.
        /// </summary>
        public decimal? ProvisionMatematica { get; internal set; }
        public AmountViewModel Saldo { get; internal set; }
        public bool TieneAportacionPeriodica { get; internal set; }
        public bool PlanTalvotixPension { get; internal set; }
        public string TipoPlan { get; internal set; }
        /// <summary>
        /// It has no initializer, so it stays null until assigned; callers must check before
        /// iterating.
        /// </summary>
        public List<EjerciciosPlanEmpleoResponseDto> RentabilidadTramos { get; internal set; }
        public string MercadoGeografico { get; internal set; }
        public string MercadoFinanciero { get; internal set; }
        public decimal ImporteValorLiquidativo { get; internal set; }
        public DateTime? FechaValorLiquidativo { get; internal set; }
        public DateTime? FechaInicioPlan { get; internal set; }
        public DateTime? FechaCotizacion { get; internal set; }
        public string NombreAbreviado { get; internal set; }

        private string _Nombre;
        public string Nombre
        {
            get => _Nombre;
            set => SetProperty(ref _Nombre, value);
        }

        /// <summary>
        /// The text and the amount are separate properties, so setting one neither changes nor
        /// notifies the other.
        /// </summary>
        private string _AportacionesText;
        public string AportacionesText
        {
            get => _AportacionesText;
            set => SetProperty(ref _AportacionesText, value);
        }

        private AmountViewModel _Aportaciones;
        public AmountViewModel Aportaciones
        {
            get => _Aportaciones;
            set => SetProperty(ref _Aportaciones, value);
        }

        private string _DerechosText;
        public string DerechosText
        {
            get => _DerechosText;
            set => SetProperty(ref _DerechosText, value);
        }

        private AmountViewModel _Derechos;
        public AmountViewModel Derechos
        {
            get => _Derechos;
            set => SetProperty(ref _Derechos, value);
        }

        #endregion

        /// <summary>
        /// The setter is public and notifying, so the owner can attach or swap the command after
        /// the card is built.
        /// </summary>
        private IMvxAsyncCommand<PlanPensionesEmpleoItemCard> _SeleccionarPlanPensionesEmpleoCommand;
        public IMvxAsyncCommand<PlanPensionesEmpleoItemCard> SeleccionarPlanPensionesEmpleoCommand
        {
            get => _SeleccionarPlanPensionesEmpleoCommand;
            set => SetProperty(ref _SeleccionarPlanPensionesEmpleoCommand, value);
        }

        private IMvxAsyncCommand<PlanPensionesEmpleoItemCard> _VerDetallePlanPensionesEmpleoCommand;
        public IMvxAsyncCommand<PlanPensionesEmpleoItemCard> VerDetallePlanPensionesEmpleoCommand
        {
            get => _VerDetallePlanPensionesEmpleoCommand;
            set => SetProperty(ref _VerDetallePlanPensionesEmpleoCommand, value);
        }
        #endregion
    }
}
