/*
 * Drives the screen that splits one account movement into two parts: the amount kept on the main
 * transaction and a new division. Initialize reads the movement from the input arguments, works on
 * the main transaction's absolute amount and records whether the movement was negative. The
 * plus/minus command, the editable text and the toggle all change _cantidadNuevaDivision and
 * recompute the main part as the original minus it, refreshing the comma-decimal display strings.
 * Continuar writes both parts back onto the movement as its transaction list, restores the
 * negative sign if needed and navigates to the categorization screen for the new part.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.PFM;
using MvvmCross.Commands;
using MvvmCross.Presenters.Hints;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class PfmDividirMovimientoViewModel : BaseViewModel<PfmDividirMovimientoViewModelArgs>
    {
        private string _numeroCuenta;
        private string _producto;
        /// <summary>
        /// Set once from the sign of the movement's amount; the split is calculated on absolute
        /// amounts and the sign is reapplied only when the transactions are written back.
        /// </summary>
        private bool _esNegativo;
        /// <summary>
        /// Absolute amount of the main transaction at load time; every recalculation subtracts the
        /// new division from this value, not from the currently shown main amount.
        /// </summary>
        private double _cantidadOriginalTransaccionPrincipal;
        private double _cantidadNuevaDivision;
        /// <summary>
        /// Step for the plus and minus buttons and the smallest amount a division may have; with an
        /// original of 10.00 the buttons keep the new division between 0.01 and 9.99.
        /// </summary>
        private const double INCREMENTO = 0.01;
        private readonly IPFMManager _pfmManager;
        private readonly ILocalizationService _localizationService;

        private PfmDividirMovimientoViewModelArgs _inputArgs;
        private PfmParcialDetalleInfoTransaccionViewModel _detalleInfoTransaccion;
        private Movimiento _movimiento;
        private AmountViewModel _cantidad;
        private List<PFMTransaccion> _divisionesParaEliminar = new();
        private ObservableCollection<PfmTransaccionViewModel> _divisiones;
        private ObservableCollection<PfmTransaccionViewModel> _restoDivisiones;
        private PfmTransaccionViewModel _divisionPrincipal;
        private string _divisionPrincipalAmount;
        private PfmTransaccionViewModel _nuevaDivision;
        private string _nuevaDivisionAmount;
        private string _nuevaDivisionText;
        private bool _errorEnCantidadVisibility;
        private bool _cantidadDividirVisible;

        private IMvxCommand _modificarCommand;
        private IMvxAsyncCommand _seleccionarNuevaDivisionCommand;
        private IMvxCommand _continuarCommand;

        public PfmDividirMovimientoViewModel(IPFMManager pfmManager, ILocalizationService localizationService)
        {
            _pfmManager = pfmManager;
            _localizationService = localizationService;
        }

        public override void Prepare(PfmDividirMovimientoViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                Title = GetLocalizedText("Title");
                IsBusy = true;

                _inputArgs = InputParameter;
                _numeroCuenta = _inputArgs.NumeroCuenta;
                // Input arguments are read here rather than in Prepare, so Movimiento and its
                // PFMTransaccionPrincipal must be present; a null raises an exception that the
                // catch below passes to the error handler.
                Movimiento = _inputArgs.Movimiento;
                MovimientoViewModel = new PfmMovimientoViewModel(Movimiento);
                Cantidad = new AmountViewModel(Movimiento.Importe, Movimiento.Moneda);
                DetalleInfoTransaccion = PfmParcialDetalleInfoTransaccionViewModel.Create(_inputArgs.Movimiento, _inputArgs.Movimiento.PFMTransaccionPrincipal, null, null);
                _esNegativo = Movimiento.Importe < 0;
                // InitDivisiones has to run first because InitCalculoDeCantidades reads
                // DivisionPrincipal's amount.
                InitDivisiones();
                InitCalculoDeCantidades();
                TrackState(new TorteZa.Core.Services.AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("cuentas", "dividir movimiento")
                    .WithProductName(Movimiento?.AliasProducto)
                    .WithProductType("cuentas")
                    .WithProductCode("")
                    .WithProcessOrigin("")
                    .Build());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                // IsBusy is cleared even when initialization fails.
                IsBusy = false;
            }
        }

        /// <summary>
        /// The main division wraps the movement's existing main transaction; the new division wraps
        /// a blank transaction whose category only carries the localized label.
        /// </summary>
        private void InitDivisiones()
        {
            DivisionPrincipal = new PfmTransaccionViewModel(Movimiento.PFMTransaccionPrincipal, Movimiento.Moneda);
            NuevaDivision = new PfmTransaccionViewModel(new PFMTransaccion { Categoria = new PFMCategoria() { Nombre = GetLocalizedText("NuevaDivision") } }, Movimiento.Moneda);
        }
        
        /// <summary>
        /// Resets both parts, the main one to the full absolute amount and the new one to zero. The
        /// text goes through ModificarNuevaDivisionText(0), and the display strings are then
        /// written directly: with a period as decimal separator, 12.5 becomes "12,50" followed by
        /// the currency.
        /// </summary>
        private void InitCalculoDeCantidades()
        {
            // Guarda la cantidad original en valor absoluto
            _cantidadOriginalTransaccionPrincipal = Math.Abs(DivisionPrincipal.Cantidad.Amount.Value);
            _cantidadNuevaDivision = 0.00;

            //Establece la division principal con la cantidad original
            DivisionPrincipal.Cantidad.Amount = _cantidadOriginalTransaccionPrincipal;

            //Establece la nueva division con el inicio 0
            ModificarNuevaDivisionText(0);

            //Establece las cantidades visuales de cada una de las divisiones
            DivisionPrincipalAmount = $"{DivisionPrincipal.Cantidad.Amount:N2} {DivisionPrincipal.Cantidad.Currency}".Replace('.', ',');
            NuevaDivisionAmount = $"{_cantidadNuevaDivision:N2} {DivisionPrincipal.Cantidad.Currency}".Replace('.', ',');
        }

        public PfmParcialDetalleInfoTransaccionViewModel DetalleInfoTransaccion { get => _detalleInfoTransaccion; set => SetProperty(ref _detalleInfoTransaccion, value, nameof(DetalleInfoTransaccion)); }
        public PfmMovimientoViewModel MovimientoViewModel { get; set; }
        public Movimiento Movimiento { get => _movimiento; set => SetProperty(ref _movimiento, value); }
        public AmountViewModel Cantidad { get => _cantidad; set => SetProperty(ref _cantidad, value); }
        private ObservableCollection<PfmTransaccionViewModel> Divisiones { get => _divisiones; set => SetProperty(ref _divisiones, value); }
        public ObservableCollection<PfmTransaccionViewModel> RestoDivisiones { get => _restoDivisiones; set => SetProperty(ref _restoDivisiones, value); }
        public PfmTransaccionViewModel DivisionPrincipal { get => _divisionPrincipal; set => SetProperty(ref _divisionPrincipal, value); }
        public string DivisionPrincipalAmount { get => _divisionPrincipalAmount; set => SetProperty(ref _divisionPrincipalAmount, value); }
        public PfmTransaccionViewModel NuevaDivision { get => _nuevaDivision; set => SetProperty(ref _nuevaDivision, value); }
        public string NuevaDivisionAmount { get => _nuevaDivisionAmount; set => SetProperty(ref _nuevaDivisionAmount, value); }
        public string NuevaDivisionText { get => _nuevaDivisionText; 
            set 
            { 
                // Setting the text drives recalculation: an unchanged value returns early without
                // reparsing, otherwise ConvertNuevaDivision updates both amounts or flags an
                // error, and Continuar's enabled state is reevaluated.
                if (_nuevaDivisionText == value) 
                    return;
                SetProperty(ref _nuevaDivisionText, value);
                ConvertNuevaDivision();

                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public bool ErrorEnCantidadVisibility { get => _errorEnCantidadVisibility; set => SetProperty(ref _errorEnCantidadVisibility, value); }
        public bool CantidadDividirVisible { get => _cantidadDividirVisible;
            set
            {
                SetProperty(ref _cantidadDividirVisible, value);
                // Continuar depends on the panel being open, so its enabled state is refreshed on
                // every change.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand ModificarCommand => _modificarCommand ??= new MvxCommand<string>(ModificarExecute);

        /// <summary>
        /// The argument "sumar" adds one cent only if the result stays below the original (with
        /// 10.00, 9.99 cannot grow to 10.00); any other argument subtracts one cent only if at
        /// least 0.01 would remain, so the buttons never leave the split empty or equal to the
        /// whole.
        /// </summary>
        private async void ModificarExecute(string arg)
        {
            try
            {
                if (arg == "sumar")
                {
                        if (_cantidadNuevaDivision + INCREMENTO < _cantidadOriginalTransaccionPrincipal)
                        {
                            ModificarNuevaDivisionText(INCREMENTO);
                    }
                    return;
                }
                else if (_cantidadNuevaDivision - INCREMENTO >= INCREMENTO)
                {
                    ModificarNuevaDivisionText(-INCREMENTO);
                }
                    
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
            }
        }

        public IMvxAsyncCommand SeleccionarNuevaDivisionCommand => _seleccionarNuevaDivisionCommand ??= new MvxAsyncCommand(async () => 
            {
                await ExecuteSeleccionarNuevaDivisionCommand();
            }, () => CanExecuteSeleccionarNuevaDivisionCommand());

        /// <summary>
        /// Toggles the split panel. Opening starts the new division at the minimum 0.01 and the
        /// main part at the rest (25.00 becomes 24.99 plus 0.01); closing returns the main part to
        /// the original amount. Amounts and display strings are set here directly because
        /// ModificarNuevaDivisionText(0) only triggers a recalculation when the formatted text
        /// actually changes.
        /// </summary>
        private async Task ExecuteSeleccionarNuevaDivisionCommand()
        {
            try
            {
                CantidadDividirVisible = !CantidadDividirVisible;
                if (CantidadDividirVisible)
                {
                    _cantidadNuevaDivision = INCREMENTO;
                    DivisionPrincipal.Cantidad.Amount = _cantidadOriginalTransaccionPrincipal - INCREMENTO;
                }
                else
                {
                    _cantidadNuevaDivision = 0;
                    DivisionPrincipal.Cantidad.Amount = _cantidadOriginalTransaccionPrincipal;
                }

                ModificarNuevaDivisionText(0);

                DivisionPrincipalAmount = $"{DivisionPrincipal.Cantidad.Amount.Value:N2} {DivisionPrincipal.Cantidad.Currency}".Replace('.', ',');
                NuevaDivisionAmount = $"{_cantidadNuevaDivision:N2} {DivisionPrincipal.Cantidad.Currency}".Replace('.', ',');
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteSeleccionarNuevaDivisionCommand()
        {
            //Siempre habilitado
            return true;
        }

        public IMvxCommand ContinuarCommand => _continuarCommand ??= new MvxCommand(ContinuarExecute, ContinuarCanExecute);

        /// <summary>
        /// Writes the split onto the movement before navigating, so the categorization screen
        /// receives PFMTransacciones already holding both parts; CategorizarNuevaTransaccion and
        /// the new division's transaction id point it at the new part.
        /// </summary>
        private async void ContinuarExecute()
        {
            try
            {
                ConfigurarMovimientoCategorizarDivisiones();
                PfmCategorizarMovimientoViewModelArgs pfmCategorizarMovimientoViewModelArgs = new PfmCategorizarMovimientoViewModelArgs()
                {
                    CategorizarNuevaTransaccion = true,
                    Movimiento = Movimiento,
                    TransaccionId = NuevaDivision.Transaccion.Id,
                    NumeroCuenta = _inputArgs.NumeroCuenta,
                    NumeroOperacion = _inputArgs.NumeroOperacion,
                    MovimientoPfmId = _inputArgs.MovimientoPfmId,
                    ProductoJson = _inputArgs.ProductoJson
                };

                await _navigationService.Navigate<PfmCategorizarMovimientoViewModel, PfmCategorizarMovimientoViewModelArgs>(pfmCategorizarMovimientoViewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.banco.example/forms/informacion");
            }
        }

        /// <summary>
        /// Enabled only while the panel is open, the typed text parsed without error, and the new
        /// division is above zero and no more than the original minus one cent; with an original of
        /// 10.00, a split of 10.00 is rejected.
        /// </summary>
        private bool ContinuarCanExecute() => _cantidadNuevaDivision <= _cantidadOriginalTransaccionPrincipal - INCREMENTO && _cantidadNuevaDivision > 0 && CantidadDividirVisible && !ErrorEnCantidadVisibility
            ;

        #region Private Methods

        private void NavigateToDetalleTransaccion()
        {
            if (App.IsiOS())
            {
                Title = string.Empty;
                _navigationService.ChangePresentation(new MvxPopPresentationHint(typeof(PfmDetalleMovimientoViewModel)));
            }

            var pfmDetalleTransaccionViewModelArgs = new PfmDetalleTransaccionViewModelArgs()
            {
                Movimiento = _inputArgs.Movimiento,
                NumeroOperacion = _inputArgs.NumeroOperacion,
                NumeroCuenta = _inputArgs.NumeroCuenta,
                MovimientoPfmId = _inputArgs.MovimientoPfmId,
                TransaccionId = _inputArgs.TransaccionId,
                ProductoJson = _inputArgs.ProductoJson
            };
            _navigationService.Navigate<PfmDetalleTransaccionViewModel, PfmDetalleTransaccionViewModelArgs>(pfmDetalleTransaccionViewModelArgs);
        }

        /// <summary>
        /// Builds the transaction for the new part by copying category, subcategory, category
        /// object and original amount from the main transaction, with the split amount as Cantidad
        /// and the category marked unconfirmed. The amount is still positive here; the sign is
        /// applied later to the whole list.
        /// </summary>
        private PFMTransaccion SetNuevaTransaccion()
        {
            return 
                new PFMTransaccion
                {
                    IdCategoria = Movimiento.PFMTransaccionPrincipal.IdCategoria,
                    SubCategoria = Movimiento.PFMTransaccionPrincipal.SubCategoria,
                    CantidadOriginal = Movimiento.PFMTransaccionPrincipal.CantidadOriginal,
                    Cantidad = _cantidadNuevaDivision,
                    CategoriaNoConfirmada = true,
                    Categoria = Movimiento.PFMTransaccionPrincipal.Categoria,
                };
        }

        /// <summary>
        /// Validates the text with the localized validator; on success the parsed value replaces
        /// _cantidadNuevaDivision, the main part becomes original minus it (an original of 10.00
        /// and a text worth 3.50 leave 6.50) and both display strings are rebuilt. On failure only
        /// the error flag is raised and the previous amounts stay.
        /// </summary>
        private void ConvertNuevaDivision()
        {
            if (Helpers.Extensions.ValidarImporte(_localizationService, NuevaDivisionText))
            {
                _cantidadNuevaDivision = Helpers.Extensions.ToDouble(NuevaDivisionText);
                DivisionPrincipal.Cantidad.Amount = _cantidadOriginalTransaccionPrincipal - _cantidadNuevaDivision;

                DivisionPrincipalAmount = $"{DivisionPrincipal.Cantidad.Amount:N2} {Movimiento.Moneda}".Replace('.', ',');
                NuevaDivisionAmount = $"{_cantidadNuevaDivision:N2} {DivisionPrincipal.Cantidad.Currency}".Replace('.', ',');
                ErrorEnCantidadVisibility = false;
            }
            else
            {
                ErrorEnCantidadVisibility = true;
            }
        }

        /// <summary>
        /// Shifts the stored amount by the delta and writes it back as two-decimal text with a
        /// comma through the NuevaDivisionText setter, for example 1.25 plus 0.01 gives "1,26"; a
        /// delta of 0 just resynchronizes the text with the current amount.
        /// </summary>
        private void ModificarNuevaDivisionText(double arg)
        {
            _cantidadNuevaDivision += arg;
            NuevaDivisionText = $"{_cantidadNuevaDivision:F2}".Replace('.',',');
        }

        private void ConfigurarMovimientoConfirmarDivisiones()
        {
            //Buscamos la transaccion principal y actualizamos
            var transaccion = Movimiento.PFMTransacciones.FirstOrDefault();
            transaccion.Cantidad = DivisionPrincipal.Cantidad.Amount.Value;
            List<PFMTransaccion> transaccionesAEnviar = new List<PFMTransaccion>();
            transaccionesAEnviar.Add(transaccion);

            //Añadimos al movimiento el resto de transacciones consideradas divisiones a enviar
            if (RestoDivisiones.Any())
            {
                foreach (var divisionSeleccionada in RestoDivisiones)
                {
                    transaccionesAEnviar.Add(divisionSeleccionada.Transaccion);
                }
            }

            Movimiento.PFMTransacciones = transaccionesAEnviar;

            //Cambiamos el signo de los movimientos
            if (_esNegativo)
            {
                CambiarSignoDeOperaciones();
            }
        }   
        /// <summary>
        /// Keeps the main transaction object, sets it to the remaining amount and replaces the
        /// movement's list with exactly two transactions, main first and new second.
        /// </summary>
        private void ConfigurarMovimientoCategorizarDivisiones()
        {
            //Actualiza la cantidad de la transaccion principal a la division dejada
            Movimiento.PFMTransaccionPrincipal.Cantidad = DivisionPrincipal.Cantidad.Amount.Value;

            List<PFMTransaccion> transaccionesAEnviar = new List<PFMTransaccion>();
            transaccionesAEnviar.Add(Movimiento.PFMTransaccionPrincipal);
            transaccionesAEnviar.Add(SetNuevaTransaccion());
            Movimiento.PFMTransacciones = new List<PFMTransaccion>(transaccionesAEnviar);

            // The sign flip comes after the list is replaced so it acts on the two new entries; a
            // movement of -30.00 split as 10.00 ends as -20.00 and -10.00.
            if (_esNegativo)
            {
                CambiarSignoDeOperaciones();
            }

        }

        /// <summary>
        /// Negates each Cantidad in the movement's current list in place.
        /// </summary>
        private void CambiarSignoDeOperaciones()
        {
            Movimiento.PFMTransacciones.ForEach(x =>
            {
                x.Cantidad = x.Cantidad * (-1);
            });
        }

        #endregion

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
    }
}
