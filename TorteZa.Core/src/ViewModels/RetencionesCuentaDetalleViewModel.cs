/*
 * Loads the balances and retention rows of one account, chosen by its account number, and reports
 * the outcome to analytics. Initialize runs its steps in order: localized texts, then
 * LoadDatosCuenta for the three balance figures and their labels, then LoadMovimientos for the
 * rows, then the success tracking call. An exception in any of these steps is tracked as an error
 * and passed to HandleTalvotixError, and IsBusy is cleared in every case. Both loaders resolve
 * ICuentasManager from the MvvmCross container at call time. Rows keep the order the service
 * returns them in, and each row knows the previous row's date before the rows are grouped under a
 * day-and-month label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using MvvmCross;
using static TorteZa.Core.Services.AdobeAnalyticsService.DataLayerBuilder;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// NumCuenta selects the account whose balances and retentions are loaded.
    /// </summary>
    public class RetencionesCuentaDetalleViewModelArgs : BaseViewModelArgs
    {
        public string NumCuenta { get; set; }
        public string TransactionId { get; set; }
    }

    public class RetencionesCuentaDetalleViewModel : BaseReturnableWizardViewModel<RetencionesCuentaDetalleViewModelArgs>
    {
        private bool _isCuentaCredito;

        public override bool UsarAspaParaCancelar => true;

        protected override bool IsNonReturnableCheckpoint => false;

        /// <summary>
        /// Read once at construction; it formats the group keys in AgruparMovimientos.
        /// </summary>
        private readonly System.Globalization.CultureInfo _cultureInfo = App.Culture;

        public RetencionesCuentaDetalleViewModel()
        {

        }


        private string _alias = string.Empty;

        public string Alias
        {
            get => _alias;
            set => SetProperty(ref _alias, value);
        }
        private string _numeroCuenta = string.Empty;

        public string NumeroCuenta
        {
            get => _numeroCuenta;
            set => SetProperty(ref _numeroCuenta, value);
        }

        public bool IsCuentaCredito
        {
            get => _isCuentaCredito;
            set => SetProperty(ref _isCuentaCredito, value);
        }
        /// <summary>
        /// The three amounts hold the balance, retained and available figures for every account
        /// type; only the labels set beside them change for credit accounts.
        /// </summary>
        private AmountViewModel _AmountLeft;
        public AmountViewModel AmountLeft
        {
            get => _AmountLeft;
            set => SetProperty(ref _AmountLeft, value);
        }


        private AmountViewModel _AmountCenter;
        public AmountViewModel AmountCenter
        {
            get => _AmountCenter;
            set => SetProperty(ref _AmountCenter, value);
        }

        private AmountViewModel _AmountRight;
        public AmountViewModel AmountRight
        {
            get => _AmountRight;
            set => SetProperty(ref _AmountRight, value);
        }
        private string _labelLeft;
        public string LabelLeft
        {
            get => _labelLeft;
            set => SetProperty(ref _labelLeft, value);
        }


        private string _labelCenter;
        public string LabelCenter
        {
            get => _labelCenter;
            set => SetProperty(ref _labelCenter, value);
        }

        private string _labelRight;
        public string LabelRight
        {
            get => _labelRight;
            set => SetProperty(ref _labelRight, value);
        }

        /// <summary>
        /// This is true after loading when no group was produced, including when the service
        /// returned no retention list.
        /// </summary>
        private bool _NoDataStrVisible;
        public bool NoDataStrVisible
        {
            get => _NoDataStrVisible;
            set => SetProperty(ref _NoDataStrVisible, value);
        }

        private List<MovimientoRetencionGroup> _movimientos;
        public List<MovimientoRetencionGroup> Movimientos
        {
            get => _movimientos; set
            {
                SetProperty(ref _movimientos, value);
            }
        }
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        public override async Task Initialize()
        {
            // The base initialization is awaited outside the try block, so its failures skip the
            // error tracking below.
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                NoDataStr = GetLocalizedText("NoDataStr");
                // Accounts load before retentions, so Alias is already set for the error event if
                // the retention call fails.
                await LoadDatosCuenta();
                await LoadMovimientos();
                // Success is tracked only when both loads finished without throwing.
                DetalleRetencionFlat();
            }
            catch (Exception ex)
            {
                DetalleRetencionErrorFlat(ex);
                await HandleTalvotixError(ex, true, "Client Operation", "", -1);
            }
            finally { IsBusy = false; }
        }
        private async Task LoadDatosCuenta()
        {
            var _cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            var cuentasSinFiltrar = await _cuentasManager.GetMisCuentas();
            // The account is searched only in the list that MappingSoloCuentasCorrientes returns,
            // so an account left out of that list is never found.
            var cuentas = _cuentasManager.MappingSoloCuentasCorrientes(cuentasSinFiltrar.ToList());

            // The account number must match exactly. When nothing matches, no property is set:
            // amounts stay null, labels stay null, Alias stays empty, and no error is raised.
            var _cuentaSeleccionada = cuentas?.FirstOrDefault(x => x.NumCuenta == InputParameter.NumCuenta);
            if (_cuentaSeleccionada != null)
            {
                var details = await _cuentasManager.ObtenerDetalleCuenta(_cuentaSeleccionada.NumCuenta);
                IsCuentaCredito = _cuentaSeleccionada.EsCuentaCredito;
                if (IsCuentaCredito)
                {
                    AmountLeft = new AmountViewModel { Amount = Convert.ToDouble(details.Saldo), Currency = _cuentaSeleccionada.SimboloMoneda };
                    AmountCenter = new AmountViewModel { Amount = Convert.ToDouble(details.SaldoRetenido), Currency = _cuentaSeleccionada.SimboloMoneda };
                    AmountRight = new AmountViewModel { Amount = Convert.ToDouble(details.SaldoDisponible), Currency = _cuentaSeleccionada.SimboloMoneda };
                    LabelLeft = GetLocalizedText("Limite");
                    LabelCenter = GetLocalizedText("Dispuesto");
                    LabelRight = GetLocalizedText("DisponibleExcedido");
                }
                else
                {
                    AmountLeft = new AmountViewModel { Amount = Convert.ToDouble(details.Saldo), Currency = _cuentaSeleccionada.SimboloMoneda };
                    AmountCenter = new AmountViewModel { Amount = Convert.ToDouble(details.SaldoRetenido), Currency = _cuentaSeleccionada.SimboloMoneda };
                    AmountRight = new AmountViewModel { Amount = Convert.ToDouble(details.SaldoDisponible), Currency = _cuentaSeleccionada.SimboloMoneda };
                    LabelLeft = GetLocalizedText("Saldo");
                    LabelCenter = GetLocalizedText("Retenido");
                    LabelRight = GetLocalizedText("Disponible");
                }
                Alias = _cuentaSeleccionada.Alias;
                // The shown account number is the IBAN, not the NumCuenta used for the lookup.
                NumeroCuenta = _cuentaSeleccionada.Iban;
            }
        }

        private async Task LoadMovimientos()
        {
            var _cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            // A missing input parameter sends a null account number to the service.
            var allMovimientos = await _cuentasManager.ObtenerDetalleRetencionesCuenta(InputParameter?.NumCuenta);
            var movs = new List<MovimientoRetencionViewModel>();
            DateTime? fechaAnterior = null;

            // A null response or a null list gives an empty row list, and so no groups.
            if (allMovimientos?.Retenciones is not null)
            {
                foreach (var n in allMovimientos.Retenciones)
                {
                    movs.Add(new MovimientoRetencionViewModel(n, fechaAnterior));
                    // The previous record's date is passed to the next row. For dates 3 May, 3 May
                    // and 5 May, the second row compares against 3 May and can hide its date,
                    // while the third compares against 3 May and shows its own.
                    fechaAnterior = n.FechaInicio;
                }
            }

            Movimientos = AgruparMovimientos(movs);
            NoDataStrVisible = Movimientos == null || !Movimientos.Any();
        }

        private List<MovimientoRetencionGroup> AgruparMovimientos(
           List<MovimientoRetencionViewModel> movimientos)
        {
            // The key is the start date formatted as "dd MMM" in the app culture, with dots
            // removed and in upper case. For example, with a month abbreviation "may." the key is
            // "03 MAY". The year is not part of the key, so the same day in different years falls
            // into one group. GroupBy keeps the order in which keys first appear.
            var grouped = movimientos.GroupBy(
                 p => p.FechaInicio.ToString("dd MMM", _cultureInfo).Replace(".", "").ToUpper())
                 .Select(newGroup => newGroup);

            var newList = new List<MovimientoRetencionGroup>();

            // The group order index starts at 0 and follows the order in which keys appear.
            int i = 0;

            foreach (var newGroup in grouped)
            {
                var items = newGroup.AsEnumerable();

                // A group from GroupBy always has at least one item, so Count() - 1 is never
                // negative.
                items.ElementAt(items.Count() - 1).UltimoMovimientoMes = true;

                newList.Add(new MovimientoRetencionGroup(i, newGroup.Key, items));

                i++;
            }


            return newList;
        }
        /// <summary>
        /// The success page view is recorded as step 2 with status "completado" and event 13.
        /// Process origin and transaction ID come from InputParameter.Flat, and they become null
        /// when the input or Flat is missing.
        /// </summary>
        private void DetalleRetencionFlat()
        {
            var d = new DataLayerBuilder()
                .WithSubsections("cuentas", "retenciones", "2 resultado")
                .WithProductType("cuentas")
                .WithProductName("retenciones")
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessName("retenciones")
                .WithProcessStatus("completado")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build();
            TrackState(d);
        }

        /// <summary>
        /// Error page type and subsection come from the exception, through GetErrorType and
        /// GetErrorMessage. The product name is Alias, which is still empty if the failure happened
        /// before the account was found.
        /// </summary>
        private void DetalleRetencionErrorFlat(Exception ex)
        {
            var d = new DataLayerBuilder()
                .WithPageContentType("error:" + GetErrorType(ex))
                .WithSubsections("cuentas", "retenciones", "error", GetErrorMessage(ex))
                .WithProductType("cuentas")
                .WithProductName(Alias)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("operativa cliente")
                .WithProcessName("retenciones")
                .Build();
            TrackState(d);
        }
    }


}
