/*
 * Holds one pension plan for display. Nombre, DerechosText, Derechos, Seleccionado and the select
 * and detail commands go through SetProperty. The remaining plan data, such as the code, the
 * current-year contributions and benefits, the nullable provision values, the liquidation value
 * and the per-period returns, are internal-set auto-properties that only this assembly can fill.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class PlanPensionesItemViewModel : ParcialBaseViewModel
    {
        #region Private variables
        private string _Nombre;
        private string _DerechosText;
        private AmountViewModel _Derechos;
        /// <summary>
        /// Both commands are typed to take a PlanPensionesItemViewModel, so the view can pass this
        /// plan as the parameter; each stays null until it is assigned.
        /// </summary>
        private IMvxAsyncCommand<PlanPensionesItemViewModel> _SeleccionarPlanPensionesCommand;
        private IMvxAsyncCommand<PlanPensionesItemViewModel> _VerDetallePlanPensionesCommand;
        private bool _Seleccionado;
        #endregion
        #region Public properties

        public string Nombre
        {
            get => _Nombre;
            set => SetProperty(ref _Nombre, value);
        }
        /// <summary>
        /// DerechosText is separate from Derechos. Setting one does not update the other, so
        /// callers must set both.
        /// </summary>
        public string DerechosText
        {
            get => _DerechosText;
            set => SetProperty(ref _DerechosText, value);
        }
        public AmountViewModel Derechos
        {
            get => _Derechos;
            set => SetProperty(ref _Derechos, value);
        }

        public IMvxAsyncCommand<PlanPensionesItemViewModel> SeleccionarPlanPensionesCommand
        {
            get => _SeleccionarPlanPensionesCommand;
            set => SetProperty(ref _SeleccionarPlanPensionesCommand, value);
        }
        public IMvxAsyncCommand<PlanPensionesItemViewModel> VerDetallePlanPensionesCommand
        {
            get => _VerDetallePlanPensionesCommand;
            set => SetProperty(ref _VerDetallePlanPensionesCommand, value);
        }
        /// <summary>
        /// A plain per-item flag. Nothing in this class clears the flag on other plans, so if only
        /// one plan in a list should be selected, the list's owner must enforce that.
        /// </summary>
        public bool Seleccionado 
        { 
            get => _Seleccionado; 
            set => SetProperty(ref _Seleccionado, value); 
        }

        #endregion
        #region Properties 

        public string CodigoPlan { get; internal set; }
        /// <summary>
        /// FechaProvision, ProvisionMatematica and FechaValorLiquidativo are nullable so that a
        /// plan can lack them, while the non-nullable decimals read 0 when unset.
        /// </summary>
        public DateTime? FechaProvision { get; internal set; }
        public bool Activo { get; internal set; }
        public decimal AportacionesAnioActual { get; internal set; }
        public string ContingenciaCubierta { get; internal set; }
        public DatosExtraPlan DatosExtra { get; internal set; }
        public bool IndicadorAportacion { get; internal set; }
        public bool IndicadorPrestacion { get; internal set; }
        public decimal PrestacionAnioActual { get; internal set; }
        public decimal? ProvisionMatematica { get; internal set; }
        /// <summary>
        /// Saldo and Importe are separate AmountViewModel instances set independently; nothing here
        /// derives one from the other.
        /// </summary>
        public AmountViewModel Saldo { get; internal set; }
        public bool TieneAportacionPeriodica { get; internal set; }
        /// <summary>
        /// A concrete List that stays null until assigned, so readers must check for null before
        /// iterating it.
        /// </summary>
        public List<EjerciciosResponseDto> RentabilidadTramos { get; internal set; }
        public decimal ImporteValorLiquidativo { get; internal set; }
        public DateTime? FechaValorLiquidativo { get; internal set; }
        public string NombreAbreviado { get; internal set; }
        public AmountViewModel Importe { get; internal set; }
        #endregion
    }
}
