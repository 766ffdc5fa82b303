using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace TorteZa.Tests;

/// <summary>
/// The loan, fund, securities and pension plan jobs, run from the demo's home, its
/// operations list and its products as the app opens them.
/// </summary>
public class JobsInversionTests
{
    static T Loaded<T>(T viewModel) where T : MvvmCross.ViewModels.MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    // Runs a command bound to a button and waits for it to end.
    static void Run(Task command) => DemoApp.Until(() => command.IsCompleted, "end of the command");

    // Reads a document that the command opens in the PDF viewer, and goes back.
    static void Leer(Task lectura)
    {
        DemoApp.Screen<EmbedPdfWebViewModel>();
        DemoApp.Top.OnBackPressed();
        Run(lectura);
    }

    // Opens the entry of that section and title of the operate menu's "all operations".
    static void Operacion(string seccion, string titulo)
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().GoToOperationsViewCommand.Execute();
        var operativas = DemoApp.Screen<OperativasViewModel>();
        DemoApp.Until(() => operativas.GroupedItems != null, "operations");
        _ = operativas.OperativaSelectedCommand.ExecuteAsync(operativas.GroupedItems.Single(g => g.Key == seccion).Single(e => e.Titulo == titulo));
    }

    // A fund order picked in an account's orders, its detail, signed, to its confirmation
    // and summary.
    [Fact]
    public void CancelsAPendingFundOrder()
    {
        Operacion("Fondos de inversion", "Anular Orden");
        var anular = Loaded(DemoApp.Screen<AnularOrdenFondosInversionViewModel>());
        if (!anular.OrdenesEnabled)
        {
            Run(anular.SeleccionarCuentaCommand.ExecuteAsync(anular.Cuentas[0]));
            Run(anular.SiguienteCuentaCommand.ExecuteAsync());
        }
        Run(anular.SeleccionarOrdenCommand.ExecuteAsync(anular.OrdenesSuscripcion[0]));
        Run(anular.SiguienteOrdenCommand.ExecuteAsync());
        _ = anular.AnularOrdenCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<AnularOrdenFondosInversionDetalleViewModel>()).AnularOrdenCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<AnularOrdenFondosInversionFirmaViewModel>());
        DemoApp.Until(() => firma.Firma != null, "the signing key's control");
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<AnularOrdenFondosInversionConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<AnularOrdenFondosInversionResumenViewModel>();
        Assert.IsType<AnularOrdenFondosInversionResumenView>(DemoApp.Fragments[^1]);
    }

    // No fund order can be cancelled, nor the orders' step left, before one of the
    // account's orders is picked.
    [Fact]
    public void AFundOrderIsCancelledOnlyOnceOneIsPicked()
    {
        Operacion("Fondos de inversion", "Anular Orden");
        var anular = Loaded(DemoApp.Screen<AnularOrdenFondosInversionViewModel>());
        if (!anular.OrdenesEnabled)
        {
            Run(anular.SeleccionarCuentaCommand.ExecuteAsync(anular.Cuentas[0]));
            Run(anular.SiguienteCuentaCommand.ExecuteAsync());
        }
        Assert.False(anular.SiguienteOrdenCommand.CanExecute());
        Assert.False(anular.AnularOrdenCommand.CanExecute());
        Run(anular.SeleccionarOrdenCommand.ExecuteAsync(anular.OrdenesSuscripcion[0]));
        Assert.True(anular.AnularOrdenCommand.CanExecute());
    }

    // A pension plan order picked in the plan account's orders, its detail, signed (the
    // demo accepts the cancellation), to its confirmation and summary.
    [Fact]
    public void CancelsAPendingPensionPlanOrder()
    {
        Operacion("Planes de Pensiones", "Anular Orden");
        var anular = Loaded(DemoApp.Screen<AnularOrdenPensionesViewModel>());
        if (anular.Ordenes == null)
        {
            Run(anular.SeleccionarCuentaPlanPensionesCommand.ExecuteAsync(anular.CuentasPlanPensiones[0]));
            Run(anular.SiguienteCuentasPlanPensionesCommand.ExecuteAsync());
        }
        Run(anular.SeleccionarOrdenCommand.ExecuteAsync(anular.Ordenes[0][0]));
        _ = anular.ContinuarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<AnularOrdenPensionesDetalleViewModel>()).ContinuarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<AnularOrdenPensionesFirmaViewModel>());
        DemoApp.Until(() => firma.Firma != null, "the signing key's control");
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<AnularOrdenPensionesConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<AnularOrdenPensionesResumenViewModel>();
        Assert.IsType<AnularOrdenPensionesResumenView>(DemoApp.Fragments[^1]);
    }

    // The broker, from the securities' entry, answers in demo mode that it is not
    // available; my products' managed portfolio can't be viewed in the app, and says so.
    [Fact]
    public void TheBrokerIsNotAvailableInDemoNorThePortfolioInTheApp()
    {
        Operacion("Valores", "BIB/Broker Talvotix Banco");
        DemoApp.Screen<IBBrokerViewModel>();
        var respuesta = DemoApp.Answer();
        Assert.True(respuesta.Message.Contains("no disponible actualmente en modo Demo"), respuesta.Title + ": " + respuesta.Message);

        var productos = Producto("Inversion_ACUERDO_GESTION_CARTERA");
        Assert.Equal("TituloProductoNoDisponible", DemoApp.Answer().Title);
        Assert.Same(productos, DemoApp.Screen<MisProductosViewModel>());
    }

    // The profile's investment products: the demo starts no MiFID test (its web page)
    // and says there is none; the framework contract, not yet signed, is reviewed, and can't be
    // accepted before its documents are read (the demo's are on the bank's web host).
    [Fact]
    public void TheInvestmentProductsOpenTheMifidTestAndTheFrameworkContract()
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().NavegarAPerfilUsuarioCommand.ExecuteAsync();
        var perfil = Loaded(DemoApp.Screen<PerfilUsuarioViewModel>());
        perfil.EnlaceSeleccionSelectedCommand.Execute(perfil.GroupedItems.SelectMany(g => g).Single(e => e.Accion.Valor == "app:ProductosMIFID"));
        var mifid = Loaded(DemoApp.Screen<ProductosMIFIDViewModel>());
        _ = mifid.ConsultarTestCommand.ExecuteAsync();
        Assert.StartsWith("NoDisponeDocumentoMifid", DemoApp.Answer().Message);

        _ = mifid.ContratoMarcoCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<ContratosUsuarioMiFIDWelcomeViewModel>()).RevisarContratoCommand.ExecuteAsync();
        var contrato = Loaded(DemoApp.Screen<ContratosUsuarioMiFIDDetalleViewModel>());
        Assert.False(contrato.AceptarCondicionesCommand.CanExecute());
    }

    // The operations list's partial repayment finds no loan of the demo that can be
    // partly repaid; the loans screen's operation opens it for the loan shown, which is repaid
    // from an account keeping the instalment, signed, to its confirmation and summary.
    [Fact]
    public void RepaysPartOfALoanFromTheLoansScreen()
    {
        Operacion("Préstamos", "Amortización parcial");
        DemoApp.Screen<AmortizacionPrestamoParcialViewModel>();
        Assert.Equal("SinPrestamos", DemoApp.Answer().Message);
        DemoApp.Screen<HomeResumenViewModel>();

        _ = DemoApp.Screen<HomeResumenViewModel>().NavegarAMisProductosCommand.ExecuteAsync();
        var productos = Loaded(DemoApp.Screen<MisProductosViewModel>());
        _ = productos.SeleccionarProductoCommand.ExecuteAsync(productos.Productos.SelectMany(g => g).First(p => p.TipoProducto == "Financiacion_PRESTAMOS"));
        var prestamos = Loaded(DemoApp.Screen<PrestamosViewModel>());
        prestamos.OperartionItemClickedCommand.Execute(prestamos.Operations.Single(o => o.Titulo == "Amortización parcial"));
        var amortizacion = DemoApp.Screen<AmortizacionPrestamoParcialViewModel>();
        DemoApp.Answer();
        Loaded(amortizacion);
        Run(amortizacion.SeleccionarCuentaCommand.ExecuteAsync(amortizacion.Cuentas[0]));
        Run(amortizacion.SiguienteCuentaCargoCommand.ExecuteAsync());
        amortizacion.ImporteStr = "10";
        Assert.False(amortizacion.SiguienteImporteCommand.CanExecute());
        amortizacion.ImporteStr = "100";
        Run(amortizacion.SiguienteImporteCommand.ExecuteAsync());
        if (amortizacion.MantenerCuotaCommand.CanExecute())
        {
            var cuota = amortizacion.MantenerCuotaCommand.ExecuteAsync();
            DemoApp.Answer();
            Run(cuota);
        }
        _ = amortizacion.AmortizarPrestamoCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<AmortizacionPrestamoParcialDetalleViewModel>()).IrAFirmaCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<AmortizacionPrestamoParcialFirmaViewModel>());
        DemoApp.Until(() => firma.Firma != null, "the signing key's control");
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<AmortizacionPrestamoParcialConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<AmortizacionPrestamoParcialResumenViewModel>();
        Assert.IsType<AmortizacionPrestamoParcialResumenView>(DemoApp.Fragments[^1]);
    }

    // The total repayment of a loan picked among the demo's two, charged to an account,
    // its detail, signed, to its confirmation and summary.
    [Fact]
    public void CancelsALoan()
    {
        Operacion("Préstamos", "Cancelar préstamo");
        var cancelar = DemoApp.Screen<CancelarPrestamoViewModel>();
        DemoApp.Answer();
        Loaded(cancelar);
        Assert.Equal(2, cancelar.Prestamos.Count);
        Run(cancelar.SeleccionarPrestamoCommand.ExecuteAsync(cancelar.Prestamos.MinBy(p => p.Pendiente.AmountValue)));
        Run(cancelar.SiguientePrestamoCommand.ExecuteAsync());
        Run(cancelar.SeleccionarCuentaCommand.ExecuteAsync(cancelar.Cuentas.MaxBy(c => c.SaldoCapital.AmountValue)));
        Run(cancelar.SiguienteCuentaCargoCommand.ExecuteAsync());
        _ = cancelar.CancelarPrestamoCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<CancelarPrestamoDetalleViewModel>()).CancelarPrestamoCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<CancelarPrestamoFirmaViewModel>());
        DemoApp.Until(() => firma.Firma != null, "the signing key's control");
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<CancelarPrestamoConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<CancelarPrestamoResumenViewModel>();
        Assert.IsType<CancelarPrestamoResumenView>(DemoApp.Fragments[^1]);
    }

    // Opens a product of that kind from the home summary's "my products".
    static MisProductosViewModel Producto(string tipo)
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().NavegarAMisProductosCommand.ExecuteAsync();
        var productos = Loaded(DemoApp.Screen<MisProductosViewModel>());
        _ = productos.SeleccionarProductoCommand.ExecuteAsync(productos.Productos.SelectMany(g => g).First(p => p.TipoProducto == tipo));
        return productos;
    }

    // My products' loan lists its movements and its instalments (its detail:
    // ScreensLiPTests); a leasing of my products shows its conditions.
    [Fact]
    public void ALoanListsItsMovementsAndInstalmentsAndALeasingItsConditions()
    {
        var productos = Producto("Financiacion_PRESTAMOS");
        var prestamos = Loaded(DemoApp.Screen<PrestamosViewModel>());
        Run(prestamos.SeleccionarTabMovimientosCommand.ExecuteAsync());
        Assert.NotEmpty(prestamos.Movimientos.SelectMany(g => g));
        Run(prestamos.SeleccionarTabAmortizacionesCommand.ExecuteAsync());
        Assert.NotEmpty(prestamos.Amortizaciones);

        DemoApp.Top.OnBackPressed();
        Assert.Same(productos, DemoApp.Screen<MisProductosViewModel>());
        _ = productos.SeleccionarProductoCommand.ExecuteAsync(productos.Productos.SelectMany(g => g).First(p => p.TipoProducto == "Financiacion_LEASING"));
        var leasing = Loaded(DemoApp.Screen<LeasingRentingViewModel>());
        Assert.NotEmpty(leasing.LeasingRentingCarrusel);
        Assert.NotNull(leasing.SaldoActual);
    }

    // A loan's movements are filtered by a period that must be chosen first (going back from the
    // filter keeps them); last month's leaves out the demo's movement of today, and the screen
    // says there is none.
    [Fact]
    public void ALoansMovementsAreFilteredByAChosenPeriod()
    {
        Producto("Financiacion_PRESTAMOS");
        var prestamos = Loaded(DemoApp.Screen<PrestamosViewModel>());
        Run(prestamos.SeleccionarTabMovimientosCommand.ExecuteAsync());
        Assert.NotEmpty(prestamos.Movimientos.SelectMany(g => g));
        var filtrando = prestamos.FiltrarCommand.ExecuteAsync();
        Loaded(DemoApp.Screen<PrestamosFiltroViewModel>());
        DemoApp.Top.OnBackPressed();
        Run(filtrando);
        Assert.NotEmpty(prestamos.Movimientos.SelectMany(g => g));
        filtrando = prestamos.FiltrarCommand.ExecuteAsync();
        var filtro = Loaded(DemoApp.Screen<PrestamosFiltroViewModel>());
        Assert.False(filtro.FiltrarCommand.CanExecute());
        filtro.SeleccionarMesAnteriorCommand.Execute();
        _ = filtro.FiltrarCommand.ExecuteAsync();
        Run(filtrando);
        Assert.Equal("Mes Anterior", Assert.Single(prestamos.FiltrosAplicados).Value);
        Assert.Empty(prestamos.Movimientos);
        Assert.Equal("Actualmente no dispones de ningún movimiento", prestamos.NoDataStr);
    }

    // My products' fund account lists its funds, orders and movements; the account's
    // detail; a fund of it, and that fund's detail.
    [Fact]
    public void AFundAccountListsItsFundsOrdersAndMovements()
    {
        Producto("Inversion_FONDOS");
        var fondos = Loaded(DemoApp.Screen<FondosViewModel>());
        Assert.NotEmpty(fondos.Fondos);
        Run(fondos.SeleccionarTabOrdenesCommand.ExecuteAsync());
        Assert.NotEmpty(fondos.Ordenes.SelectMany(g => g));
        Run(fondos.SeleccionarTabMovimientosCommand.ExecuteAsync());
        Assert.NotEmpty(fondos.Movimientos.SelectMany(g => g));
        _ = fondos.VerDetalleProductoCommand.ExecuteAsync(fondos.CuentaFondoSeleccionada);
        Loaded(DemoApp.Screen<CuentaFondoDetailViewModel>());

        DemoApp.Top.OnBackPressed();
        Assert.Same(fondos, DemoApp.Screen<FondosViewModel>());
        Run(fondos.SeleccionarTabFondosInversionCommand.ExecuteAsync());
        _ = fondos.SeleccionarFondoCommand.ExecuteAsync(fondos.Fondos[0]);
        var fondo = Loaded(DemoApp.Screen<FondosInversionViewModel>());
        _ = fondo.VerDetalleFondoCommand.ExecuteAsync(fondo.Fondos[0]);
        Loaded(DemoApp.Screen<FondoInversionDetailViewModel>());
    }

    // A fund of the account lists only its own movements: the account's (the demo's are
    // all of a fund that the account doesn't hold) are left out, and the fund says it has none.
    [Fact]
    public void AFundListsOnlyItsOwnMovements()
    {
        Producto("Inversion_FONDOS");
        var fondos = Loaded(DemoApp.Screen<FondosViewModel>());
        Run(fondos.SeleccionarTabMovimientosCommand.ExecuteAsync());
        var isins = fondos.Movimientos.SelectMany(g => g).Select(m => m.ISIN).ToList();
        Assert.NotEmpty(isins);
        Run(fondos.SeleccionarTabFondosInversionCommand.ExecuteAsync());
        _ = fondos.SeleccionarFondoCommand.ExecuteAsync(fondos.Fondos.First(f => !isins.Contains(f.CodigoISIN)));
        var fondo = Loaded(DemoApp.Screen<FondosInversionViewModel>());
        Run(fondo.SeleccionarTabMovimientosCommand.ExecuteAsync());
        Assert.Null(fondo.Movimientos);
        Assert.Equal((true, "NoMovimientos"), (fondo.NoData, fondo.NoDataStr));
    }

    // My products' pension plan account, one of its plans with its movements,
    // and the plan's detail.
    [Fact]
    public void APensionPlanAccountOpensItsPlanAndThePlansDetail()
    {
        Producto("Inversion_PLANES_PENSION");
        var cuentas = Loaded(DemoApp.Screen<CuentasPensionesViewModel>());
        _ = cuentas.SeleccionarPlanPensionesCommand.ExecuteAsync(cuentas.PlanesPensiones[0]);
        var planes = Loaded(DemoApp.Screen<PlanesPensionesViewModel>());
        Run(planes.SeleccionarTabMovimientosCommand.ExecuteAsync());
        Assert.NotEmpty(planes.Movimientos.SelectMany(g => g));
        _ = planes.VerDetallePlanPensionesCommand.ExecuteAsync(planes.PlanesPensiones[0]);
        Loaded(DemoApp.Screen<PensionDetailViewModel>());
    }

    // Going back from a plan's filter keeps the plan's filter: a month picked on the next visit
    // is applied.
    [Fact]
    public void GoingBackFromAPensionPlansFilterKeepsItsFilter()
    {
        Producto("Inversion_PLANES_PENSION");
        var cuentas = Loaded(DemoApp.Screen<CuentasPensionesViewModel>());
        _ = cuentas.SeleccionarPlanPensionesCommand.ExecuteAsync(cuentas.PlanesPensiones[0]);
        var planes = Loaded(DemoApp.Screen<PlanesPensionesViewModel>());
        var filtrar = planes.FiltrarCommand.ExecuteAsync();
        Loaded(DemoApp.Screen<PlanesPensionesFiltroViewModel>());
        DemoApp.Top.OnBackPressed();
        Run(filtrar);
        filtrar = planes.FiltrarCommand.ExecuteAsync();
        var filtro = Loaded(DemoApp.Screen<PlanesPensionesFiltroViewModel>());
        filtro.SeleccionarMesActualCommand.Execute();
        Run(filtro.FiltrarCommand.ExecuteAsync());
        Run(filtrar);
        Assert.Equal("MesActual", planes.FiltrosAplicados.Single().Key);
    }

    // A plan's transfer order opens its detail with the destination plan and the signatures that
    // the service gives for it.
    [Fact]
    public void APensionPlansTransferOrderShowsItsDetail()
    {
        Producto("Inversion_PLANES_PENSION");
        var cuentas = Loaded(DemoApp.Screen<CuentasPensionesViewModel>());
        _ = cuentas.SeleccionarPlanPensionesCommand.ExecuteAsync(cuentas.PlanesPensiones[0]);
        var planes = Loaded(DemoApp.Screen<PlanesPensionesViewModel>());
        Run(planes.SeleccionarTabOrdenesCommand.ExecuteAsync());
        var traspaso = planes.Ordenes.SelectMany(g => g).First(o => o.TipoOperacion == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.TipoOperacionPlanesEnum.TRASPASO);
        _ = planes.VerDetalleOrdenesCommand.ExecuteAsync(traspaso);

        var detalle = Loaded(DemoApp.Screen<OrdenPensionDetailViewModel>());
        Assert.Equal(("Plan Demo 1", "1 firma"), (detalle.PlanPensionesDestino, detalle.FirmasAceptadas));
    }

    // My products' pension plan account shows its detail: the account passed, its opening date
    // and conditions from the service.
    [Fact]
    public void APensionPlanAccountShowsItsDetail()
    {
        Producto("Inversion_PLANES_PENSION");
        var cuentas = Loaded(DemoApp.Screen<CuentasPensionesViewModel>());
        _ = cuentas.VerDetalleCuentaPlanPensionesCommand.ExecuteAsync(cuentas.CuentaCarruselSeleccionada);
        var detalle = Loaded(DemoApp.Screen<CuentaPensionDetailViewModel>());
        Assert.Equal((cuentas.CuentaCarruselSeleccionada.Numero, "Sin condiciones"), (detalle.NumeroCuenta, detalle.Condiciones));
        Assert.NotNull(detalle.FechaApertura);
    }

    // My products' employment pension plan account opens one of its plans with its
    // movements (the plan's detail stops on the demo's answer, which lacks the situation texts
    // that it reads).
    [Fact]
    public void AnEmploymentPensionPlanAccountOpensItsPlanWithItsMovements()
    {
        Producto("Inversion_PLANES_EMPLEO");
        var cuentas = Loaded(DemoApp.Screen<CuentasPlanPensionesEmpleoViewModel>());
        _ = cuentas.SeleccionarPlanPensionesEmpleoCommand.ExecuteAsync(cuentas.PlanesPensionesEmpleo[0]);
        var planes = Loaded(DemoApp.Screen<PlanesPensionesEmpleoViewModel>());
        Run(planes.SeleccionarTabMovimientosCommand.ExecuteAsync());
        Assert.NotEmpty(planes.Movimientos.SelectMany(g => g));
    }

    // Taking out a loan from the operations list asks first for the authorisation to use
    // the personal data, as the demo's data-protection consents are not given.
    [Fact]
    public void TakingOutALoanAsksForTheDataAuthorisation()
    {
        Operacion("Préstamos", "Contratar préstamo");
        DemoApp.Screen<ContratarPrestamoViewModel>();
        Assert.StartsWith("Antes de continuar necesitamos tu autorización", DemoApp.Answer().Message);
    }

    // A fund of an account sold in part (an amount above the fund's balance can't go on)
    // or whole: the sale simulated, its detail, signed, to its confirmation and summary with the
    // fund and the amount sold.
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void SellsAFund(bool parcial)
    {
        Operacion("Fondos de inversion", "Vender fondo");
        var venta = Loaded(DemoApp.Screen<VenderFondoInversionViewModel>());
        if (venta.Fondos == null)
        {
            Run(venta.SeleccionarCuentaCommand.ExecuteAsync(venta.Cuentas[0]));
            Run(venta.SiguienteCuentaCommand.ExecuteAsync());
        }
        Run(venta.SeleccionarFondoCommand.ExecuteAsync(venta.Fondos[0]));
        Run(venta.SiguienteFondosCommand.ExecuteAsync());
        double importe = venta.FondoSeleccionado.SaldoPatrimonial.AmountValue;
        if (parcial)
        {
            Run(venta.SeleccionarTabParcialCommand.ExecuteAsync());
            venta.Importe = "100000000";
            Assert.False(venta.VenderFondoCommand.CanExecute());
            importe = (int)importe / 2;
            venta.Importe = importe.ToString();
        }
        else
        {
            Run(venta.SeleccionarTabTotalCommand.ExecuteAsync());
        }
        _ = venta.VenderFondoCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<VenderFondoInversionDetalleViewModel>()).VenderFondoCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<VenderFondoInversionFirmaViewModel>());
        DemoApp.Until(() => firma.Firma != null, "the signing key's control");
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<VenderFondoInversionConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();
        var resumen = Loaded(DemoApp.Screen<VenderFondoInversionResumenViewModel>());
        Assert.IsType<VenderFondoInversionResumenView>(DemoApp.Fragments[^1]);
        Assert.Equal(venta.FondoSeleccionado.Nombre, resumen.Fondo);
        Assert.Equal(importe, resumen.Importe.AmountValue);
    }

    // A fund account opened from the operations list: the charge account, its contract
    // and annex read and accepted, signed, to its confirmation and summary.
    [Fact]
    public void OpensAFundAccount()
    {
        Operacion("Fondos de inversion", "Alta cuenta de fondos");
        var alta = Loaded(DemoApp.Screen<AltaCuentaFondosViewModel>());
        Run(alta.SeleccionarCuentaCommand.ExecuteAsync(alta.Cuentas[0]));
        Run(alta.SiguienteCuentaCargoCommand.ExecuteAsync());
        Leer(alta.DescargarContratoCommand.ExecuteAsync());
        Leer(alta.DescargarAnexoCommand.ExecuteAsync());
        Run(alta.AceptarCondicionesCommand.ExecuteAsync());
        Run(alta.SiguienteAceptacionCommand.ExecuteAsync());
        _ = alta.AltaCuentaCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<AltaCuentaFondosFirmaViewModel>());
        DemoApp.Until(() => firma.Firma != null, "the signing key's control");
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<AltaCuentaFondosConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<AltaCuentaFondosResumenViewModel>();
        Assert.IsType<AltaCuentaFondosResumenView>(DemoApp.Fragments[^1]);
    }

    // A fund account's conditions can't be accepted before its contract and annex are
    // both read, nor its opening go on before they are accepted; another charge account picked
    // asks for them again.
    [Fact]
    public void AFundAccountsConditionsAreAcceptedOnceBothDocumentsAreRead()
    {
        Operacion("Fondos de inversion", "Alta cuenta de fondos");
        var alta = Loaded(DemoApp.Screen<AltaCuentaFondosViewModel>());
        Run(alta.SeleccionarCuentaCommand.ExecuteAsync(alta.Cuentas[0]));
        Run(alta.SiguienteCuentaCargoCommand.ExecuteAsync());
        Leer(alta.DescargarContratoCommand.ExecuteAsync());
        Assert.False(alta.AceptarCondicionesCommand.CanExecute());
        Leer(alta.DescargarAnexoCommand.ExecuteAsync());
        Assert.False(alta.SiguienteAceptacionCommand.CanExecute());
        Run(alta.AceptarCondicionesCommand.ExecuteAsync());
        Assert.True(alta.SiguienteAceptacionCommand.CanExecute());
        Run(alta.SeleccionarCuentaCommand.ExecuteAsync(alta.Cuentas[1]));
        Assert.False(alta.AceptarCondicionesCommand.CanExecute());
        Assert.False(alta.AltaCuentaCommand.CanExecute());
    }

    // A securities account opened from the operations list: the charge account, its
    // contract and annex read and accepted, signed, to its confirmation and summary.
    [Fact]
    public void OpensASecuritiesAccount()
    {
        Operacion("Valores", "Alta cuenta de valores");
        var alta = Loaded(DemoApp.Screen<AltaCuentaValoresViewModel>());
        Run(alta.SeleccionarCuentaCommand.ExecuteAsync(alta.Cuentas[0]));
        Run(alta.SiguienteCuentaCargoCommand.ExecuteAsync());
        Leer(alta.DescargarContratoCommand.ExecuteAsync());
        Leer(alta.DescargarAnexoCommand.ExecuteAsync());
        Run(alta.AceptarCondicionesCommand.ExecuteAsync());
        Run(alta.SiguienteAceptacionCommand.ExecuteAsync());
        _ = alta.AltaCuentaCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<AltaCuentaValoresFirmaViewModel>());
        DemoApp.Until(() => firma.Firma != null, "the signing key's control");
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<AltaCuentaValoresConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<AltaCuentaValoresResumenViewModel>();
        Assert.IsType<AltaCuentaValoresResumenView>(DemoApp.Fragments[^1]);
    }

    // The whole of a pension plan moved to another plan of the account from the
    // operations list, its detail, signed, to its confirmation (the app's toolbar hidden) and summary.
    [Fact]
    public void MovesAPensionPlanToAnotherPlan()
    {
        Operacion("Planes de Pensiones", "Traspaso de planes");
        var traspaso = Loaded(DemoApp.Screen<TraspasoInternoPensionesViewModel>());
        if (traspaso.PlanesPensionesOrigen == null)
        {
            Run(traspaso.SeleccionarCuentaPlanPensionesCommand.ExecuteAsync(traspaso.CuentasPlanPensiones[0]));
            Run(traspaso.SiguienteCuentasPlanPensionesCommand.ExecuteAsync());
        }
        Run(traspaso.SeleccionarPlanPensionesOrigenCommand.ExecuteAsync(traspaso.PlanesPensionesOrigen[0]));
        Run(traspaso.SiguientePlanPensionesOrigenCommand.ExecuteAsync());
        Run(traspaso.SeleccionarPlanPensionesDestinoCommand.ExecuteAsync(traspaso.PlanesPensionesDestino[0]));
        Run(traspaso.SiguientePlanPensionesDestinoCommand.ExecuteAsync());
        Run(traspaso.SeleccionarTabTotalCommand.ExecuteAsync());
        _ = traspaso.ContinuarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<TraspasoInternoPensionesDetalleViewModel>()).ContinuarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<TraspasoInternoPensionesFirmaViewModel>());
        DemoApp.Until(() => firma.Firma != null, "the signing key's control");
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        var confirmacion = Loaded(DemoApp.Screen<TraspasoInternoPensionesConfirmacionViewModel>());
        DemoApp.Until(() => DemoApp.Top.FindViewById(TorteZa.Droid.Resource.Id.toolbar).Visibility == Android.Views.ViewStates.Gone, "the app's toolbar hidden");
        _ = confirmacion.VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<TraspasoInternoPensionesResumenViewModel>();
        Assert.IsType<TraspasoInternoPensionesResumenView>(DemoApp.Fragments[^1]);
    }

    // The whole of a fund moved to another fund picked in the fund finder, from the
    // operations list: its detail accepted, to its pre-contract, which can't be accepted before
    // its documents are read (the demo's are on the fund houses' web hosts, which don't answer:
    // a document that fails to open isn't counted as read).
    [Fact]
    public void MovesAFundToAnotherFundUpToItsPreContract()
    {
        Operacion("Fondos de inversion", "Traspasar fondo");
        var traspaso = Loaded(DemoApp.Screen<TraspasarFondoInversionViewModel>());
        if (traspaso.Fondos == null)
        {
            Run(traspaso.SeleccionarCuentaCommand.ExecuteAsync(traspaso.Cuentas[0]));
            Run(traspaso.SiguienteCuentaCommand.ExecuteAsync());
        }
        Run(traspaso.SeleccionarFondoCommand.ExecuteAsync(traspaso.Fondos[0]));
        Run(traspaso.SiguienteFondosCommand.ExecuteAsync());
        var eligiendo = traspaso.VerFondosCommand.ExecuteAsync(traspaso.Familias[0]);
        var buscador = Loaded(DemoApp.Screen<CompraFondoInversionBuscadorViewModel>());
        Run(buscador.SeleccionarFondoCommand.ExecuteAsync(buscador.Fondos.First(f => f.Nombre != traspaso.FondoSeleccionado.Nombre)));
        _ = buscador.ContinuarCommand.ExecuteAsync();
        Run(eligiendo);
        Run(traspaso.SiguienteFondosDestinoCommand.ExecuteAsync());
        Run(traspaso.SeleccionarTabTotalCommand.ExecuteAsync());
        _ = traspaso.TraspasarFondoCommand.ExecuteAsync();
        var detalle = Loaded(DemoApp.Screen<TraspasarFondoInversionDetalleViewModel>());
        Run(detalle.AceptarCommand.ExecuteAsync());
        _ = detalle.TraspasarFondoCommand.ExecuteAsync();
        var precontrato = Loaded(DemoApp.Screen<TraspasarFondoInversionPrecontratoViewModel>());
        Assert.NotEmpty(precontrato.DocumentosFondosRequeridos);
        Assert.False(precontrato.AceptarCommand.CanExecute());
        var documento = precontrato.DocumentosFondosRequeridos[0];
        var lectura = precontrato.SeleccionarDocumentoCommand.ExecuteAsync(documento);
        DemoApp.Answer();
        Run(lectura);
        Assert.False(documento.Leido);
    }

    // A one-off contribution to a pension plan from the plan account's operations (the
    // demo's products don't make the user one with plans, so all operations doesn't list it),
    // without the help to choose a plan: an amount below the minimum can't go on; its detail,
    // signed, to its confirmation and summary with the plan and the amount.
    [Fact]
    public void MakesAOneOffContributionToAPensionPlan()
    {
        Producto("Inversion_PLANES_PENSION");
        var cuentas = Loaded(DemoApp.Screen<CuentasPensionesViewModel>());
        DemoApp.Until(() => cuentas.Operations != null, "the account's operations");
        cuentas.OperartionItemClickedCommand.Execute(cuentas.Operations.Single(o => o.Titulo == "Aportación Extraordinaria"));
        DemoApp.Answer(AlertDialog.ButtonNegative);
        var aportacion = Loaded(DemoApp.Screen<AportacionExtraordinariaPensionesViewModel>());
        if (aportacion.CuentasPlanPensionesSeleccionada == null)
        {
            Run(aportacion.SeleccionarCuentaPlanPensionesCommand.ExecuteAsync(aportacion.CuentasPlanPensiones[0]));
            Run(aportacion.SiguienteCuentasPlanPensionesCommand.ExecuteAsync());
        }
        if (aportacion.PlanPensionesSeleccionado == null)
        {
            Run(aportacion.SeleccionarPlanPensionesCommand.ExecuteAsync(aportacion.PlanesPensiones[0]));
            Run(aportacion.SiguientePlanPensionesCommand.ExecuteAsync());
        }
        aportacion.Importe = "4";
        Assert.False(aportacion.ContinuarCommand.CanExecute());
        aportacion.Importe = "600";
        _ = aportacion.ContinuarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<AportacionExtraordinariaPensionesDetalleViewModel>()).ContinuarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<AportacionExtraordinariaPensionesFirmaViewModel>());
        DemoApp.Until(() => firma.Firma != null, "the signing key's control");
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<AportacionExtraordinariaPensionesConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();
        var resumen = Loaded(DemoApp.Screen<AportacionExtraordinariaPensionesResumenViewModel>());
        Assert.IsType<AportacionExtraordinariaPensionesResumenView>(DemoApp.Fragments[^1]);
        Assert.Equal(aportacion.PlanPensionesSeleccionado.Nombre, resumen.NombrePlanPension);
        Assert.Equal(600, resumen.Importe.AmountValue);
    }

    // A periodic contribution to a pension plan from the operations list: a fixed
    // quarterly amount with a yearly increase; an amount of letters can't go on, nor an amount
    // below the minimum of a periodicity picked after it; its detail, signed, to its
    // confirmation and summary.
    [Fact]
    public void SetsUpAPeriodicContributionToAPensionPlan()
    {
        Operacion("Planes de Pensiones", "Aportación Periódica");
        var aportacion = Loaded(DemoApp.Screen<AportacionPeriodicaPensionesViewModel>());
        if (aportacion.PlanesPensiones == null)
        {
            Run(aportacion.SeleccionarCuentaPlanPensionesCommand.ExecuteAsync(aportacion.CuentasPlanPensiones[0]));
            Run(aportacion.SiguienteCuentasPlanPensionesCommand.ExecuteAsync());
        }
        if (aportacion.PlanPensionesSeleccionado == null)
        {
            Run(aportacion.SeleccionarPlanPensionesCommand.ExecuteAsync(aportacion.PlanesPensiones[0]));
            Run(aportacion.SiguientePlanPensionesCommand.ExecuteAsync());
        }
        Run(aportacion.SeleccionarAportacionCommand.ExecuteAsync(aportacion.TiposAportacion.First(t => t.TipoAportacion != Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.TipoAumentoCuotaPlanesEnum.Porcentual)));
        Run(aportacion.SiguienteTipoAportacionCommand.ExecuteAsync());
        Run(aportacion.SeleccionarPeriodicidadCommand.ExecuteAsync(aportacion.Periodicidades.First(p => p.Key != -1)));
        aportacion.ImporteIncremental = "10";
        aportacion.Importe = "cien";
        Assert.False(aportacion.ContinuarCommand.CanExecute());
        aportacion.Importe = "100";
        Run(aportacion.SeleccionarPeriodicidadCommand.ExecuteAsync(aportacion.Periodicidades.First(p => p.Value == "Anual")));
        Assert.False(aportacion.ContinuarCommand.CanExecute());
        aportacion.Importe = "300";
        _ = aportacion.ContinuarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<AportacionPeriodicaPensionesDetalleViewModel>()).ContinuarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<AportacionPeriodicaPensionesFirmaViewModel>());
        DemoApp.Until(() => firma.Firma != null, "the signing key's control");
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<AportacionPeriodicaPensionesConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<AportacionPeriodicaPensionesResumenViewModel>();
        Assert.IsType<AportacionPeriodicaPensionesResumenView>(DemoApp.Fragments[^1]);
    }
}
