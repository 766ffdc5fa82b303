/*
 * Turns a repayment schedule passed in as arguments into rows for a list screen. Initialize waits,
 * sets the title, maps each instalment through MappingCuadro into VencimientoItemViewModel rows
 * with euro amounts and localized texts, and then publishes them through CuadroAmortizacion. The
 * mapped rows pass through the resultListTemp field before they are assigned. If no rows result,
 * an alert is shown and the app moves to the home summary. Exceptions inside the try block go to
 * the shared error handler, and its finally block clears IsBusy.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Converters;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Holds the repayment schedule; a null or empty list makes the screen alert and go home.
    /// </summary>
    public class AmortizacionPrestamoParcialDetalleInfoViewModelArgs
    {
        /// <summary>
        /// Each entry supplies a due date plus the period's principal, interest and outstanding
        /// balance, which MappingCuadro combines into the displayed amounts.
        /// </summary>
        public List<Vencimiento> CuadroAmortizacion { get; set; }
    }

    public class AmortizacionPrestamoParcialDetalleInfoViewModel
        : BaseViewModel<AmortizacionPrestamoParcialDetalleInfoViewModelArgs>
    {
        public AmortizacionPrestamoParcialDetalleInfoViewModel() : base()
        {

        }

        IList<VencimientoItemViewModel> resultListTemp;
        /// <summary>
        /// Backing field for the bound list; it stays null until Initialize finds at least one row.
        /// </summary>
        private IEnumerable<VencimientoItemViewModel> cuadroAmortizacion;

        /// <summary>
        /// Maps the schedule into display rows; with no rows it shows an error and navigates to the
        /// home summary.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                // A fixed one-second wait while busy, before the title and list are set.
                await Task.Delay(1000);
                Title = GetLocalizedText(nameof(Title));

                // A null argument object, a null list or an empty list all skip mapping, so the
                // check below then takes the alert path.
                if (InputParameter != null && InputParameter.CuadroAmortizacion != null &&
                    InputParameter.CuadroAmortizacion.Any())
                {
                    var mappedCuadro = MappingCuadro(InputParameter.CuadroAmortizacion);
                    // The rows are copied into a fresh list, which is what the count check and the
                    // bound property both use.
                    resultListTemp = new List<VencimientoItemViewModel>(mappedCuadro);
                }

                // resultListTemp is a field, so a list mapped earlier on this instance still
                // counts here.
                if (resultListTemp != null && resultListTemp.Count() > 0)
                {
                    CuadroAmortizacion = resultListTemp;
                    // NoDataStr is set to empty only when rows exist; the alert path leaves it
                    // unchanged.
                    NoDataStr = string.Empty;
                }
                else
                {
                    // The alert is awaited first, so navigation to the home summary only starts
                    // after the dialog call completes.
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("MensajeError"),
                        GetLocalizedText("MensajeTitle"), GetLocalizedSharedText("Ok"));
                    await _navigationService.Navigate<HomeResumenViewModel>();
                }
            }
            catch (Exception ex)
            {
                // Any failure in mapping, the dialog or navigation ends here, with true as the
                // handler's second argument.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds one row per instalment. Derived amounts: base = principal + outstanding, total =
        /// principal + interest. For example, principal 100, interest 20 and outstanding 900 give
        /// base 1000 and total 120.
        /// </summary>
        private List<VencimientoItemViewModel> MappingCuadro(List<Vencimiento> cuadroAmortizacion)
        {
            var returnItems = new List<VencimientoItemViewModel>();

            foreach (var amortizacionDetalle in cuadroAmortizacion)
            {
                var item = new VencimientoItemViewModel()
                {
                    Fecha = amortizacionDetalle?.FechaVencimiento.ToString("dd/MM/yyyy"),
                    BaseCalculo = new AmountViewModel
                        (Convert.ToDouble((amortizacionDetalle?.AmortizacionPeriodo)) +
                         Convert.ToDouble((amortizacionDetalle?.SaldoPendiente)), "€"),
                    Amortizacion = new AmountViewModel
                        (Convert.ToDouble((amortizacionDetalle?.AmortizacionPeriodo)), "€"),
                    Intereses = new AmountViewModel
                        (Convert.ToDouble((amortizacionDetalle?.InteresesPeriodo)), "€"),
                    TotalPago = new AmountViewModel
                        (Convert.ToDouble((amortizacionDetalle?.AmortizacionPeriodo)) +
                         Convert.ToDouble((amortizacionDetalle?.InteresesPeriodo)), "€"),
                    SaldoPendiente = new AmountViewModel
                        (Convert.ToDouble((amortizacionDetalle?.SaldoPendiente)), "€"),

                    FechaStr =
                        string.Format(GetLocalizedText(nameof(VencimientoItemViewModel.FechaStr)),
                            (amortizacionDetalle?.FechaVencimiento.ToString("dd/MM/yyyy"))),
                    AmortizacionStr =
                        string.Format(GetLocalizedText(nameof(VencimientoItemViewModel.AmortizacionStr)),
                            amortizacionDetalle?.AmortizacionPeriodo),
                    BaseCalculoStr =
                        string.Format(GetLocalizedText(nameof(VencimientoItemViewModel.BaseCalculoStr)),
                            amortizacionDetalle?.AmortizacionPeriodo + amortizacionDetalle?.SaldoPendiente),
                    InteresesStr =
                        string.Format(GetLocalizedText(nameof(VencimientoItemViewModel.InteresesStr)),
                            amortizacionDetalle?.InteresesPeriodo),
                    SaldoPendienteStr =
                        string.Format(GetLocalizedText(nameof(VencimientoItemViewModel.SaldoPendienteStr)),
                            amortizacionDetalle?.SaldoPendiente),
                    TotalPagoStr =
                        string.Format(GetLocalizedText(nameof(VencimientoItemViewModel.TotalPagoStr)),
                            amortizacionDetalle?.AmortizacionPeriodo + amortizacionDetalle?.InteresesPeriodo)
                };

                returnItems.Add(item);
            }

            // The output keeps the input order, one row per entry, including entries that are
            // null.
            return returnItems;
        }

        public IEnumerable<VencimientoItemViewModel> CuadroAmortizacion
        {
            get => cuadroAmortizacion;
            // SetProperty raises the change notification the view needs to redraw the list.
            set => SetProperty(ref cuadroAmortizacion, value);
        }
    }
}
