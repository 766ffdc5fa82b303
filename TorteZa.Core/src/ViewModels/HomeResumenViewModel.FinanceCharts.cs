/*
 * Drives the income and expense chart panel of the home summary and the secondary reports that
 * follow its selected date. LoadInformeIngresosGastosPrincipal asks the finance manager for a
 * chart window that ends at a given date and starts three periods earlier, and it records both
 * bounds in fechaInicioGrafica and fechaFinGrafica. The selected date lives in _currentState. The
 * period, page and point commands change it, reload the main chart when needed, mark the date on
 * the chart, and then call UpdateInformesSecundarios. That method recomputes the four arrow flags
 * and refreshes the favourite reports: category tabs, spending distribution with its comparison
 * text, and top merchants. The reload must come before SetFechaSeleccionada and the secondary
 * update, because both read the InformeIngresosGastos object that the reload replaces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.Managers;
using TorteZa.Core.Managers.Models;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public partial class HomeResumenViewModel : BaseOperativesViewModel
    {
        /// <summary>
        /// Stores the campaign version read from the master data as the last one shown in the
        /// user's finance profile, saves the profile, and then opens the finance welcome screen.
        /// </summary>
        private async Task MostrarFunnelMisFinanzas()
        {
            int? numValue;
            try
            {
                IConfiguracionManager manager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                var configuracion = await manager.GetConfiguracion();
                var datosMaestros = configuracion.DatosMaestros;
                string respuesta = datosMaestros.GetValueOrDefault("VersionCampanaPfm");
                // Convert.ToInt32 returns 0 for a null string, so a missing key stores 0. A
                // non-numeric value throws FormatException, which the catch turns into null.
                numValue = Convert.ToInt32(respuesta);
            }
            catch
            {
                numValue = null;
            }
            // Runs whether or not the lookup succeeded, so the profile is always saved and the
            // navigation always happens.
            App.Usuario.Perfil.Configuracion.Pfm.Finanzas.UltimaVersionCampanaMostrada = numValue;
            IPerfilUsuarioManager profileManager = Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>();
            // Awaited before navigating, so the stored version is persisted before the welcome
            // screen opens.
            await profileManager.GuardarPerfilConfiguracion();
            await _navigationService.Navigate<MisFinanzasBienvenidoViewModel>();
        }

        /// <summary>
        /// Rebuilds the main chart for the window that ends at fechaFin. On any failure it installs
        /// an error chart with the same title, and UpdateInformesSecundarios then hides every arrow
        /// because HasErrors is set.
        /// </summary>
        private async Task LoadInformeIngresosGastosPrincipal(DateTime fechaFin)
        {
            try
            {
                // The window bounds are set before the request, so period navigation compares
                // against the new window even when loading fails.
                fechaFinGrafica = fechaFin;
                // The start is fechaFin moved by -3 in the current Periodicidad, which gives a
                // window of four points. The page commands shift by 4 to match.
                fechaInicioGrafica = _finanzasManager.AddPeriodToDate(fechaFin, Periodicidad, -3);

                IngresosGastosCategoriasCompletaResponse respuesta = await _finanzasManager.GetIngresosGastosCategoriasCompleta(fechaFin);

                // The category part of the combined response is kept in the shared state next to
                // the selected date.
                _currentState.IngresosGastosCategoriasResponse = respuesta.IngresosGastosCategoriasResponse;

                var periodicidadFinanzas = new PeriodicidadFinanzas(Periodicidad, PeriodicidadFechaInicio,
                    PeriodicidadFechaFin);
                InformeFinanzasViewModel informeGrafica = InformeFinanzasViewModel.CreateFromResponse(respuesta.IngresosGastosResponse, periodicidadFinanzas);
                informeGrafica.Titulo = GetLocalizedText("IngresosGastos");
                // The cast holds because the command getter always creates an
                // MvxCommand<ChartDataPointPfm>. Each new chart gets the same cached command
                // instance.
                informeGrafica.SeleccionarValorCommand = (MvxCommand<ChartDataPointPfm>)SeleccionarValorInformeIngresosGastosCommand;
                
                InformeIngresosGastos = informeGrafica;
            }
            catch (Exception e)
            {
                InformeFinanzasViewModel informeGrafica = InformeFinanzasViewModel.CreateWithError(e);
                informeGrafica.Titulo = GetLocalizedText("IngresosGastos");
                InformeIngresosGastos = informeGrafica;
            }

        }

        public InformeFinanzasViewModel InformeIngresosGastos
        {
            get => _informeIngresosGastos;
            set => SetProperty(ref _informeIngresosGastos, value);
        }

        public IMvxCommand SeleccionarValorInformeIngresosGastosCommand
        {
            get
            {
                // Created on first access and cached in the field, so bindings and charts share
                // one instance.
                return _seleccionarValorInformeIngresosGastos 
                ?? (_seleccionarValorInformeIngresosGastos = new MvxCommand<ChartDataPointPfm>(async datapoint => await ExecuteSeleccionarValorInformeIngresosGastosCommand(datapoint), datapoint => CanExecuteSeleccionarValorInformeIngresosGastosCommand(datapoint)));
            }
        }

        /// <summary>
        /// Handles a tap on a chart point. It makes the point's date the selected date, marks it on
        /// the chart and refreshes the secondary reports. IsBusy is cleared in finally even when an
        /// error is handled.
        /// </summary>
        private async Task ExecuteSeleccionarValorInformeIngresosGastosCommand(ChartDataPointPfm datapoint)
        {
            try
            {
                IsBusy = true;
              
                _currentState.FechaSeleccionada = datapoint.Date;
                InformeIngresosGastos.SetFechaSeleccionada(_currentState.FechaSeleccionada);
                await UpdateInformesSecundarios();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSeleccionarValorInformeIngresosGastosCommand(ChartDataPointPfm datapoint)
        {
            // Disabled for a null point and for the point that is already selected, so tapping the
            // current bar does not refetch the secondary reports. InformeIngresosGastos and its
            // ValorSeleccionado must be non-null here.
            return datapoint != null && datapoint.Date != InformeIngresosGastos.ValorSeleccionado.Date;
        }

        public IMvxCommand CambiarPeriodoCommand
        {
            get
            {
                return _cambiarPeriodoCommand ??
                (_cambiarPeriodoCommand = new MvxCommand<int>(async direction => await ExecuteCambiarPeriodoCommand(direction), direction => CanExecuteCambiarPeriodoCommand(direction)));
            }
        }

        /// <summary>
        /// Moves the selection by direction periods; the arrow commands pass -1 or +1. Example,
        /// monthly window Jan–Apr with Apr selected and direction +1: the new date May is after
        /// fechaFinGrafica, so the window is reloaded ending one period after Apr (Feb–May). May is
        /// then selected inside it.
        /// </summary>
        private async Task ExecuteCambiarPeriodoCommand(int direction)
        {
            try
            {
                DateTime nuevoPeriodoSeleccionado;
                // The manager computes the new date from the current selection, not from the
                // window bounds.
                nuevoPeriodoSeleccionado = _finanzasManager.CambiarPeriodo(_currentState.FechaSeleccionada, direction);

                _currentState.FechaSeleccionada = nuevoPeriodoSeleccionado;

                // The window only moves when the new date leaves [fechaInicioGrafica,
                // fechaFinGrafica]. Moving inside the window just reselects.
                if (nuevoPeriodoSeleccionado < fechaInicioGrafica || nuevoPeriodoSeleccionado > fechaFinGrafica)
                {
                    // IsBusy is raised only on the reload path. The finally block clears it on
                    // every path.
                    IsBusy = true;
                    var fecha = _finanzasManager.AddPeriodToDate(fechaFinGrafica, Periodicidad, direction);
                    await LoadInformeIngresosGastosPrincipal(fecha);
                }

                // Must run after any reload, because LoadInformeIngresosGastosPrincipal assigns a
                // new chart object that has no selection yet.
                InformeIngresosGastos.SetFechaSeleccionada(_currentState.FechaSeleccionada);

                await UpdateInformesSecundarios();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Asks the manager whether a move in this direction from the current selection is allowed.
        /// </summary>
        private bool CanExecuteCambiarPeriodoCommand(int direction)
        {
            return _finanzasManager.PuedeCambiarPeriodo(_currentState.FechaSeleccionada, direction);
        }

        public IMvxAsyncCommand IrPeriodoAnteriorCommand
        {
            get
            {
                return _irPeriodoAnteriorCommand ??
                       (_irPeriodoAnteriorCommand = new MvxAsyncCommand(async () => await ExecuteIrPeriodoAnteriorCommand(), () => CanExecuteIrPeriodoAnteriorCommand()));
            }
        }

        /// <summary>
        /// A fixed single step back that reuses the general period-change logic, including its
        /// error handling and busy flag.
        /// </summary>
        private async Task ExecuteIrPeriodoAnteriorCommand()
        {
            try
            {
                await ExecuteCambiarPeriodoCommand(-1);
            }
            catch (Exception e) { await HandleTalvotixError(e); }
        }

        /// <summary>
        /// Always enabled. The boundary check applies only through the visibility flags and
        /// CambiarPeriodoCommand's CanExecute.
        /// </summary>
        private bool CanExecuteIrPeriodoAnteriorCommand()
        {
            return true;
        }

        public IMvxAsyncCommand IrPeriodoPosteriorCommand
        {
            get
            {
                return _IrPeriodoPosteriorCommand ??
                       (_IrPeriodoPosteriorCommand = new MvxAsyncCommand(async () => await ExecuteIrPeriodoPosteriorCommand(), () => CanExecuteIrPeriodoPosteriorCommand()));
            }
        }

        /// <summary>
        /// A fixed single step forward, mirroring ExecuteIrPeriodoAnteriorCommand.
        /// </summary>
        private async Task ExecuteIrPeriodoPosteriorCommand()
        {
            try
            {
                await ExecuteCambiarPeriodoCommand(1);
            }
            catch (Exception e) { await HandleTalvotixError(e); }
        }

        private bool CanExecuteIrPeriodoPosteriorCommand()
        {
            return true;
        }

        public IMvxCommand AdelantarPaginaCommand
        {
            get
            {
                return _AdelantarPaginaCommand ??
                (_AdelantarPaginaCommand = new MvxCommand<int>(async direction => await ExecuteAdelantarPaginaCommand(direction), direction => CanExecuteAdelantarPaginaCommand(direction)));
            }
        }

        /// <summary>
        /// Shifts the whole window forward by direction periods. It then steps back one period at a
        /// time until the candidate end date is not after DateTime.Now, so the window never ends in
        /// the future. Example: with direction 4, if only offset 2 gives a date that is not after
        /// now, the loop tries 4, 3 and 2 and stops at 2.
        /// </summary>
        private async Task ExecuteAdelantarPaginaCommand(int direction)
        {
            try
            {
                IsBusy = true;
                var i = direction;
                DateTime fecha = fechaFinGrafica;
                do
                {
                    // Always offsets from fechaFinGrafica rather than from the previous candidate,
                    // so i is the total offset being tried.
                    fecha = _finanzasManager.AddPeriodToDate(fechaFinGrafica, Periodicidad, i);
                    i--;
                } while (fecha > DateTime.Now);

                // The new window end becomes the selection, so the last point of the reloaded
                // chart is selected.
                _currentState.FechaSeleccionada = fecha;

                await LoadInformeIngresosGastosPrincipal(_currentState.FechaSeleccionada);

                InformeIngresosGastos.SetFechaSeleccionada(_currentState.FechaSeleccionada);

                await UpdateInformesSecundarios();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Enabled only while RightDoubleArrowVisibility is true, as set by the last
        /// UpdateInformesSecundarios.
        /// </summary>
        private bool CanExecuteAdelantarPaginaCommand(int direction)
        {
            return RightDoubleArrowVisibility;
        }

        public IMvxCommand AtrasarPaginaCommand
        {
            get
            {
                return _AtrasarPaginaCommand ??
                (_AtrasarPaginaCommand = new MvxCommand<int>(async direction => await ExecuteAtrasarPaginaCommand(direction), direction => CanExecuteAtrasarPaginaCommand(direction)));
            }
        }

        /// <summary>
        /// Shifts the window back by -direction periods (IrPaginaAnteriorCommand passes -4) from
        /// fechaInicioGrafica. It then steps forward one period at a time while the candidate is
        /// before now minus GetNumerosAniosMostrarGrafica years, so the new start never falls
        /// before that limit.
        /// </summary>
        private async Task ExecuteAtrasarPaginaCommand(int direction)
        {
            try
            {
                IsBusy = true;
                var i = direction;
                DateTime fecha = fechaInicioGrafica,
                    fecha2 = default;
                // The number of years back that the chart may reach, used as the lower bound for
                // the new window start.
                int limite = _finanzasManager.GetNumerosAniosMostrarGrafica();
                do
                {
                    fecha = _finanzasManager.AddPeriodToDate(fechaInicioGrafica, Periodicidad, i);
                    i++;
                    // fecha2 copies fecha and is the value the loop condition tests.
                    fecha2 = fecha;
                } while (fecha2 < DateTime.Now.AddYears(-limite));

                // The selection is the new start plus (-direction - 1) periods, the last point of
                // a four-point window. Example, monthly, start Jan, direction -4, limit not
                // reached: fecha is Sep of the previous year, the offset is 3, and the selection
                // is Dec. The reload then gives Sep–Dec with Dec selected.
                _currentState.FechaSeleccionada = _finanzasManager.AddPeriodToDate(fecha, Periodicidad, -direction - 1);

                await LoadInformeIngresosGastosPrincipal(_currentState.FechaSeleccionada);

                InformeIngresosGastos.SetFechaSeleccionada(_currentState.FechaSeleccionada);

                await UpdateInformesSecundarios();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteAtrasarPaginaCommand(int direction)
        {
            // Enabled only while LeftDoubleArrowVisibility is true from the last secondary update.
            return LeftDoubleArrowVisibility;
        }

        public IMvxAsyncCommand IrPaginaAnteriorCommand
        {
            get
            {
                return _IrPaginaAnteriorCommand ??
                       (_IrPaginaAnteriorCommand = new MvxAsyncCommand(async () => await ExecuteIrPaginaAnteriorCommand(), () => CanExecuteIrPaginaAnteriorCommand()));
            }
        }

        private async Task ExecuteIrPaginaAnteriorCommand()
        {
            try
            {
                // Jumps back one full window of four periods.
                await ExecuteAtrasarPaginaCommand(-4);
            }
            catch (Exception e) { await HandleTalvotixError(e); }
        }

        private bool CanExecuteIrPaginaAnteriorCommand()
        {
            return true;
        }

        public IMvxAsyncCommand IrPaginaPosteriorCommand
        {
            get
            {
                return _IrPaginaPosteriorCommand ??
                       (_IrPaginaPosteriorCommand = new MvxAsyncCommand(async () => await ExecuteIrPaginaPosteriorCommand(), () => CanExecuteIrPaginaPosteriorCommand()));
            }
        }

        private async Task ExecuteIrPaginaPosteriorCommand()
        {
            try
            {
                // Jumps forward one full window of four periods, capped at the current date.
                await ExecuteAdelantarPaginaCommand(4);
            }
            catch (Exception e) { await HandleTalvotixError(e); }
        }

        private bool CanExecuteIrPaginaPosteriorCommand()
        {
            return true;
        }

        /// <summary>
        /// Set in UpdateInformesSecundarios from whether one step back from the selected date is
        /// allowed.
        /// </summary>
        public bool LeftArrowVisibility
        {
            get => _leftArrowVisibility;
            private set => SetProperty(ref _leftArrowVisibility, value);
        }

        public bool RightArrowVisibility
        {
            get => _rightArrowVisibility;
            private set => SetProperty(ref _rightArrowVisibility, value);
        }

        /// <summary>
        /// Tested against the window start rather than the selection. AtrasarPaginaCommand's
        /// CanExecute reads this flag.
        /// </summary>
        public bool LeftDoubleArrowVisibility
        {
            get => _leftDoubleArrowVisibility;
            private set => SetProperty(ref _leftDoubleArrowVisibility, value);
        }

        /// <summary>
        /// Tested against the window end. AdelantarPaginaCommand's CanExecute reads this flag.
        /// </summary>
        public bool RightDoubleArrowVisibility
        {
            get => _rightDoubleArrowVisibility;
            private set => SetProperty(ref _rightDoubleArrowVisibility, value);
        }

        public IMvxCommand SeleccionarTabIngresosGastosCommand
        {
            get
            {
                return _seleccionarTabIngresosGastos ??
                (_seleccionarTabIngresosGastos = new MvxCommand<int>(async tab => await ExecuteSeleccionarTabIngresosGastosCommand(tab), tab => CanExecuteSeleccionarTabIngresosGastosCommand(tab)));
            }
        }

        /// <summary>
        /// Switches the category tab between income and expense series, then rebuilds the category
        /// report for the new series.
        /// </summary>
        private async Task ExecuteSeleccionarTabIngresosGastosCommand(int tabIndex)
        {
            try
            {
                IsBusy = true;
                // The int is cast straight to the enum, so tab indexes must match
                // MisFinanzasTipoSerieEnum's numeric values.
                MisFinanzasTipoSerieEnum tipo = (MisFinanzasTipoSerieEnum)tabIndex;
                SetCurrentIngresosGastosTabIndex(tipo);
                await UpdateInformeIngresosGastosPorCategorias();
            }
            catch (Exception e) { await HandleTalvotixError(e); }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSeleccionarTabIngresosGastosCommand(int tabIndex)
        {
            // Disabled for the tab that is already active, which avoids a redundant category
            // reload.
            return tabIndex != (int)_currentState.TipoSerie;
        }

        private void SetCurrentIngresosGastosTabIndex(MisFinanzasTipoSerieEnum tipo)
        {
            _currentState.TipoSerie = tipo;
            RaiseTabIngresosGastosSelectedPropertyChanges();
        }

        /// <summary>
        /// Both flags are raised because they are computed from _currentState.TipoSerie and have no
        /// backing fields of their own.
        /// </summary>
        private void RaiseTabIngresosGastosSelectedPropertyChanges()
        {
            RaisePropertyChanged(() => TabGastosSelected);
            RaisePropertyChanged(() => TabIngresosSelected);
        }

        /// <summary>
        /// The single arrows test the selected date and the double arrows test the window bounds.
        /// All four are false when the main chart is missing or has errors. The flags are set
        /// before the reports refresh, so paging CanExecute already reflects the new window. Only
        /// reports marked as favourite are refreshed.
        /// </summary>
        private async Task UpdateInformesSecundarios()
        {
            LeftArrowVisibility = InformeIngresosGastos != null && !InformeIngresosGastos.HasErrors && _finanzasManager.PuedeCambiarPeriodo(_currentState.FechaSeleccionada, -1);

            RightArrowVisibility = InformeIngresosGastos != null && !InformeIngresosGastos.HasErrors && _finanzasManager.PuedeCambiarPeriodo(_currentState.FechaSeleccionada, +1);

            LeftDoubleArrowVisibility = InformeIngresosGastos != null && !InformeIngresosGastos.HasErrors && _finanzasManager.PuedeCambiarPeriodo(fechaInicioGrafica, -1);

            RightDoubleArrowVisibility = InformeIngresosGastos != null && !InformeIngresosGastos.HasErrors && _finanzasManager.PuedeCambiarPeriodo(fechaFinGrafica, +1);

            if (IngresosGastosFavorito)
            {
                UpdateTabsIngresosGastosNeto();
                await UpdateInformeIngresosGastosPorCategorias();
            }
            if (DistribucionGastosFavorito)
            {
                await UpdateInformeDistribucionGastos();
            }
            if (RankingGastosFavorito)
            {
                await UpdateInformeRankingGastos();
            }
        }

        /// <summary>
        /// Finds the income and expense points whose Date equals the selected date exactly; a
        /// missing point counts as 0. Example: income 1500.4 and expense 1200.6 format with N0 as
        /// 1,500, 1,201 and a net of 300, using the current culture's separators.
        /// </summary>
        private void UpdateTabsIngresosGastosNeto()
        {
            var totalIngreso = 0.0;
            var totalGasto = 0.0;
            var ingresoSeleccionado = InformeIngresosGastos.Ingresos.Valores.FirstOrDefault(val => val.Date == _currentState.FechaSeleccionada);
            if (ingresoSeleccionado != null)
                totalIngreso = ingresoSeleccionado.Valor;
            var gastoSeleccionado = InformeIngresosGastos.Gastos.Valores.FirstOrDefault(val => val.Date == _currentState.FechaSeleccionada);
            string simboloMoneda = "€";
            if (gastoSeleccionado != null)
                totalGasto = gastoSeleccionado.Valor;

            if (OcultarInfoSensible)
            {
                // When sensitive info is hidden, all three totals show the same masked text.
                TabIngresosTotalText = TabGastosTotalText = TabNetoTotalText = "**** €";
            }
            else
            {
                TabIngresosTotalText = $"{totalIngreso:N0} {simboloMoneda}";
                TabGastosTotalText = $"{totalGasto:N0} {simboloMoneda}";
                TabNetoTotalText = $"{totalIngreso - totalGasto:N0} {simboloMoneda}";
            }

            // Re-notifies the tab selection flags together with the new totals.
            RaiseTabIngresosGastosSelectedPropertyChanges();
        }

        public string TabIngresosTotalText
        {
            get => _tabIngresosTotalText;
            private set => SetProperty(ref _tabIngresosTotalText, value);
        }

        public bool TabIngresosSelected => _currentState.TipoSerie == MisFinanzasTipoSerieEnum.Ingresos;

        public string TabGastosTotalText
        {
            get => _tabGastosTotalText;
            private set => SetProperty(ref _tabGastosTotalText, value);
        }

        public bool TabGastosSelected => _currentState.TipoSerie == MisFinanzasTipoSerieEnum.Gastos;

        public string TabNetoTotalText
        {
            get => _tabNetoTotalText;
            private set => SetProperty(ref _tabNetoTotalText, value);
        }

        public InformeFinanzasPorCategoriaViewModel InformeFinanzasPorCategoria
        {
            get => _informeFinanzasPorCategoria;
            // Besides notifying, this makes both category commands re-evaluate CanExecute against
            // the new report.
            private set
            {
                SetProperty(ref _informeFinanzasPorCategoria, value);
                SeleccionarCategoriaCommand.RaiseCanExecuteChanged();
                SeleccionarCategoriaEspecialCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Daily periodicity gets an empty report without a request and no title, since the switch
        /// has no daily case. Other periodicities fetch the distribution for the selected date and
        /// wire the date command. The comparison text then follows the main chart's periodicity. A
        /// failure installs an error report and leaves the previous comparison strings in place.
        /// </summary>
        private async Task UpdateInformeDistribucionGastos()
        {
            try
            {
                InformeFinanzasPorDistribucionViewModel informeInformeFinanzas = null;
                if (_currentState.Periodicidad.TipoPeriodicidad != TipoPeriodicidad.Diario)
                {
                    informeInformeFinanzas = InformeFinanzasPorDistribucionViewModel.CreateFromResponse(await _finanzasManager.GetDistribucionGastos(_currentState.FechaSeleccionada), _currentState.Periodicidad);
                    informeInformeFinanzas.SeleccionarFechaCommand = (MvxCommand<ChartDistribucionPfm>)SeleccionarFechaInformeFinanzasPorDistribucionCommand;
                }
                else
                {
                    informeInformeFinanzas = InformeFinanzasPorDistribucionViewModel.CreateEmpty();
                }

                switch (_currentState.Periodicidad.TipoPeriodicidad)
                {
                    case TipoPeriodicidad.Semanal:
                        informeInformeFinanzas.Titulo = GetLocalizedText("TituloInformeDistribucionGastoSemanal");
                        break;
                    case TipoPeriodicidad.Mensual:
                        informeInformeFinanzas.Titulo = GetLocalizedText("TituloInformeDistribucionGastoMensual");
                        break;
                    case TipoPeriodicidad.Anual:
                        informeInformeFinanzas.Titulo = GetLocalizedText("TituloInformeDistribucionGastoAnual");
                        break;
                }
                InformeFinanzasDistribucionGastosFavorito = informeInformeFinanzas;

                // Uses the main chart's periodicity, not _currentState.Periodicidad, and passes
                // its expense series for the comparison.
                if (InformeIngresosGastos.Periodicidad.TipoPeriodicidad == TipoPeriodicidad.Mensual)
                {
                    await CalculateGastoComparacionMensual(InformeIngresosGastos.Gastos.Valores);
                }
                if (InformeIngresosGastos.Periodicidad.TipoPeriodicidad == TipoPeriodicidad.Anual)
                {
                    await CalculateGastoComparacionAnual(InformeIngresosGastos.Gastos.Valores);
                }
            }
            catch (Exception e)
            {
                InformeFinanzasDistribucionGastosFavorito = InformeFinanzasPorDistribucionViewModel.CreateWithError(e);
            }
        }

        /// <summary>
        /// Builds the monthly spending comparison text. An average is computed only when the
        /// current calendar month is in the series at an index above 0 and the selected point is
        /// that month. FindIndex gives -1 when the month is absent and 0 when it is first.
        /// Otherwise the text shows only the selected month's spending.
        /// </summary>
        private async Task CalculateGastoComparacionMensual(IEnumerable<ChartDataPointPfm> listaGastos)
        {
            int MesUltimoFeature = listaGastos.ToList().FindIndex(val => val.Date.Month == DateTime.Today.Month && val.Date.Year == DateTime.Today.Year);
            ChartDataPointPfm gastoSeleccionado = listaGastos.FirstOrDefault(x => x.Date == _currentState.FechaSeleccionada);
            string MensajeMes = string.Empty;
            double TotalDeGastosHastaFecha = 0;

            if (MesUltimoFeature > 0)
            {
                if (gastoSeleccionado != null && gastoSeleccionado.Date.Month == DateTime.Today.Month)
                {
                    if (gastoSeleccionado.Date.Year == DateTime.Today.Year)
                    {
                        int numeroMesesPeriodo = 4;
                        int diaActualDelMes = DateTime.Today.Day;
                        DateTime fechaInicio = _currentState.FechaSeleccionada.AddMonths(-numeroMesesPeriodo);
                        // Requests distribution data from four months before the selection up to
                        // one month before it.
                        var m = await _finanzasManager.GetDistribucionGastos(fechaInicio.Date, gastoSeleccionado.Date.AddMonths(-1));
                        var valoresDistribucion = InformeFinanzasPorDistribucionViewModel.CreateFromResponse(m, _currentState.Periodicidad).Serie.Valores;
                        var listaMesesPeriodo = valoresDistribucion.ToList();

                        foreach (var item in listaMesesPeriodo)
                        {
                            // Counts only items whose FechaInicio day-of-month is on or before
                            // today's, so earlier months are compared to the same point. NaN
                            // totals are skipped. Example: today is the 10th and those items sum
                            // to 800, giving 800 / 4 = 200 €.
                            if (item.FechaInicio.Day <= diaActualDelMes)
                            {
                                if (!double.IsNaN(item.Total))
                                {
                                    TotalDeGastosHastaFecha = TotalDeGastosHastaFecha + item.Total;
                                }

                            }
                        }
                        // A negative sum is clamped to 0 before averaging.
                        if (TotalDeGastosHastaFecha < 0)
                            TotalDeGastosHastaFecha = 0;

                        MensajeMes = $"{TotalDeGastosHastaFecha / numeroMesesPeriodo:N0} {"€"}";
                    }

                }

            }
            if (!string.IsNullOrEmpty(MensajeMes))
            {
                GastoComparacionStr = string.Format(GetLocalizedText("GastoComparacionPeriodoMesesAnterior"), $"{(gastoSeleccionado?.Valor ?? 0):N0} {"€"}", MensajeMes);
                // The discreet variant uses the same template with both amounts masked, for
                // hidden-info mode.
                GastoDiscretoComparacionStr = string.Format(GetLocalizedText("GastoComparacionPeriodoMesesAnterior"), "**** €", "**** €");
            }
            else
            {
                GastoComparacionStr = string.Format(GetLocalizedText("GastoComparacionGeneralMes"), $"{(gastoSeleccionado?.Valor ?? 0):N0} {"€"}");
                GastoDiscretoComparacionStr = string.Format(GetLocalizedText("GastoComparacionGeneralMes"), "**** €");
            }
        }

        /// <summary>
        /// Builds the yearly comparison. It requires the current year at an index above 0 and a
        /// selected point in the current year. It fetches the distribution for one year before the
        /// selection and sums item totals from index 0 through the first item whose FechaInicio
        /// month is the current month. Example: current month March with Jan 100, Feb 200, Mar 300
        /// gives 600 €. If no item matches, FindIndex returns -1, the loop is skipped and the text
        /// shows 0 €.
        /// </summary>
        private async Task CalculateGastoComparacionAnual(IEnumerable<ChartDataPointPfm> listaGastos)
        {

            int MesUltimoFeature = listaGastos.ToList().FindIndex(val => val.Date.Year == DateTime.Today.Year);
            ChartDataPointPfm gastoSeleccionado = listaGastos.FirstOrDefault(x => x.Date == _currentState.FechaSeleccionada);
            string MensajeAño = string.Empty;
            double TotalDeGastosHastaFecha = 0;


            if (MesUltimoFeature > 0)
            {

                if (gastoSeleccionado != null && gastoSeleccionado.Date.Year == DateTime.Today.Year)
                {
                    int mesActualdelAño = DateTime.Today.Month;
                    DateTime fechaInicio = _currentState.FechaSeleccionada.AddYears(-1);
                    var m = _finanzasManager.GetDistribucionGastos(fechaInicio);
                    var listaDistribucion = InformeFinanzasPorDistribucionViewModel.CreateFromResponse(await m, _currentState.Periodicidad).Serie.Valores.ToList();
                    int itemActual = listaDistribucion.FindIndex(index => index.FechaInicio.Month == mesActualdelAño);
                    for (var i = 0; i <= itemActual; i++)
                    {
                        TotalDeGastosHastaFecha = TotalDeGastosHastaFecha + listaDistribucion.ElementAt(i).Total;
                    }
                    MensajeAño = $"{TotalDeGastosHastaFecha:N0} {"€"}";

                }
            }

            if (!string.IsNullOrEmpty(MensajeAño))
            {
                GastoComparacionStr = string.Format(GetLocalizedText("GastoComparacionAñoAnterior"), $"{(gastoSeleccionado?.Valor ?? 0):N0} {"€"}", MensajeAño);
                GastoDiscretoComparacionStr = string.Format(GetLocalizedText("GastoComparacionAñoAnterior"), "**** €", "**** €");
            }
            else
            {
                GastoComparacionStr = string.Format(GetLocalizedText("GastoComparacionGeneralAño"), $"{(gastoSeleccionado?.Valor ?? 0):N0} {"€"}");
                GastoDiscretoComparacionStr = string.Format(GetLocalizedText("GastoComparacionGeneralAño"), "**** €");
            }
        }

        /// <summary>
        /// Fetches the top five merchants for the selected date and passes the same count to the
        /// factory. Any failure installs an error report instead.
        /// </summary>
        private async Task UpdateInformeRankingGastos()
        {
            try
            {
                var count = 5;
                InformeFinanzasRankingGastosFavorito = InformeFinanzasPorRankingViewModel.CreateFromResponse(
                    await _finanzasManager.GetComerciosTop(_currentState.FechaSeleccionada, count), count);
            }
            catch (Exception e)
            {
                InformeFinanzasRankingGastosFavorito = InformeFinanzasPorRankingViewModel.CreateWithError(e);
            }
        }

        public IMvxCommand SeleccionarCategoriaCommand
        {
            get
            {
                return _seleccionarCategoriaCommand ??
                       (_seleccionarCategoriaCommand = new MvxCommand<ChartCategoriaPfm>(async categoria => await ExecuteSeleccionarCategoriaCommand(categoria), categoria => CanExecuteSeleccionarCategoriaCommand(categoria)));
            }
        }

        /// <summary>
        /// Opens the category detail screen using the selected date, periodicity and series type
        /// from the shared state. A null category throws inside the try and reaches
        /// HandleTalvotixError.
        /// </summary>
        private async Task ExecuteSeleccionarCategoriaCommand(ChartCategoriaPfm categoria)
        {
            try
            {
                MisFinanzasDetalleCategoriaViewModelArgs arguments = new MisFinanzasDetalleCategoriaViewModelArgs()
                {
                    CategoriaId = categoria.CategoriaId,
                    FechaSeleccionada = _currentState.FechaSeleccionada,
                    Periodicidad = _currentState.Periodicidad,
                    TipoSerie = _currentState.TipoSerie,
                    NavigateMisFinanzas = true
                };
                await _navigationService.Navigate<MisFinanzasDetalleCategoriaViewModel, MisFinanzasDetalleCategoriaViewModelArgs>(arguments);
            }
            catch (Exception e) { await HandleTalvotixError(e); }
        }

        private bool CanExecuteSeleccionarCategoriaCommand(ChartCategoriaPfm categoria)
        {
            // Always enabled. The report setter still raises CanExecuteChanged when the category
            // report changes.
            return true;
        }

        /// <summary>
        /// Created on first access and cached. It delegates to
        /// ExecuteSeleccionarCategoriaEspecialCommand and
        /// CanExecuteSeleccionarCategoriaEspecialCommand.
        /// </summary>
        public IMvxCommand SeleccionarCategoriaEspecialCommand
        {
            get
            {
                return _seleccionarCategoriaEspecialCommand ??
                       (_seleccionarCategoriaEspecialCommand = new MvxCommand<ChartCategoriaPfm>(
                           async categoria => await ExecuteSeleccionarCategoriaEspecialCommand(categoria),
                           categoria => CanExecuteSeleccionarCategoriaEspecialCommand(categoria)));
            }
        }
    }
}
