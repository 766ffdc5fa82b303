/*
 * Carries the contribution's data into its confirmation. The attributes place it under the summary
 * view model and show it as a step.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    [BindViewModelToView(typeof(AportacionExtraordinariaPensionesConfirmacionViewModelArgs))]
    [ParentViewModelType(typeof(AportacionExtraordinariaPensionesResumenViewModel))]
    [ShowAsStep(UseCurrentChildView = true)]
    public class AportacionExtraordinariaPensionesConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public AportacionExtraordinariaPlanPensionesItemViewModel DatosAportacionExtraordinaria { get; set; }
    }
}
