/*
 * Shows the detail of one card movement taken from the navigation arguments, without requesting
 * the movement itself. Initialize stores the movement first, because InitMovimientoTarjeta reads
 * it to fill the display fields, fetch operations for financeable movements and choose a balance
 * or limit by card type. The share text is built only afterwards, since it embeds Importe and
 * Saldo, and analytics state is recorded last. The share command turns on once that text is
 * non-empty. Both the operations handler and a separate command navigate to the defer-purchase
 * screen with the same card and movement.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using TorteZa.Core.Services;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation input: the movement picked in the list and the card product it belongs to, which
    /// supplies the number, type, limit, balance, currency, alias and Bloqueable flag.
    /// </summary>
    public class TarjetasDetalleMovimientoViewModelArgs : BaseViewModelArgs
    {
        public MovimientoTarjetaItemViewModel Movimiento { get; set; }

        public Producto Tarjeta { get; set; }
    }

    public class TarjetasDetalleMovimientoViewModel : BaseOperativesViewModel<TarjetasDetalleMovimientoViewModelArgs>
    {
        private MovimientoTarjetaItemViewModel _Movimiento;
        private AmountViewModel _Importe;
        private string _NumOperacion;
        private string _Concepto;
        private AmountViewModel _Saldo;
        private string _Hora;
        private string _Estado;
        private string _CodigoEstablecimiento;
        private string _Dispositivo;
        private AmountViewModel _ImporteDivisaOriginal;
        private string _CambioDivisaAplicaco;
        private string _compartirStr;
        private IMvxAsyncCommand _compartirCommand;
        private string _DisplayNumeroCuenta;
        private bool _CambioDivisaVisible;
        private string _FechaOperacion;
        private string _FechaValor;
        private string _TextSaldo;
        private IMvxAsyncCommand _aplazarCompraTarjetaCommand;

        public TarjetasDetalleMovimientoViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                this.IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                await Task.Delay(100);

                Movimiento = this.InputParameter?.Movimiento;

                await InitMovimientoTarjeta();

                this.CompartirStr = formatearTextoCompartir();

                // Reached only when every step above succeeds; a failure skips the analytics call.
                RegistrarDetalleMovimientoFlat();
            }
            catch (Exception ex)
            {
                // Passes navigateBack: false, unlike the financing detail view model, which relies
                // on the default.
                await HandleTalvotixError(ex, navigateBack: false);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Copies fields from Movimiento, so it must be set first; a null Movimiento throws on the
        /// first line.
        /// </summary>
        private async Task InitMovimientoTarjeta()
        {
            this.NumOperacion = Movimiento.NumMovimiento;
            Concepto = Movimiento.Establecimiento;
            Importe = Movimiento.ImporteAmount;
            Hora = Movimiento.FechaOperacion.ToString("HH:mm");
            Estado = Movimiento.Estado;
            CodigoEstablecimiento = Movimiento.CodigoEstablecimiento;
            Dispositivo = Movimiento.DescripcionSoporte;
            // The original-currency amount uses the movement's MonedaOriginal as its currency, not
            // the card's.
            ImporteDivisaOriginal = new AmountViewModel(Convert.ToDouble(Movimiento.ImporteOpMonedaOrigen), Movimiento.MonedaOriginal);
            // Built only when a rate exists; for example, rate 1.08 with DescripcionMoneda "USD"
            // gives "1.0 EUR = 1.08 USD", and otherwise the text is empty. Whether it shows is
            // decided separately by CambioDivisaVisible.
            CambioDivisaAplicaco = Movimiento?.CambioAplicadoDivisa != null ? $"1.0 EUR = {Movimiento.CambioAplicadoDivisa} {Movimiento.DescripcionMoneda}" : "";
            DisplayNumeroCuenta = DisplayCardNumberConverter.OfuscarTarjeta(this.InputParameter?.Tarjeta?.Numero);
            CambioDivisaVisible = Movimiento.CambioDivisaVisible;
            // Same date style as the financing detail: abbreviated month, periods removed, upper
            // case.
            FechaOperacion = Movimiento.FechaOperacion.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
            FechaValor = Movimiento.FechaContable.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();

            // Operations are fetched only for financeable movements, passing the card's Bloqueable
            // flag; otherwise they are set to null.
            if (this.Movimiento.Financiable)
            {
                bool bloqueable = InputParameter.Tarjeta.Bloqueable;
                Operations = await Mvx.IoCProvider.Resolve<IProductsManager>().GetOperationsByContextoOperacion(ContextoOperacion.Movimientos, bloqueable, true);
            }
            else
                Operations = null;

            // Credit cards show the available limit, and prepaid, debit and virtual debit cards
            // show the remaining balance, each in the card's currency. Any other type, or a
            // missing card, matches no case and leaves TextSaldo and Saldo untouched.
            switch (InputParameter?.Tarjeta?.TipoTarjeta)
            {
                case TipoTarjeta.Credito:
                    TextSaldo = GetLocalizedText("Limitedisponible");
                    Saldo = new AmountViewModel()
                    {
                        Amount = InputParameter?.Tarjeta?.Limite,
                        Currency = InputParameter?.Tarjeta?.Moneda
                    };
                    break;
                case TipoTarjeta.Prepago:
                case TipoTarjeta.Debito:
                case TipoTarjeta.DebitoVirtual:
                    TextSaldo = GetLocalizedText("SaldoRestante");
                    Saldo = new AmountViewModel()
                    {
                        Amount = InputParameter?.Tarjeta?.Saldo,
                        Currency = InputParameter?.Tarjeta?.Moneda
                    };
                    break;
            }
        }

        /// <summary>
        /// AplazableStr is derived from the movement, so its change is raised whenever the movement
        /// is replaced.
        /// </summary>
        public MovimientoTarjetaItemViewModel Movimiento
        {
            get => this._Movimiento;
            set
            {
                SetProperty(ref this._Movimiento, value);
                this.RaisePropertyChanged(() => AplazableStr);
            }
        }

        public AmountViewModel Importe
        {
            get => _Importe;
            set => SetProperty(ref this._Importe, value);
        }

        public string NumOperacion
        {
            get => _NumOperacion;
            set => SetProperty(ref this._NumOperacion, value);
        }

        public string Concepto
        {
            get => _Concepto;
            set => SetProperty(ref this._Concepto, value);
        }

        public AmountViewModel Saldo
        {
            get => _Saldo;
            set => SetProperty(ref this._Saldo, value);
        }

        public string Hora
        {
            get => _Hora;
            set => SetProperty(ref this._Hora, value);
        }

        public string Estado
        {
            get => _Estado;
            set => SetProperty(ref this._Estado, value);
        }

        public string CodigoEstablecimiento
        {
            get => _CodigoEstablecimiento;
            set => SetProperty(ref this._CodigoEstablecimiento, value);
        }

        public string Dispositivo
        {
            get => _Dispositivo;
            set => SetProperty(ref this._Dispositivo, value);
        }

        public AmountViewModel ImporteDivisaOriginal
        {
            get => _ImporteDivisaOriginal;
            set => SetProperty(ref this._ImporteDivisaOriginal, value);
        }

        public string CambioDivisaAplicaco
        {
            get => _CambioDivisaAplicaco;
            set => SetProperty(ref this._CambioDivisaAplicaco, value);
        }

        /// <summary>
        /// Setting the text re-evaluates CompartirCommand's CanExecute, so the command becomes
        /// available once the text has been built.
        /// </summary>
        public string CompartirStr
        {
            get { return _compartirStr; }
            set
            {
                SetProperty(ref _compartirStr, value);
                CompartirCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Lines end in "\n". Importe and Saldo go in through their ToString, and the card
        /// number is included masked, not in full.
        /// </summary>
        private string formatearTextoCompartir()
        {
            // The merchant line at the top needs a non-empty Establecimiento, but the Concepto
            // line needs only a non-null one. An empty name therefore still yields "Concepto: "
            // with nothing after it.
            string result = "";
            result += string.IsNullOrEmpty(Movimiento.Establecimiento) ? "" : Movimiento.Establecimiento + "\n";
            result += $"Importe: {Importe}\n";
            result += $"Saldo restante: {Saldo}\n";
            result += $"Nº de documento: {Movimiento.NumMovimiento}\n";
            result += Movimiento.Establecimiento != null ? $"Concepto: {Movimiento.Establecimiento}\n" : "";
            result += Movimiento.FechaOperacion != null ? $"Fecha operación: {Movimiento.FechaOperacion.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper()}\n" : "";
            result += Movimiento.FechaContable != null ? $"Fecha valor: {Movimiento.FechaContable.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper()}\n" : "";
            // The card line is added only when the card number is present.
            result += this.InputParameter?.Tarjeta?.Numero != null ? $"Número tarjeta: {DisplayCardNumberConverter.OfuscarTarjeta(this.InputParameter?.Tarjeta?.Numero)}\n" : "";

            return result;
        }

        /// <summary>
        /// Created once on first access and reused afterwards; CanExecuteCompartirCommand gates it.
        /// </summary>
        public IMvxAsyncCommand CompartirCommand => _compartirCommand ??= new MvxAsyncCommand(ExecuteCompartirCommand, CanExecuteCompartirCommand);

        private async Task ExecuteCompartirCommand()
        {
            try
            {
                // Hands the prebuilt text to the platform share UI through MAUI's Share API; a
                // failure is reported without navigating back.
                var shareRequest = new ShareTextRequest
                {
                    Text = CompartirStr,
                    Title = "Compartir"
                };
                await Share.RequestAsync(shareRequest);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteCompartirCommand()
        {
            return !string.IsNullOrEmpty(CompartirStr);
        }

        public string DisplayNumeroCuenta
        {
            get => _DisplayNumeroCuenta;
            set => SetProperty(ref this._DisplayNumeroCuenta, value);
        }

        public bool CambioDivisaVisible
        {
            get => _CambioDivisaVisible;
            set => SetProperty(ref this._CambioDivisaVisible, value);
        }

        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref this._FechaOperacion, value);
        }

        public string FechaValor
        {
            get => _FechaValor;
            set => SetProperty(ref this._FechaValor, value);
        }


        public string TextSaldo
        {
            get => _TextSaldo;
            set => SetProperty(ref this._TextSaldo, value);
        }

        /// <summary>
        /// Same title-based handling as the financing detail: only "Aplazar compra" is handled, by
        /// exact match, and navigation is not awaited.
        /// </summary>
        public override bool HandleOperationItemClicked(Enlace item)
        {
            if (item.Titulo == "Aplazar compra")
            {
                var args = new AplazarCompraTarjetaViewModelArgs
                {
                    NumeroTarjeta = InputParameter?.Tarjeta.Numero,
                    IdMovimiento = InputParameter?.Movimiento?.NumMovimiento,
                    Flat = this.InputParameter?.Flat
                };

                _navigationService.Navigate<AplazarCompraTarjetaViewModel, AplazarCompraTarjetaViewModelArgs>(args);

                return true;
            }

            return false;
        }

        /// <summary>
        /// A second way into the defer-purchase screen. Unlike the operations handler, it awaits
        /// the navigation and runs only when CanExecuteAplazarCompraTarjetaCommand allows it.
        /// </summary>
        public IMvxAsyncCommand AplazarCompraTarjetaCommand => _aplazarCompraTarjetaCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteAplazarCompraTarjetaCommand();
        },
        () =>
        {
            return CanExecuteAplazarCompraTarjetaCommand();
        });

        private async Task ExecuteAplazarCompraTarjetaCommand()
        {
            var args = new AplazarCompraTarjetaViewModelArgs
            {
                NumeroTarjeta = InputParameter?.Tarjeta.Numero,
                IdMovimiento = InputParameter?.Movimiento?.NumMovimiento,
                Flat = this.InputParameter?.Flat
            };

            await _navigationService.Navigate<AplazarCompraTarjetaViewModel, AplazarCompraTarjetaViewModelArgs>(args);
        }

        private bool CanExecuteAplazarCompraTarjetaCommand()
        {
            // Enabled only when App.Usuario reports operating permissions for a personal user, and
            // the movement is financeable but not yet financed.
            return App.Usuario.EsUsuarioParticularConPermisosOperacion() && Movimiento.Financiable && !Movimiento.Financiado;
        }

        /// <summary>
        /// Null when there is no movement or it is not financeable. Otherwise it is the shared text
        /// for "Aplazado" when already financed, else for "Aplazable".
        /// </summary>
        public string AplazableStr => Movimiento is not null && Movimiento.Financiable ? (Movimiento.Financiado ? GetLocalizedSharedText("Aplazado") : GetLocalizedSharedText("Aplazable")) : null;

        /// <summary>
        /// Supplies no data layer; this view model sends its tracking through
        /// RegistrarDetalleMovimientoFlat instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarDetalleMovimientoFlat()
        {
            // Tracks the view state under the subsections "tarjetas" and "ver movimiento". The
            // product is named by the card alias, with an empty product code and product type
            // "tarjetas".
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("tarjetas", "ver movimiento").WithProductName(this.InputParameter?.Tarjeta?.Alias).WithProductCode("").WithProductType("tarjetas")
                .Build());
        }
    }
}
