/*
 * Lists the customer's Correos Cash operations, either deposits or withdrawals. Each kind keeps
 * its own filter in a separate field, so switching between them keeps both filters. Every load
 * builds a request from the filter of the selected kind, calls the manager, and groups the results
 * by a formatted day label. A load happens on Initialize, after switching kind and after returning
 * from the filter screen. Picking an operation opens the detail screen matching its order type and
 * forwards this screen's Flat argument. Errors go to HandleTalvotixError with false.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The customer's Correos Cash operations, deposits or withdrawals, grouped by the day they
    /// were made (newest first). Each list has its filter screen, and an operation opens the
    /// detail screen of its kind.
    /// </summary>
    public class CorreosCashMisOperacionesViewModel : BaseWizardViewModel<CorreosCashMisOperacionesViewModelArgs>
    {
        /// <summary>
        /// Bound by the view, and replaced as a whole list on every load.
        /// </summary>
        private IList<ItemGroup<CorreosCashOperacionListItemViewModel>> _operaciones;
        /// <summary>
        /// Nothing in this class sets it before Initialize, so it starts false and the first load
        /// lists withdrawals.
        /// </summary>
        private bool _ingresosSeleccionado;
        /// <summary>
        /// Stays null until the deposit filter screen returns a value. While it is null, the
        /// request carries null fields and the default state.
        /// </summary>
        private CorreosCashMisOperacionesFiltro _filtroIngreso;
        /// <summary>
        /// The withdrawal filter, kept apart from the deposit one so each list remembers its own
        /// criteria.
        /// </summary>
        private CorreosCashMisOperacionesFiltro _filtroRetirada;
        private IMvxAsyncCommand<bool> _seleccionarIngresosCommand;
        private IMvxAsyncCommand<CorreosCashOperacionListItemViewModel> _seleccionarOperacionCommand;
        private IMvxAsyncCommand _filtrarCommand;

        public override async Task Initialize()
        {
            await base.Initialize();
            Title = GetLocalizedText("Title");
            await CargarOperaciones();
        }

        public IList<ItemGroup<CorreosCashOperacionListItemViewModel>> Operaciones
        {
            get => _operaciones;
            set => SetProperty(ref _operaciones, value);
        }

        /// <summary>True while the deposits are listed, false while the withdrawals are.</summary>
        public bool IngresosSeleccionado
        {
            get => _ingresosSeleccionado;
            set => SetProperty(ref _ingresosSeleccionado, value);
        }

        /// <summary>
        /// Chooses the stored filter that matches the kind currently listed.
        /// </summary>
        private CorreosCashMisOperacionesFiltro FiltroActual => IngresosSeleccionado ? _filtroIngreso : _filtroRetirada;

        /// <summary>
        /// False when there is no filter. It has no setter, so its change is announced by hand
        /// after every load.
        /// </summary>
        public bool FiltroActivo => FiltroActual?.Activo ?? false;

        public IMvxAsyncCommand<bool> SeleccionarIngresosCommand => _seleccionarIngresosCommand ??= new MvxAsyncCommand<bool>(async ingresos =>
        {
            // The kind is set before loading, because CargarOperaciones reads it to pick the
            // filter and the order type.
            IngresosSeleccionado = ingresos;
            await CargarOperaciones();
        });

        /// <summary>
        /// Loads the list of the selected kind with its filter. With no withdrawal type chosen the
        /// withdrawals of both kinds are asked for.
        /// </summary>
        private async Task CargarOperaciones()
        {
            try
            {
                IsBusy = true;
                CorreosCashMisOperacionesFiltro filtro = FiltroActual;
                // Deposits always request DepositarSucursal and ignore any type in the filter.
                // Withdrawals use the filter's type, or NoDefinido when there is no filter or no
                // type. A missing state becomes NO_INFORMADO.
                GetOperacionesCorreosCashRequest request = new GetOperacionesCorreosCashRequest
                {
                    TipoOrden = IngresosSeleccionado ? TipoOrden.DepositarSucursal : filtro?.TipoOperacion ?? TipoOrden.NoDefinido,
                    NombreDestinatario = filtro?.Nombre,
                    Apellido1Destinatario = filtro?.PrimerApellido,
                    Apellido2Destinatario = filtro?.SegundoApellido,
                    Cuenta = filtro?.Cuenta,
                    FechaDesde = filtro?.FechaDesde,
                    FechaHasta = filtro?.FechaHasta,
                    Estado = filtro?.Estado ?? EstadoOrden.NO_INFORMADO
                };
                GetOperacionesCorreosCashResponse response = await Mvx.IoCProvider.Resolve<ICorreosCashManager>().GetOperaciones(request);

                // A null response gives an empty list. Sorting comes before grouping, and GroupBy
                // keeps first-appearance order, so days appear newest first and operations run
                // newest first inside each day. Operations without a creation date sort last and
                // share one group with an empty label. The label is uppercased and any dots are
                // removed, so an abbreviated month such as "mar." shows as "MAR".
                Operaciones = (response?.Operaciones ?? Enumerable.Empty<Orden>())
                    .OrderByDescending(o => o.FechaCreacion)
                    .GroupBy(o => o.FechaCreacion?.ToString("dd MMM yyyy", CultureConfiguration.EsES).ToUpper().Replace(".", "") ?? string.Empty)
                    .Select(g => new ItemGroup<CorreosCashOperacionListItemViewModel>(0, g.Key, g.Select(o => new CorreosCashOperacionListItemViewModel(o))))
                    .ToList();
                // FiltroActivo depends on fields rather than on a notifying property, so the view
                // is told here after each load.
                RaisePropertyChanged(nameof(FiltroActivo));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand<CorreosCashOperacionListItemViewModel> SeleccionarOperacionCommand => _seleccionarOperacionCommand ??= new MvxAsyncCommand<CorreosCashOperacionListItemViewModel>(ExecuteSeleccionarOperacionCommand);

        private async Task ExecuteSeleccionarOperacionCommand(CorreosCashOperacionListItemViewModel item)
        {
            try
            {
                // A null item, a null operation or any other order type matches no case, and
                // nothing happens.
                Orden operacion = item?.Operacion;
                switch (operacion?.TipoOrden)
                {
                    case TipoOrden.DepositarSucursal:
                        await _navigationService.Navigate<CorreosCashDetalleIngresarEfectivoViewModel, CorreosCashDetalleIngresarEfectivoViewModelArgs>(
                            new CorreosCashDetalleIngresarEfectivoViewModelArgs { Operacion = operacion, Flat = InputParameter?.Flat });
                        break;
                    case TipoOrden.EnviarDomicilioEfectivoCorreosCash:
                        await _navigationService.Navigate<CorreosCashDetalleSacarEfectivoDomicilioViewModel, CorreosCashDetalleSacarEfectivoDomicilioViewModelArgs>(
                            new CorreosCashDetalleSacarEfectivoDomicilioViewModelArgs { Operacion = operacion, Flat = InputParameter?.Flat });
                        break;
                    case TipoOrden.EnviarOficinaEfectivoCorreosCash:
                        await _navigationService.Navigate<CorreosCashDetalleSacarEfectivoOficinaViewModel, CorreosCashDetalleSacarEfectivoOficinaViewModelArgs>(
                            new CorreosCashDetalleSacarEfectivoOficinaViewModelArgs { Operacion = operacion, Flat = InputParameter?.Flat });
                        break;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Opens the filter screen of the listed kind with the filter in use; the list is loaded
        /// again with what it returns.
        /// </summary>
        public IMvxAsyncCommand FiltrarCommand => _filtrarCommand ??= new MvxAsyncCommand(ExecuteFiltrarCommand);

        private async Task ExecuteFiltrarCommand()
        {
            try
            {
                // The filter screen receives the current filter, and whatever it returns, null
                // included, replaces the stored filter for that kind only.
                if (IngresosSeleccionado)
                {
                    _filtroIngreso = await _navigationService.Navigate<CorreosCashMisOperacionesFiltroIngresoViewModel, CorreosCashMisOperacionesFiltroIngresoViewModelArgs, CorreosCashMisOperacionesFiltro>(
                        new CorreosCashMisOperacionesFiltroIngresoViewModelArgs { Filtro = _filtroIngreso, Flat = InputParameter?.Flat });
                }
                else
                {
                    _filtroRetirada = await _navigationService.Navigate<CorreosCashMisOperacionesFiltroRetiradaViewModel, CorreosCashMisOperacionesFiltroRetiradaViewModelArgs, CorreosCashMisOperacionesFiltro>(
                        new CorreosCashMisOperacionesFiltroRetiradaViewModelArgs { Filtro = _filtroRetirada, Flat = InputParameter?.Flat });
                }
                // The list is always reloaded after the filter screen returns, even if the filter
                // did not change.
                await CargarOperaciones();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
    }
}
