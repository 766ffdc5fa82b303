/*
 * Carries the loan detail item a partial loan repayment's detail step receives, on top of the base
 * arguments.
 */
using MvvmCross.ViewModels;
using TorteZa.Core.Managers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Converters;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the selected loan detail into the detail step.
    /// </summary>
    public class AmortizacionPrestamoParcialDetalleViewModelArgs : BaseViewModelArgs
    {
        public AmortizacionPrestamoParcialDetalleItemViewModel DetallePrestamo { get; set; }
    }
}
