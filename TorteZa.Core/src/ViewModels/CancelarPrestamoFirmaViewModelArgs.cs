/*
 * Navigation arguments for the loan-cancellation signature step, carrying the cancellation item
 * being processed.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class CancelarPrestamoFirmaViewModelArgs : BaseViewModelArgs
    {
        public CancelarPrestamoItemViewModel DetalleCancelacion { get; set; }
    }
}
