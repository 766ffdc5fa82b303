/*
 * Shows the detail of one account or card movement and lets the user share a plain-text summary of
 * it. Initialize loads the user's accounts and cards, takes the movement from the input arguments
 * and formats its concept, dates, time and amount. It then branches on the product type to find
 * the matching account or card and set the display number, balance and labels. Only after those
 * are set does it build CompartirStr, whose setter re-evaluates whether CompartirCommand can run.
 * Analytics state is tracked at the end, and IsBusy covers the whole load.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// All display state starts null and is filled only by Initialize; Prepare adds nothing beyond
    /// the base class.
    /// </summary>
    public class PfmDetalleInformacionMovimientoViewModel : BaseReturnableWizardViewModel<PfmDetalleInformacionMovimientoViewModelArgs>
    {

        #region Properties

        private Movimiento _Movimiento;
        public Movimiento Movimiento
        {
            get { return _Movimiento; }
            set { SetProperty(ref _Movimiento, value); }
        }

        private string _Concepto;
        public string Concepto
        {
            get { return _Concepto; }
            set { SetProperty(ref _Concepto, value); }
        }

        private string _FechaOperacion;
        public string FechaOperacion
        {
            get { return _FechaOperacion; }
            set { SetProperty(ref _FechaOperacion, value); }
        }

        private AmountViewModel _Amount;
        public AmountViewModel Amount
        {
            get { return _Amount; }
            set { SetProperty(ref _Amount, value); }
        }

        private AmountViewModel _Saldo;
        public AmountViewModel Saldo
        {
            get { return _Saldo; }
            set { SetProperty(ref _Saldo, value); }
        }

        private string _compartirStr;
        public string CompartirStr
        {
            get { return _compartirStr; }
            // Raising CanExecuteChanged here lets the share button become enabled as soon as
            // Initialize assigns the text.
            set { SetProperty(ref _compartirStr, value); CompartirCommand.RaiseCanExecuteChanged(); }
        }
        /// <summary>
        /// Each optional line is added only when its value is non-null, and the product line needs
        /// both the number and TextNumeroProducto. A non-empty Concepto appears twice, as a heading
        /// and as the "Concepto:" line. Importe and Saldo lines are always present, and a null
        /// amount interpolates as empty text. Example with FechaValor null gives "Nómina\nImporte:
        /// …\nSaldo restante: …\nConcepto: Nómina\nFecha operación: …\n" plus the product line.
        /// </summary>
        private string formatearTextoCompartir(string numeroproducto)
        {
            return $"{(!string.IsNullOrEmpty(Concepto) ? Concepto + "\n" : "")}Importe: {Amount}\nSaldo restante: {Saldo}\n" +
            $"{(Concepto != null ? "Concepto: " + Concepto + "\n" : "")}" +
                $"{(FechaOperacion != null ? "Fecha operación: " + FechaOperacion + "\n" : "")}" +
                $"{(FechaValor != null ? "Fecha valor: " + FechaValor + "\n" : "")}" +
                $"{(numeroproducto != null && TextNumeroProducto != null ? TextNumeroProducto + ": " + numeroproducto + "\n" : "")}";
        }

        private IMvxAsyncCommand _compartirCommand;
        /// <summary>
        /// Created on first access and reused afterwards, with CanExecuteCompartirCommand as its
        /// guard.
        /// </summary>
        public IMvxAsyncCommand CompartirCommand => _compartirCommand ?? (_compartirCommand = new MvxAsyncCommand(ExecuteCompartirCommand, CanExecuteCompartirCommand));
        /// <summary>
        /// Opens the platform share sheet with the prepared text; any exception goes to
        /// HandleTalvotixError instead of escaping the command.
        /// </summary>
        private async Task ExecuteCompartirCommand()
        {
            try
            {
                var request = new ShareTextRequest
                {
                    Text = CompartirStr,
                    Title = "Compartir"
                };
                await Share.RequestAsync(request);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCompartirCommand()
        {
            // CompartirStr stays empty until Initialize sets it, and it is never set when the
            // product type is neither account nor card, so sharing stays disabled then.
            return !string.IsNullOrEmpty(CompartirStr);
        }

        #endregion

        public PfmDetalleInformacionMovimientoViewModel()
        {
        }

        public override void Prepare(PfmDetalleInformacionMovimientoViewModelArgs args)
        {
            base.Prepare(args);
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");


                ICuentasManager CuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
                ITarjetaManager TarjetaManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();

                // Both lists are fetched whatever the product type, before the movement is read.
                var _cuentas = await CuentasManager.GetMisCuentas();
                var _tarjetas = await TarjetaManager.GetMisTarjetas(false);

                Movimiento = InputParameter?.Movimiento;

                // DescriptionComposition is preferred, with Concepto as the fallback when it is
                // null or empty.
                Concepto = !string.IsNullOrEmpty(Movimiento.DescriptionComposition) ? Movimiento.DescriptionComposition : Movimiento.Concepto;
                // The month name comes from the current culture; dots are stripped and the result
                // uppercased, so "05/ene./2024" becomes "05/ENE/2024".
                FechaOperacion = this.Movimiento.FechaOperacion.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
                FechaValor = this.Movimiento.FechaValor.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
                // The time is taken from FechaOperacion in 24-hour form, for example "17:05".
                Hora = this.Movimiento.FechaOperacion.ToString("HH:mm");
                Amount = new AmountViewModel { Amount = this.Movimiento.Importe, Currency = this.Movimiento.Moneda };
                if (InputParameter is not null && InputParameter.TipoProducto is TipoProducto.CUENTA)
                {
                    // The first account whose Numero starts with the given NumeroCuenta, ignoring
                    // case, is used.
                    CuentaManagerModel? cuenta = _cuentas.FirstOrDefault(x => x.Numero.StartsWith(InputParameter?.NumeroCuenta, StringComparison.OrdinalIgnoreCase));
                    // A space follows every group of four characters, so "ABCD1234EFGH" becomes
                    // "ABCD 1234 EFGH " with a trailing space when the length is a multiple of
                    // four.
                    DisplayNumeroCuenta = !string.IsNullOrWhiteSpace(cuenta.Iban) ? Regex.Replace(cuenta.Iban, ".{4}", "$0 ") : cuenta.Iban;
                    // A positive Importe counts as a credit (abono); zero or a negative amount
                    // selects the charge label.
                    InitMovimientoCuenta(cuenta, Movimiento.Importe > 0);
                    // The share text is built after InitMovimientoCuenta sets Saldo and
                    // TextNumeroProducto, so it reads them.
                    CompartirStr = formatearTextoCompartir(cuenta.Iban);
                }
                else if (InputParameter is not null && InputParameter.TipoProducto is TipoProducto.TARJETA)
                {
                    TarjetaManagerModel? tarjeta = _tarjetas.FirstOrDefault(x => x.Numero.StartsWith(InputParameter?.NumeroCuenta, StringComparison.OrdinalIgnoreCase));
                    // The masked number comes from the input NumeroCuenta, not from the matched
                    // card.
                    DisplayNumeroCuenta = DisplayCardNumberConverter.OfuscarTarjeta(InputParameter?.NumeroCuenta);
                    InitMovimientoTarjeta(tarjeta);
                    // As with accounts, the text is formatted after InitMovimientoTarjeta sets the
                    // balance and the product label for this movement.
                    CompartirStr = formatearTextoCompartir(tarjeta.Numero);
                }

                // The same subsection and product type values are sent whichever product branch
                // ran.
                TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                 .WithSubsections("tarjetas", "ver movimiento", "", "", "", "")
                 .WithProductName(Movimiento?.AliasProducto)
                 .WithProductCode("")
                 .WithProductType("tarjetas")
                 .Build());
            }
            catch (Exception ex)
            {
                // Load failures pass the extra true flag to the error handler, unlike share
                // failures.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Runs even after an error, so the busy indicator is always cleared.
                IsBusy = false;
            }
        }

        private string _NumeroOperacion;
        public string NumeroOperacion
        {
            get { return _NumeroOperacion; }
            set { SetProperty(ref _NumeroOperacion, value); }
        }

        private string _FechaValor;
        public string FechaValor
        {
            get { return _FechaValor; }
            set { SetProperty(ref _FechaValor, value); }
        }

        private string _Hora;
        public string Hora
        {
            get { return _Hora; }
            set { SetProperty(ref _Hora, value); }
        }

        private string _DisplayNumeroCuenta;
        public string DisplayNumeroCuenta
        {
            get { return _DisplayNumeroCuenta; }
            set { SetProperty(ref _DisplayNumeroCuenta, value); }
        }

        private string _TextNumeroProducto;
        public string TextNumeroProducto
        {
            get { return _TextNumeroProducto; }
            set { SetProperty(ref _TextNumeroProducto, value); }
        }

        private string _TextSaldo;
        public string TextSaldo
        {
            get { return _TextSaldo; }
            set { SetProperty(ref _TextSaldo, value); }
        }

        #region InitCargos
        /// <summary>
        /// The balance shown is the account's SaldoCapital in its currency symbol, and the product
        /// label depends on whether the movement is a credit or a charge.
        /// </summary>
        void InitMovimientoCuenta(CuentaManagerModel cuenta, bool movimientoEsAbono)
        {
            Saldo = new AmountViewModel { Amount = cuenta.SaldoCapital, Currency = cuenta.SimboloMoneda };
            TextNumeroProducto = movimientoEsAbono ? GetLocalizedText("CuentaAbono") : GetLocalizedText("CuentaCargo");
            TextSaldo = GetLocalizedText("SaldoRestante");
        }

        /// <summary>
        /// Credit cards show their Limite as the available limit, while prepaid, debit and virtual
        /// debit cards show Saldo. Any other type leaves TextSaldo and Saldo as they were.
        /// </summary>
        void InitMovimientoTarjeta(TarjetaManagerModel tarjeta)
        {
            TextNumeroProducto = GetLocalizedText("Numerotarjeta");
            switch (tarjeta.Tipo)
            {
                case TipoTarjeta.CREDITO:
                    TextSaldo = GetLocalizedText("Limitedisponible");
                    Saldo = new AmountViewModel { Amount = tarjeta.Limite, Currency = tarjeta.Moneda };
                    break;
                case TipoTarjeta.Prepago:
                    TextSaldo = GetLocalizedText("Saldodisponible");
                    Saldo = new AmountViewModel { Amount = tarjeta.Saldo, Currency = tarjeta.Moneda };
                    break;
                case TipoTarjeta.DEBITO:
                case TipoTarjeta.DebitoVirtual:
                    TextSaldo = GetLocalizedText("Saldodisponible");
                    Saldo = new AmountViewModel { Amount = tarjeta.Saldo, Currency = tarjeta.Moneda };
                    break;
            }
        }
        #endregion

        #region DataLayer

        protected override bool IsNonReturnableCheckpoint { get => false; }

        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// No data layer dictionary is produced here; the analytics for this screen are sent
        /// through TrackState in Initialize.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #endregion
    }
}
