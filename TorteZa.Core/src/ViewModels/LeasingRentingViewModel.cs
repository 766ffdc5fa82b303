/*
 * Shows a customer's leasing and renting contracts in one carousel, plus the details of the
 * contract that is selected. On start it fetches both product kinds, tags each item with its kind
 * and maps the items into carousel entries. If the navigation argument carries a contract number,
 * it then selects the matching entry, or the first entry if none matches. Selecting an entry asks
 * the leasing or the renting detail manager, chosen by the tag, and copies the response into
 * bindable text and amount properties. IsLoadingGeneral and NoData are shared by the initial load
 * and every later selection.
 */
using TorteZa.Core;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.LeasingRenting.Parcial;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Financiacion;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class LeasingRentingViewModel : BaseOperativesViewModel<LeasingRentingViewModelArgs>
    {
        public LeasingRentingViewModel()
        {

        }
        /// <summary>
        /// Loads the carousel and, if requested, the initial contract details. Any failure goes to
        /// HandleTalvotixError with true, while a failure when selecting later passes no flag. The
        /// loading flags are always cleared in finally.
        /// </summary>
        public override async Task Initialize()
        {
            // The base initialization runs outside the try block, so its exceptions are not routed
            // through HandleTalvotixError here.
            await base.Initialize();
            try
            {
                IsLoadingGeneral = true;
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // If LoadDatos selects an entry, that selection's own finally sets
                // IsLoadingGeneral to false before this method's finally runs, while IsBusy stays
                // true until then.
                await LoadDatos();

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsLoadingGeneral = false;
                IsBusy = false;
            }

        }

        /// <summary>
        /// The leasing and renting lists are fetched one after the other and joined, leasing first.
        /// For example, 2 leasing and 1 renting give a 3-entry carousel whose last entry is the
        /// renting one.
        /// </summary>
        private async Task LoadDatos()
        {
            var posicionGlobalManager = Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();
            ProductosPosicionGlobal leasingResponse = await posicionGlobalManager.ObtenerProductosPorTipo(new[] { "Financiacion_LEASING" });
            ProductosPosicionGlobal rentingResponse = await posicionGlobalManager.ObtenerProductosPorTipo(new[] { "Financiacion_RENTING" });
            var resultadoFinalLeasing = new List<PosicionGlobalCuentaPerfiladaDto>();
            if (leasingResponse?.Financiacion?.Leasing != null)
            {
                foreach (var item in leasingResponse?.Financiacion?.Leasing)
                {
                    // This writes the tag onto the response objects themselves. The lowercase
                    // value is what the selection method compares after ToLower; any other value
                    // would match neither of its branches.
                    item.ClaseCuenta = "leasing";
                }
            }
            // A missing response, Financiacion or list adds nothing, so one kind can be absent
            // without affecting the other.
            resultadoFinalLeasing.AddRange(leasingResponse?.Financiacion?.Leasing?.ToList() ?? new List<PosicionGlobalCuentaPerfiladaDto>());
            if (rentingResponse?.Financiacion?.Renting != null)
            {
                foreach (var item in rentingResponse?.Financiacion?.Renting)
                {
                    item.ClaseCuenta = "renting";
                }
            }
            resultadoFinalLeasing.AddRange(rentingResponse?.Financiacion?.Renting?.ToList() ?? new List<PosicionGlobalCuentaPerfiladaDto>());

            // With zero products, MappingLeasing leaves the carousel unchanged (null on first
            // load), so the selection below is skipped and no details load.
            MappingLeasing(resultadoFinalLeasing);

            // No contract number in the argument means no entry is selected and every detail
            // property stays unset.
            if (InputParameter?.Numero != null && LeasingRentingCarrusel != null && LeasingRentingCarrusel.Any())
            {
                // The match is by string equality on Numero. If several entries share a number,
                // the first one wins.
                var leasingSeleccionado = LeasingRentingCarrusel?.Where(p => p.Numero == InputParameter.Numero)?.FirstOrDefault();
                if (leasingSeleccionado != null)
                {
                    await ExecuteSeleccionarLeasingRentingCarruselCommand(leasingSeleccionado);
                }
                else
                {
                    // An unknown number falls back to the first carousel entry, which is a leasing
                    // entry whenever any leasing exists.
                    await ExecuteSeleccionarLeasingRentingCarruselCommand(LeasingRentingCarrusel?.FirstOrDefault());
                }
            }
        }

        /// <summary>
        /// Builds a fresh list and assigns it as a whole, so bindings get one change notification.
        /// Carousel balances carry the "€" symbol, while the detail amounts use "Eur".
        /// </summary>
        private void MappingLeasing(List<PosicionGlobalCuentaPerfiladaDto> responseLeasing)
        {
            List<LeasingRentingItemViewModel> LeasingCarrusel = new List<LeasingRentingItemViewModel>();
            if (responseLeasing != null && responseLeasing.Any())
            {
                foreach (var item in responseLeasing)
                {
                    LeasingRentingItemViewModel leasingItem = new LeasingRentingItemViewModel
                    {
                        Alias = item.Alias?.ToString(),
                        Numero = item.Numero?.ToString(),
                        ClaseCuenta = item.ClaseCuenta?.ToString(),
                        Saldo = new AmountViewModel(Convert.ToDouble(item.Saldo), "€")
                    };
                    LeasingCarrusel.Add(leasingItem);
                }
                LeasingRentingCarrusel = LeasingCarrusel;
            }
        }

        #region ObservableProperties
        /// <summary>
        /// Backing store for the carousel. It is replaced only by MappingLeasing and only with a
        /// non-empty list.
        /// </summary>
        private IList<LeasingRentingItemViewModel> _leasingRentingCarrusel;
        public IList<LeasingRentingItemViewModel> LeasingRentingCarrusel
        {
            get { return _leasingRentingCarrusel; }
            set { SetProperty(ref _leasingRentingCarrusel, value); }
        }

        /// <summary>
        /// The last entry whose details were requested. It also serves as the guard that stops
        /// re-selecting the same entry from fetching again.
        /// </summary>
        private LeasingRentingItemViewModel _leasingRentingCarruselSeleccionado;
        public LeasingRentingItemViewModel LeasingRentingCarruselSeleccionado
        {
            get { return _leasingRentingCarruselSeleccionado; }
            set { SetProperty(ref _leasingRentingCarruselSeleccionado, value); }
        }
        #endregion
        #region MvxAsyncCommand
        private IMvxAsyncCommand<LeasingRentingItemViewModel> _seleccionarLeasingRentingCarruselCommand;
        /// <summary>
        /// Created lazily on first access. Its can-execute check always returns true, so the view
        /// never disables it.
        /// </summary>
        public IMvxAsyncCommand<LeasingRentingItemViewModel> SeleccionarLeasingRentingCarruselCommand => _seleccionarLeasingRentingCarruselCommand ?? (_seleccionarLeasingRentingCarruselCommand = new MvxAsyncCommand<LeasingRentingItemViewModel>(async (leasing) =>
        {
            await ExecuteSeleccionarLeasingRentingCarruselCommand(leasing);
        }, (leasing) =>
        {
            return CanExecuteExecuteSeleccionarLeasingRentingCarruselCommand();
        }));

        private async Task ExecuteSeleccionarLeasingRentingCarruselCommand(LeasingRentingItemViewModel leasingRenting)
        {
            try
            {
                // This is a reference comparison. Because the return sits inside try, the finally
                // still runs and clears IsLoadingGeneral.
                if (LeasingRentingCarruselSeleccionado == leasingRenting)
                    return;

                IsLoadingGeneral = true;
                NoData = false;

                // Both managers are resolved on every call, whichever branch is taken.
                var _consultaLeasingManager = Mvx.IoCProvider.Resolve<IConsultaLeasingManager>();
                var _consultaRentingManager = Mvx.IoCProvider.Resolve<IConsultaRentingManager>();

                // A null entry or a null tag throws here and ends in the catch block, which sets
                // NoData.
                if (leasingRenting.ClaseCuenta.ToLower() == "leasing")
                {
                    var response = await _consultaLeasingManager.ObtenerDetalleProductoLeasing(leasingRenting.Numero);

                    if (response != null)
                    {
                        TipoOperacion = response.TipoProductoFinanciacion.ToString();
                        // The opening date uses a two-digit year, while FechaInformacion below
                        // uses four digits.
                        FechaApertura = response.Anexo?.FechaContratacion?.ToString("dd/MM/yy");
                        // A null duration still yields the text " meses", because string
                        // concatenation treats null as empty. A duration of 36 gives "36 meses".
                        DuracionOperacion = response.Anexo?.Duracion + " meses";
                        Amortizacion = response.Detalle?.PeriodicidadAmortizacion.ToString();
                        ComisionApertura = response.Anexo?.PorcentajeComisionApertura + " %";
                        CuotasDevueltas = response.Detalle?.CuotasDevueltas?.ToString();
                        ImporteInicial = new AmountViewModel(Convert.ToDouble(response.Encabezado?.LimiteInicial.ToString()), "Eur");
                        SaldoActual = new AmountViewModel(Convert.ToDouble(response.Encabezado?.SaldoActual.ToString()), "Eur");
                        ValorResidual = new AmountViewModel(Convert.ToDouble(response.Detalle?.ValorResidual?.ToString()), "Eur");
                        Cuota = new AmountViewModel(Convert.ToDouble(response.Detalle?.Cuota?.ToString()), "Eur");
                        // A null account code gives an empty string. Otherwise the code is passed
                        // through the masking converter, and a null result from it also becomes
                        // empty.
                        CuentaAsociada = response.Anexo?.CodigoCuenta == null ? string.Empty : StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.Anexo?.CodigoCuenta.ToString()) ?? "";
                        TipoInteres = response.Detalle?.PorcentajeInteres + " %";
                        ImporteDevoluciones = new AmountViewModel(Convert.ToDouble(response.Detalle?.ImporteCuotasDevueltas?.ToString()), "Eur");
                        Fianza = new AmountViewModel(Convert.ToDouble(response.Anexo?.Fianza?.ToString()), "Eur");
                        FechaInformacion = response.Detalle?.FechaActualizacionInfo?.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        // Only NoData changes. The previous contract's values stay in the
                        // properties, and the selection still moves to this entry below.
                        NoData = true;
                    }

                }
                // This is a separate if, not an else. An entry tagged with something other than
                // either kind fetches nothing, yet is still marked selected with NoData false.
                if (leasingRenting.ClaseCuenta.ToLower() == "renting")
                {

                    // The renting branch maps the same response members in the same way as the
                    // leasing branch, so a change to one branch usually needs the same change in
                    // the other.
                    var response = await _consultaRentingManager.GetDetalleRenting(leasingRenting.Numero);

                    if (response != null)
                    {
                        TipoOperacion = response.TipoProductoFinanciacion.ToString();
                        FechaApertura = response.Anexo?.FechaContratacion?.ToString("dd/MM/yy");
                        DuracionOperacion = response.Anexo?.Duracion + " meses";
                        Amortizacion = response.Detalle?.PeriodicidadAmortizacion.ToString();
                        ComisionApertura = response.Anexo?.PorcentajeComisionApertura + " %";
                        CuotasDevueltas = response.Detalle?.CuotasDevueltas?.ToString();
                        ImporteInicial = new AmountViewModel(Convert.ToDouble(response.Encabezado?.LimiteInicial.ToString()), "Eur");
                        SaldoActual = new AmountViewModel(Convert.ToDouble(response.Encabezado?.SaldoActual.ToString()), "Eur");
                        ValorResidual = new AmountViewModel(Convert.ToDouble(response.Detalle?.ValorResidual?.ToString()), "Eur");
                        Cuota = new AmountViewModel(Convert.ToDouble(response.Detalle?.Cuota?.ToString()), "Eur");
                        CuentaAsociada = response.Anexo?.CodigoCuenta == null ? string.Empty : StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.Anexo?.CodigoCuenta.ToString()) ?? "";
                        TipoInteres = response.Detalle?.PorcentajeInteres + " %";
                        ImporteDevoluciones = new AmountViewModel(Convert.ToDouble(response.Detalle?.ImporteCuotasDevueltas?.ToString()), "Eur");
                        Fianza = new AmountViewModel(Convert.ToDouble(response.Anexo?.Fianza?.ToString()), "Eur");
                        FechaInformacion = response.Detalle?.FechaActualizacionInfo?.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        NoData = true;
                    }
                }
                // Reached after a successful or null response. A null response therefore cannot be
                // retried by tapping the same entry again. After an exception this line is
                // skipped, so a retry is possible.
                LeasingRentingCarruselSeleccionado = leasingRenting;

            }
            catch (Exception ex)
            {
                // Errors here call HandleTalvotixError without the flag that Initialize passes.
                // The previously selected entry and its detail values stay in place.
                NoData = true;
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Only IsLoadingGeneral is cleared here. IsBusy belongs to Initialize alone.
                IsLoadingGeneral = false;
            }
        }

        private bool CanExecuteExecuteSeleccionarLeasingRentingCarruselCommand()
        {
            return true;
        }
        #endregion


        #region DetalleRenting
        private bool _isLoadingGeneral;
        /// <summary>
        /// Set by both the initial load and each selection, and cleared in each one's finally, so
        /// whichever finishes first turns it off.
        /// </summary>
        public bool IsLoadingGeneral
        {
            get { return _isLoadingGeneral; }
            set { SetProperty(ref _isLoadingGeneral, value); }
        }
        private bool _noData;
        /// <summary>
        /// Reset to false when each non-repeated selection starts. Set to true when the detail
        /// response is null or the selection throws.
        /// </summary>
        public bool NoData
        {
            get => _noData;
            set => SetProperty(ref _noData, value);
        }

        private string _tipoOperacion;
        public string TipoOperacion
        {
            get => _tipoOperacion;
            set => SetProperty(ref _tipoOperacion, value);
        }

        private string _fechaApertura;
        public string FechaApertura
        {
            get => _fechaApertura;
            set => SetProperty(ref _fechaApertura, value);
        }

        private string _duracionOperacion;
        public string DuracionOperacion
        {
            get => _duracionOperacion;
            set => SetProperty(ref _duracionOperacion, value);
        }
        private string _amortizacion;
        public string Amortizacion
        {
            get => _amortizacion;
            set => SetProperty(ref _amortizacion, value);
        }

        private string _comisionApertura;
        public string ComisionApertura
        {
            get => _comisionApertura;
            set => SetProperty(ref _comisionApertura, value);
        }

        private string _cuotasDevueltas;
        public string CuotasDevueltas
        {
            get => _cuotasDevueltas;
            set => SetProperty(ref _cuotasDevueltas, value);
        }

        /// <summary>
        /// Filled from the header's initial limit of the fetched contract.
        /// </summary>
        private AmountViewModel _importeInicial;
        public AmountViewModel ImporteInicial
        {
            get => _importeInicial;
            set => SetProperty(ref _importeInicial, value);
        }

        private AmountViewModel _saldoActual;
        public AmountViewModel SaldoActual
        {
            get => _saldoActual;
            set => SetProperty(ref _saldoActual, value);
        }

        private AmountViewModel _valorResidual;
        public AmountViewModel ValorResidual
        {
            get => _valorResidual;
            set => SetProperty(ref _valorResidual, value);
        }

        private AmountViewModel _cuota;
        public AmountViewModel Cuota
        {
            get => _cuota;
            set => SetProperty(ref _cuota, value);
        }

        /// <summary>
        /// Holds the masked form of the associated account code, or an empty string.
        /// </summary>
        private string _cuentaAsociada;
        public string CuentaAsociada
        {
            get => _cuentaAsociada;
            set => SetProperty(ref _cuentaAsociada, value);
        }

        private string _tipoInteres;
        public string TipoInteres
        {
            get => _tipoInteres;
            set => SetProperty(ref _tipoInteres, value);
        }

        /// <summary>
        /// Filled from the total of returned instalments in the detail section.
        /// </summary>
        private AmountViewModel _importeDevoluciones;
        public AmountViewModel ImporteDevoluciones
        {
            get => _importeDevoluciones;
            set => SetProperty(ref _importeDevoluciones, value);
        }

        private AmountViewModel _fianza;
        public AmountViewModel Fianza
        {
            get => _fianza;
            set => SetProperty(ref _fianza, value);
        }

        /// <summary>
        /// Holds the detail section's update date in day/month/four-digit-year form, or null when
        /// that date is missing.
        /// </summary>
        private string _fechaInformacion;
        public string FechaInformacion
        {
            get => _fechaInformacion;
            set => SetProperty(ref _fechaInformacion, value);
        }

        #endregion
    }
}
