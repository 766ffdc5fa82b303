using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace TorteZa.Tests;

/// <summary>
/// More of the loan, fund, securities and pension plan jobs: buying, finding and
/// comparing funds, external switches and transfers, employment plan contributions and the loan
/// simulation, run from the demo's operations list and its products as the app opens them.
/// </summary>
public class JobsInversion2Tests
{
    static T Loaded<T>(T viewModel) where T : MvvmCross.ViewModels.MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    // Runs a command bound to a button and waits for it to end.
    static void Run(Task command) => DemoApp.Until(() => command.IsCompleted, "end of the command");

    // Opens the entry of that section and title of the operate menu's "all operations".
    static void Operacion(string seccion, string titulo)
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().GoToOperationsViewCommand.Execute();
        var operativas = DemoApp.Screen<OperativasViewModel>();
        DemoApp.Until(() => operativas.GroupedItems != null, "operations");
        _ = operativas.OperativaSelectedCommand.ExecuteAsync(operativas.GroupedItems.Single(g => g.Key == seccion).Single(e => e.Titulo == titulo));
    }

    // A fund bought from the operations list: the fund picked in the finder, which
    // reopened goes on with that fund, an amount, its detail accepted, to its pre-contract, read,
    // whose fund document is on the fund house's web host.
    [Fact]
    public void BuysAFundUpToItsPreContract()
    {
        Operacion("Fondos de inversion", "Comprar fondo");
        var compra = Loaded(DemoApp.Screen<CompraFondoInversionViewModel>());
        if (compra.Familias == null)
        {
            Run(compra.SeleccionarCuentaCommand.ExecuteAsync(compra.Cuentas[0]));
            Run(compra.SiguienteCuentaCommand.ExecuteAsync());
        }
        var eligiendo = compra.VerFondosCommand.ExecuteAsync(compra.Familias[0]);
        var buscador = Loaded(DemoApp.Screen<CompraFondoInversionBuscadorViewModel>());
        Run(buscador.SeleccionarFondoCommand.ExecuteAsync(buscador.Fondos[0]));
        _ = buscador.ContinuarCommand.ExecuteAsync();
        Run(eligiendo);
        eligiendo = compra.VerFondosCommand.ExecuteAsync(compra.Familias[0]);
        buscador = Loaded(DemoApp.Screen<CompraFondoInversionBuscadorViewModel>());
        Assert.True(buscador.ContinuarCommand.CanExecute());
        _ = buscador.ContinuarCommand.ExecuteAsync();
        Run(eligiendo);
        compra.Importe = "0";
        Assert.False(compra.ComprarFondoCommand.CanExecute());
        compra.Importe = "1500";
        _ = compra.ComprarFondoCommand.ExecuteAsync();
        var detalle = Loaded(DemoApp.Screen<CompraFondoInversionDetalleViewModel>());
        Run(detalle.AceptarCommand.ExecuteAsync());
        _ = detalle.ComprarFondoCommand.ExecuteAsync();
        var precontrato = Loaded(DemoApp.Screen<CompraFondoInversionPrecontratoViewModel>());
        var lectura = precontrato.LeerDocumentoCommand.ExecuteAsync();
        DemoApp.Screen<EmbedPdfWebViewModel>();
        DemoApp.Top.OnBackPressed();
        Run(lectura);
        Assert.True(precontrato.DocumentoLeido);
        var documento = precontrato.SeleccionarDocumentoCommand.ExecuteAsync(precontrato.DocumentosFondosRequeridos[0]);
        Assert.Equal("ErrorDownloadFile", DemoApp.Answer().Message);
        Run(documento);
        Assert.False(precontrato.AceptarCommand.CanExecute());
    }

    // The fund finder of the operations list filters its funds by risk level; two of
    // them compared in the comparer, and a third added there from its fund picker.
    [Fact]
    public void FindsFundsByRiskAndComparesThem()
    {
        Operacion("Fondos de inversion", "Buscador de fondos");
        var buscador = Loaded(DemoApp.Screen<BuscadorFondosViewModel>());
        Assert.False(buscador.AplicarFiltroCommand.CanExecute());
        var nivel = buscador.ListadoFondos.SelectMany(f => f.FondoValores).GroupBy(f => f.NivelRiesgo).MaxBy(g => g.Count()).Key;
        buscador.SeleccionarNivelRiesgoCommand.Execute(buscador.ListadoNivelesRiesgo.Single(n => n.Key.ToString() == nivel));
        Run(buscador.AplicarFiltroCommand.ExecuteAsync());
        var fondos = buscador.ListadoFondos.SelectMany(f => f.FondoValores).ToList();
        Assert.All(fondos, f => Assert.Equal(nivel, f.NivelRiesgo));
        buscador.SeleccionarFondoCommand.Execute(fondos[0]);
        Assert.False(buscador.CompararFondosCommand.CanExecute());
        buscador.SeleccionarFondoCommand.Execute(fondos[1]);
        buscador.CompararFondosCommand.Execute();
        var comparador = Loaded(DemoApp.Screen<ComparadorFondosViewModel>());
        Run(comparador.CompararCommand.ExecuteAsync());
        Assert.Equal(7, comparador.ResultadosComparacion.Count);
        Assert.Equal(new[] { fondos[0].CodigoISIN, fondos[1].CodigoISIN }, comparador.ResultadosComparacion[0].Data.Select(d => d.Descripcion));

        var anadiendo = comparador.SeleccionarFondosTresCommand.ExecuteAsync();
        var selector = Loaded(DemoApp.Screen<ComparadorFondoSeleccionarViewModel>());
        Run(selector.SeleccionarFondoCommand.ExecuteAsync(selector.ListadoFondos.First(f => !f.Seleccionado)));
        _ = selector.CompararCommand.ExecuteAsync();
        Run(anadiendo);
        Assert.Equal(3, comparador.ResultadosComparacion[0].Data.Count);
        Assert.IsType<ComparadorFondosView>(DemoApp.Fragments[^1]);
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

    // My products' renting opens the leasing and renting screen on that renting, with its
    // conditions.
    [Fact]
    public void ARentingShowsItsConditions()
    {
        Producto("Financiacion_RENTING");
        var renting = Loaded(DemoApp.Screen<LeasingRentingViewModel>());
        Assert.Equal("renting", renting.LeasingRentingCarruselSeleccionado.ClaseCuenta);
        Assert.False(renting.NoData);
        Assert.Equal("Renting", renting.TipoOperacion);
    }

    // The whole of a fund of another house, found by name, moved into a fund of the
    // account from the operations list: the demo's destination fund has share classes, one is
    // picked, and the switch comes back to its detail, which can't be accepted before its fund
    // document is read (on the fund house's web host).
    [Fact]
    public void MovesAnExternalFundInUpToItsDetail()
    {
        Operacion("Fondos de inversion", "Traspaso externo de fondos");
        var traspaso = Loaded(DemoApp.Screen<TraspasarFondoExternoInversionViewModel>());
        if (traspaso.CuentaSeleccionada == null)
        {
            Run(traspaso.SeleccionarCuentaCommand.ExecuteAsync(traspaso.Cuentas[0]));
            Run(traspaso.SiguienteCuentaCommand.ExecuteAsync());
        }
        var eligiendo = traspaso.VerFondosOrigenCommand.ExecuteAsync();
        var buscador = Loaded(DemoApp.Screen<TraspasarFondoExternoInversionBuscadorViewModel>());
        buscador.NombreISIN = "DE";
        Assert.False(buscador.BuscarCommand.CanExecute());
        buscador.NombreISIN = "DEMO";
        Run(buscador.BuscarCommand.ExecuteAsync());
        var origen = buscador.Fondos.First();
        Run(buscador.SeleccionarFondoCommand.ExecuteAsync(origen));
        _ = buscador.ContinuarCommand.ExecuteAsync();
        Run(eligiendo);
        Assert.Equal(origen.Nombre, traspaso.FondoOrigenSeleccionado.Nombre);
        Assert.False(traspaso.SiguienteFondosOrigenCommand.CanExecute());
        traspaso.CodigoCuentaParticipe = "123456";
        if (traspaso.RequiereNIFComercializadora)
            traspaso.ComercializadoraNIF = "A12345678";
        Run(traspaso.SiguienteFondosOrigenCommand.ExecuteAsync());
        eligiendo = traspaso.VerFondosDestinoCommand.ExecuteAsync(traspaso.Familias[0]);
        var destino = Loaded(DemoApp.Screen<TraspasarFondoExternoInversionBuscadorDestinoViewModel>());
        Run(destino.SeleccionarFondoCommand.ExecuteAsync(destino.Fondos.First()));
        _ = destino.ContinuarCommand.ExecuteAsync();
        Run(eligiendo);
        Run(traspaso.SiguienteFondosDestinoCommand.ExecuteAsync());
        Run(traspaso.SeleccionarTabTotalCommand.ExecuteAsync());
        _ = traspaso.TraspasarFondoCommand.ExecuteAsync();
        var subclase = Loaded(DemoApp.Screen<TraspasarFondoExternoInversionSubClaseViewModel>());
        Run(subclase.SeleccionarSubClaseCommand.ExecuteAsync(subclase.SubClases[^1]));
        _ = subclase.TraspasoExternoCommand.ExecuteAsync();
        var vuelta = DemoApp.Screen<TraspasarFondoExternoInversionViewModel>();
        Assert.NotSame(traspaso, vuelta);
        Loaded(vuelta);
        _ = vuelta.TraspasarFondoCommand.ExecuteAsync();
        var detalle = Loaded(DemoApp.Screen<TraspasarFondoExternoInversionDetalleViewModel>());
        Assert.Equal(origen.Nombre, detalle.FondoOrigenNombre);
        var lectura = detalle.DescargarPreContratoCommand.ExecuteAsync();
        DemoApp.Screen<EmbedPdfWebViewModel>();
        DemoApp.Top.OnBackPressed();
        Run(lectura);
        var documento = detalle.SeleccionarDocumentoCommand.ExecuteAsync(detalle.DocumentosFondosRequeridos[0]);
        Assert.Equal("ErrorDownloadFile", DemoApp.Answer().Message);
        Run(documento);
        Assert.False(detalle.AceptarCommand.CanExecute());
    }

    // The whole of another house's pension plan, found by name, moved into a plan of the
    // account from the operations list, to its detail, which can't go on before the plan's
    // documents are read (on the pension house's web host).
    [Fact]
    public void MovesAnExternalPensionPlanInUpToItsDetail()
    {
        Operacion("Planes de Pensiones", "Traspaso externo de planes");
        var traspaso = Loaded(DemoApp.Screen<PlanesPensionesTraspasoExternoViewModel>());
        if (traspaso.CuentasPlanPensionesSeleccionada == null)
        {
            Run(traspaso.SeleccionarCuentaPlanPensionesCommand.ExecuteAsync(traspaso.CuentasPlanPensiones[0]));
            Run(traspaso.SiguienteCuentasPlanPensionesCommand.ExecuteAsync());
        }
        var eligiendo = traspaso.SeleccionarPlanPensionesOrigenCommand.ExecuteAsync();
        var origenes = Loaded(DemoApp.Screen<PlanesPensionesTraspasoExternoOrigenViewModel>());
        var nombre = origenes.PlanesPensiones.Last().Nombre;
        origenes.TextoBusqueda = nombre.Substring(0, 5);
        Assert.All(origenes.PlanesPensiones, p => Assert.Contains(nombre.Substring(0, 5).ToLower(), p.Nombre.ToLower()));
        var origen = origenes.PlanesPensiones.First();
        origenes.SeleccionarPlanPensionesOrigenCommand.Execute(origen);
        _ = origenes.AceptarCommand.ExecuteAsync();
        Run(eligiendo);
        Assert.Same(origen, traspaso.PlanPensionesOrigenSeleccionado);
        Run(traspaso.SiguientePlanOrigenCommand.ExecuteAsync());
        eligiendo = traspaso.SeleccionarPlanPensionesDestinoCommand.ExecuteAsync();
        var destinos = Loaded(DemoApp.Screen<PlanesPensionesTraspasoExternoDestinoViewModel>());
        destinos.SeleccionarPlanCommand.Execute(destinos.PlanesPensiones.First());
        _ = destinos.AceptarCommand.ExecuteAsync();
        Run(eligiendo);
        Run(traspaso.SiguientePlanDestinoCommand.ExecuteAsync());
        Assert.False(traspaso.ContinuarCommand.CanExecute());
        Run(traspaso.SeleccionarTabTotalCommand.ExecuteAsync());
        _ = traspaso.ContinuarCommand.ExecuteAsync();
        var detalle = Loaded(DemoApp.Screen<PlanesPensionesTraspasoExternoDetalleViewModel>());
        Assert.Equal(traspaso.PlanPensionesDestinoSeleccionado.Nombre, detalle.NombrePlanPensionDestino);
        Assert.NotEmpty(detalle.Documentos);
        var documento = detalle.DescargarDocumentoCommand.ExecuteAsync(detalle.Documentos[0]);
        Assert.Equal("ErrorDownloadFile", DemoApp.Answer().Message);
        Run(documento);
        Assert.False(detalle.AceptarDocumentacionCommand.CanExecute());
        Assert.False(detalle.ContinuarCommand.CanExecute());
    }

    // An extra contribution to an employment pension plan from the operations list (which
    // offers it once my products have shown the plans: the demo's short product list names none):
    // the plan account and plan, the charge account, an amount above its balance can't go on; its
    // detail, signed, to its confirmation and summary.
    [Fact]
    public void MakesAnExtraContributionToAnEmploymentPensionPlan()
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().NavegarAMisProductosCommand.ExecuteAsync();
        Loaded(DemoApp.Screen<MisProductosViewModel>());
        DemoApp.Top.OnBackPressed();
        DemoApp.Screen<HomeResumenViewModel>().GoToOperationsViewCommand.Execute();
        var operativas = DemoApp.Screen<OperativasViewModel>();
        DemoApp.Until(() => operativas.GroupedItems != null, "operations");
        _ = operativas.OperativaSelectedCommand.ExecuteAsync(operativas.GroupedItems.Single(g => g.Key == "Planes de empleo").Single(e => e.Titulo == "Aportación Extraordinaria"));
        var aportacion = Loaded(DemoApp.Screen<AportacionExtraordinariaPlanPensionesEmpleoViewModel>());
        Run(aportacion.SeleccionarCuentaPlanPensionesEmpleoCommand.ExecuteAsync(aportacion.CuentasPlanPensionesEmpleo[0]));
        Run(aportacion.SiguienteCuentasPlanPensionesEmpleoCommand.ExecuteAsync());
        Run(aportacion.SeleccionarPlanPensionesEmpleoCommand.ExecuteAsync(aportacion.PlanesPensionesEmpleo[0]));
        Run(aportacion.SiguientePlanPensionesEmpleoCommand.ExecuteAsync());
        var cuenta = aportacion.Cuentas.MaxBy(c => c.SaldoCapital.AmountValue);
        Run(aportacion.SeleccionarCuentaCommand.ExecuteAsync(cuenta));
        Run(aportacion.SiguienteCuentaCommand.ExecuteAsync());
        aportacion.Importe = ((int)cuenta.SaldoCapital.AmountValue + 1).ToString();
        Run(aportacion.SiguienteImporteCommand.ExecuteAsync());
        Assert.False(aportacion.ContinuarCommand.CanExecute());
        aportacion.Importe = "100";
        Run(aportacion.SiguienteImporteCommand.ExecuteAsync());
        _ = aportacion.ContinuarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<AportacionExtraordinariaPlanPensionesEmpleoDetalleViewModel>()).ContinuarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<AportacionExtraordinariaPlanPensionesEmpleoFirmaViewModel>());
        DemoApp.Until(() => firma.Firma != null, "the signing key's control");
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<AportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<AportacionExtraordinariaPlanPensionesEmpleoResumenViewModel>();
        Assert.IsType<AportacionExtraordinariaPlanPensionesEmpleoResumenView>(DemoApp.Fragments[^1]);
    }

    // My products' employment pension plan account lists its orders; a pending extra
    // contribution cancelled from there, signed, to its confirmation.
    [Fact]
    public void CancelsAnExtraContributionToAnEmploymentPensionPlan()
    {
        Producto("Inversion_PLANES_EMPLEO");
        var cuentas = Loaded(DemoApp.Screen<CuentasPlanPensionesEmpleoViewModel>());
        Run(cuentas.SeleccionarTabConsultasCommand.ExecuteAsync());
        var orden = cuentas.Ordenes.SelectMany(g => g).First(o => o.AnularCommand != null);
        _ = orden.AnularCommand.ExecuteAsync(orden);
        var firma = Loaded(DemoApp.Screen<AnularAportacionExtraordinariaPlanPensionesEmpleoFirmaViewModel>());
        DemoApp.Until(() => firma.Firma != null, "the signing key's control");
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        Loaded(DemoApp.Screen<AnularAportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModel>());
        Assert.IsType<AnularAportacionExtraordinariaPlanPensionesEmpleoConfirmacionView>(DemoApp.Fragments[^1]);
    }
}
