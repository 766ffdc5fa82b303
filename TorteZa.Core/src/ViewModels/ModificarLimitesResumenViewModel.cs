/*
 * Shows a read-only summary of a card limit change. The args class brings in the operation number,
 * the date, the selected card and the three limits. Initialize copies these into bindable string
 * properties. A new limit is shown only where its amount differs from the current one, and the
 * monthly credit limit is shown only for credit cards. Both the go-home command and cancel return
 * to the root screen, and any error is passed to HandleTalvotixError with false.
 */
using MvvmCross.Commands;
using TorteZa.Core.Converters;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Data for the summary screen. Each limit carries both its current value and its new value.
    /// </summary>
    public class ModificarLimitesResumenViewModelArgs
    {
        /// <summary>
        /// NumOperacion and FechaOperacion are shown exactly as given, with no formatting applied
        /// in Initialize.
        /// </summary>
        public string NumOperacion { get; set; }
        public string FechaOperacion { get; set; }
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
        /// <summary>
        /// Read only when the selected card's Tipo is Credito; for other card types it is ignored
        /// even when present.
        /// </summary>
        public LimiteTarjetaCredito LimiteMensualCredito { get; set; }
        public LimiteTarjetaCompras LimiteComprasDiarias { get; set; }
        public LimiteTarjetaCajeros LimiteDisposicionEnCajeros { get; set; }
    }

    /// <summary>
    /// Read-only summary of the operation, showing old limits and, only where they changed, the new
    /// ones.
    /// </summary>
    public class ModificarLimitesResumenViewModel : BaseWizardViewModel<ModificarLimitesResumenViewModelArgs>
    {
        public ModificarLimitesResumenViewModel()
        {
        }

        /// <summary>
        /// Only forwards to the base; Initialize reads the arguments later through InputParameter.
        /// </summary>
        public override void Prepare(ModificarLimitesResumenViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        public async override System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();
            try
            {
                // Set first, so the title appears even if a later step throws.
                Title = GetLocalizedText("Title");
                NumOperacion = InputParameter?.NumOperacion;
                FechaOperacion = InputParameter?.FechaOperacion;
                // Shows the card name and the masked number on two lines.
                Tarjeta = InputParameter?.TarjetaSeleccionada?.Nombre  + "\n" + StringToShortOfuscadoTarjetaConverter.OfuscarNumero(InputParameter?.TarjetaSeleccionada?.Numero);
                // The monthly credit limit is shown only for credit cards, even if the data is
                // present.
                MostrarLimiteCredito = InputParameter?.TarjetaSeleccionada?.Tipo == TipoTarjeta.Credito;

                // For non-credit cards both credit properties are left untouched, so they keep
                // their default null and the view gets no text for them.
                if (InputParameter?.LimiteMensualCredito != null && MostrarLimiteCredito)
                {
                    var limiteCredito = InputParameter?.LimiteMensualCredito;
                    LimiteMensualCredito = $"{limiteCredito.Limite}";
                    // A null new value means unchanged, so the view shows only the old limit.
                    // Equal amounts, for example 1000 and 1000, give null. Limite and NuevoLimite
                    // must both be non-null, or this throws and lands in the catch.
                    NuevoLimiteMensualCredito = limiteCredito.NuevoLimite.AmountValue != limiteCredito.Limite.AmountValue ? $"{limiteCredito.NuevoLimite}" : null;
                }

                // Unlike the credit limit, the purchase limit is shown for any card type whenever
                // it is present.
                if (InputParameter?.LimiteComprasDiarias != null)
                {
                    var limiteCompra = InputParameter?.LimiteComprasDiarias;
                    // String interpolation uses the limit object's own ToString; a null object
                    // becomes an empty string, but the comparison on the next line would still
                    // throw.
                    LimiteComprasDiarias = $"{limiteCompra.Limite}";
                    NuevoLimiteComprasDiarias = limiteCompra.NuevoLimite.AmountValue != limiteCompra.Limite.AmountValue ? $"{limiteCompra.NuevoLimite}" : null;
                }

                if (InputParameter?.LimiteDisposicionEnCajeros != null)
                {
                    var limiteCajero = InputParameter?.LimiteDisposicionEnCajeros;
                    LimiteDisposicionEnCajeros = $"{limiteCajero.Limite}";
                    // Example: current 500 and new 300 differ, so the new-value text is set; with
                    // current 500 and new 500 it is set to null.
                    NuevoLimiteDisposicionEnCajeros = limiteCajero.NuevoLimite.AmountValue != limiteCajero.Limite.AmountValue ? $"{limiteCajero.NuevoLimite}" : null;
                }

            }
            catch (Exception ex)
            {
                // Catches every failure here, including a missing Limite or NuevoLimite.
                // Properties assigned before the throw keep their values, so the screen can show
                // partial data.
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Each backing field below pairs with a property that raises change notification through
        /// SetProperty.
        /// </summary>
        private string _numOperacion;

        public string NumOperacion
        {
            get { return _numOperacion; }
            set { SetProperty(ref _numOperacion, value, nameof(NumOperacion)); }
        }

        private string _fechaOperacion;

        public string FechaOperacion
        {
            get { return _fechaOperacion; }
            set { SetProperty(ref _fechaOperacion, value, nameof(FechaOperacion)); }
        }

        private string _tarjeta;
        public string Tarjeta
        {
            get { return _tarjeta; }
            set { SetProperty(ref _tarjeta, value, nameof(Tarjeta)); }
        }


        private string _limiteMensualCredito;

        public string LimiteMensualCredito
        {
            get { return _limiteMensualCredito; }
            set { SetProperty(ref _limiteMensualCredito, value, nameof(LimiteMensualCredito)); }
        }

        private string _nuevoLimiteMensualCredito;
        public string NuevoLimiteMensualCredito
        {
            get { return _nuevoLimiteMensualCredito; }
            set { SetProperty(ref _nuevoLimiteMensualCredito, value, nameof(NuevoLimiteMensualCredito)); }
        }
        private string _limiteComprasDiarias;

        public string LimiteComprasDiarias
        {
            get { return _limiteComprasDiarias; }
            set { SetProperty(ref _limiteComprasDiarias, value, nameof(LimiteComprasDiarias)); }
        }

        private string _nuevoLimiteComprasDiarias;
        public string NuevoLimiteComprasDiarias
        {
            get { return _nuevoLimiteComprasDiarias; }
            set { SetProperty(ref _nuevoLimiteComprasDiarias, value, nameof(NuevoLimiteComprasDiarias)); }
        }
        private string _limiteDisposicionEnCajeros;

        public string LimiteDisposicionEnCajeros
        {
            get { return _limiteDisposicionEnCajeros; }
            set { SetProperty(ref _limiteDisposicionEnCajeros, value, nameof(LimiteDisposicionEnCajeros)); }
        }

        private string _nuevoLimiteDisposicionEnCajeros;
        public string NuevoLimiteDisposicionEnCajeros
        {
            get { return _nuevoLimiteDisposicionEnCajeros; }
            set { SetProperty(ref _nuevoLimiteDisposicionEnCajeros, value, nameof(NuevoLimiteDisposicionEnCajeros)); }
        }

        #region Command
        private IMvxCommand _irInicioCommand;

        /// <summary>
        /// The async lambda is wrapped in a plain MvxCommand, so the caller does not wait for
        /// navigation to finish. Errors are handled inside IrInicioCommandExecute.
        /// </summary>
        public IMvxCommand IrInicioCommand => _irInicioCommand ?? (_irInicioCommand = new MvxCommand(async () => { await IrInicioCommandExecute(); }));

        private async System.Threading.Tasks.Task IrInicioCommandExecute() 
        {
            try
            {
                // Returns to the root screen and closes the whole wizard.
                await this._navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        #endregion

        /// <summary>
        /// Cancelling here also goes to the root screen, not back to the previous step; true
        /// reports that the cancel was handled.
        /// </summary>
        public override async System.Threading.Tasks.Task<bool> OnCancelRequested()
        {
            // Awaits the navigation to the root screen. Any navigation error has already been
            // handled inside the method, so this still returns true.
            await IrInicioCommandExecute();
            return true;
        }


        /// <summary>
        /// Bound to the visibility of the credit limit rows; it is set once in Initialize from the
        /// card type.
        /// </summary>
        private bool _MostrarLimiteCredito;
        public bool MostrarLimiteCredito
        {
            get { return _MostrarLimiteCredito; }
            set { SetProperty(ref _MostrarLimiteCredito, value, nameof(MostrarLimiteCredito)); }
        }
    }
}
