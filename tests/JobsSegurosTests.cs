using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;

namespace TorteZa.Tests;

/// <summary>The insurance, receipts and taxes, and multi-signature jobs, run from the demo's home.</summary>
public class JobsSegurosTests
{
    static T Loaded<T>(T viewModel) where T : MvvmCross.ViewModels.MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    static (OperativasViewModel, Enlace) Operation(string titulo)
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().GoToOperationsViewCommand.Execute();
        var operativas = DemoApp.Screen<OperativasViewModel>();
        DemoApp.Until(() => operativas.GroupedItems != null, "operations");
        return (operativas, operativas.GroupedItems.SelectMany(g => g).First(e => e.Titulo == titulo));
    }

    // The car policy picked in my products opens the insurance screen on it, among the demo's
    // savings and partner-insurer policies, with its detail and its garages; the health policy
    // offers the medical directory and emergencies; the policy's detail opens.
    [Fact]
    public void InsurancePoliciesListAndDetail()
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().NavegarAMisProductosCommand.ExecuteAsync();
        var productos = Loaded(DemoApp.Screen<MisProductosViewModel>());
        var auto = productos.Productos.SelectMany(g => g).First(p => p.TipoProducto == "Seguros_SEGUROS_CYVELIN");
        _ = productos.SeleccionarProductoCommand.ExecuteAsync(auto);

        var seguros = Loaded(DemoApp.Screen<SegurosViewModel>());
        Assert.Equal(6, seguros.Seguros.Count());
        var seleccionado = seguros.Seguros.ElementAt(seguros.SeguroSeleccionadoIndex);
        Assert.Equal((auto.NumeroProducto, TipoSeguro.AUTO), (seleccionado.Numero, seleccionado.TipoSeguro));
        Assert.NotNull(seguros.DetalleSeguroCyvelin);
        Assert.Equal(new[] { "Talleres" }, seguros.Operations.Select(o => o.Titulo));
        seguros.SeleccionarSeguroCommand.ExecuteAsync(seguros.Seguros.ToList().FindIndex(s => s.TipoSeguro == TipoSeguro.SALUD)).Wait();
        Assert.Equal(new[] { "Cuadro médico", "Urgencias médicas" }, seguros.Operations.Select(o => o.Titulo));

        _ = seguros.VerDetalleSeguroCommand.ExecuteAsync();
        var detalle = Loaded(DemoApp.Screen<SeguroDetailViewModel>());
        Assert.Equal(TipoSeguro.SALUD, detalle.SeguroSeleccionado.TipoSeguro);
    }

    // Simulate / take out insurance from all operations offers the six insurances; the dental one
    // is quoted for the user as insured (with a payment frequency picked, not the hint) and taken
    // out: the legal information accepted, the card's address and the charge account given, to the
    // contract's detail, whose pre-contract document opens. The job stops there: the information
    // and the conditions still to be read are PDFs on the insurer's web site, which can't be
    // fetched here, so signing stays off.
    [Fact]
    public void QuotesAndTakesOutDentalInsurance()
    {
        var (operativas, contratar) = Operation("Simular / contratar seguro");
        _ = operativas.OperativaSelectedCommand.ExecuteAsync(contratar);
        var seguros = Loaded(DemoApp.Screen<ContratacionesSegurosViewModel>());
        Assert.Equal(new[] { typeof(SimulacionAutoWelcomeViewModel), typeof(SimulacionHogarWelcomeViewModel), typeof(SimulacionDentalWelcomeViewModel),
            typeof(SimulacionDecesosWelcomeViewModel), typeof(SimulacionSaludWelcomeViewModel), typeof(ContratacionSegurosVidaAppWelcomeViewModel) },
            seguros.SegurosDisponibles.Select(s => s.TargetViewModel));
        _ = seguros.SeleccionarSeguroCommand.ExecuteAsync(seguros.SegurosDisponibles.ElementAt(2));
        _ = Loaded(DemoApp.Screen<SimulacionDentalWelcomeViewModel>()).ContinuarCommand.ExecuteAsync();
        var asegurados = Loaded(DemoApp.Screen<SimulacionDentalAseguradosViewModel>());
        asegurados.SeleccionarIncluirteComoAseguradoCommand.Execute(true);
        _ = asegurados.ContinuarCommand.ExecuteAsync();
        var pago = Loaded(DemoApp.Screen<SimulacionDentalFormaPagoViewModel>());
        Assert.False(pago.SeleccionarFormaPagoCommand.CanExecute(pago.FormasPago.First()));
        pago.SeleccionarFormaPagoCommand.Execute(pago.FormasPago.Last());
        pago.FechaEfecto = DateTime.Today.AddDays(1);
        _ = pago.ContinuarCommand.ExecuteAsync();
        var proteccion = Loaded(DemoApp.Screen<SimulacionDentalProteccionDatosViewModel>());
        proteccion.AceptarCommand.ExecuteAsync().Wait();
        _ = proteccion.ContinuarCommand.ExecuteAsync();
        var presupuesto = Loaded(DemoApp.Screen<SimulacionDentalPresupuestoViewModel>());
        Assert.NotNull(presupuesto.PrimerRecibo);

        _ = presupuesto.ContratarCommand.ExecuteAsync();
        var informacion = Loaded(DemoApp.Screen<ContratacionDentalInformacionRelevanteViewModel>());
        informacion.AceptarCondicionesLegalesCommand.ExecuteAsync().Wait();
        _ = informacion.ContinuarCommand.ExecuteAsync();
        var contratacion = Loaded(DemoApp.Screen<ContratacionDentalViewModel>());
        contratacion.NumeroPiso = "1";
        contratacion.SiguienteDireccionEntregaTarjetaCommand.ExecuteAsync().Wait();
        contratacion.SeleccionarCuentaCommand.ExecuteAsync(contratacion.Cuentas[0]).Wait();
        _ = contratacion.ContinuarCommand.ExecuteAsync();
        var detalle = Loaded(DemoApp.Screen<ContratacionDentalDetalleViewModel>());
        detalle.LeerDocumentoPreContractualCommand.ExecuteAsync().Wait();

        Assert.True(detalle.PrecontractualLeido);
        Loaded(DemoApp.Screen<EmbedPdfWebViewModel>());
        Assert.False(detalle.FirmarCommand.CanExecute());
    }

    // The medical directory from all operations: medical staff and centres searched by speciality
    // and postal code (four digits can't be searched), the centres on the map listed and one
    // picked, its detail. The garages' search by windscreen workshop opens the locate-me map,
    // which the phone, with no position fix, leaves without a position to search from.
    [Fact]
    public void FindsAMedicalCentreAndAGarageSearchLocatesMe()
    {
        var (operativas, cuadroMedico) = Operation("Cuadro médico");
        _ = operativas.OperativaSelectedCommand.ExecuteAsync(cuadroMedico);
        _ = Loaded(DemoApp.Screen<CuadroMedicoWelcomeViewModel>()).AsistenciaSanitariaCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<CuadroMedicoSanitariaSelectorViewModel>()).MedicosYCentrosCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<CuadroMedicoSeleccionarTipoBusquedaViewModel>()).PorCodigoPostalCommand.ExecuteAsync();
        var busqueda = Loaded(DemoApp.Screen<CuadroMedicoPorCodigoPostalViewModel>());
        busqueda.SeleccionarEspecialidadCommand.Execute(busqueda.Especialidades.First(e => e.Key > 0));
        busqueda.CodigoPostal = "2800";
        Assert.False(busqueda.BuscarCommand.CanExecute());
        busqueda.CodigoPostal = "28001";
        _ = busqueda.BuscarCommand.ExecuteAsync();

        var mapa = Loaded(DemoApp.Screen<CuadroMedicoMapaResultadoViewModel>());
        Assert.NotEmpty(mapa.Markers);
        var eligiendo = mapa.IrAListaCommand.ExecuteAsync();
        var lista = Loaded(DemoApp.Screen<CuadroMedicoListaResultadoViewModel>());
        _ = lista.SeleccionarCentroCommand.ExecuteAsync(lista.Centros[^1]);
        DemoApp.Until(() => eligiendo.IsCompleted, "centre picked on the map");
        Assert.Same(mapa.Markers[^1], mapa.MarkerSeleccionado);
        _ = mapa.VerDetalleMarkerCommand.ExecuteAsync(mapa.MarkerSeleccionado);
        Loaded(DemoApp.Screen<CuadroMedicoDetalleViewModel>());

        _ = operativas.OperativaSelectedCommand.ExecuteAsync(operativas.GroupedItems.SelectMany(g => g).First(e => e.Titulo == "Talleres"));
        _ = Loaded(DemoApp.Screen<CuadroTalleresWelcomeViewModel>()).SeleccionarTallerLunasCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<CuadroTalleresLunasViewModel>()).LocalizameCommand.ExecuteAsync();
        var localizame = Loaded(DemoApp.Screen<CuadroTalleresLocalizameViewModel>());
        Assert.IsType<CuadroTalleresLocalizameView>(DemoApp.Fragments.Last());
        Assert.False(localizame.BuscarCommand.CanExecute());
    }

    // Direct debits: the account picked, one of its debits moved to another account (none can be
    // cancelled), the details, the signing key, the confirmation.
    [Fact]
    public void MovesADirectDebitToAnotherAccount()
    {
        var (operativas, domiciliaciones) = Operation("Domiciliaciones");
        _ = operativas.OperativaSelectedCommand.ExecuteAsync(domiciliaciones);
        var seleccion = Loaded(DemoApp.Screen<DomiciliacionesViewModel>());
        seleccion.SeleccionarCuentaCommand.ExecuteAsync(seleccion.Cuentas[0]).Wait();
        seleccion.SiguienteCuentaCommand.ExecuteAsync().Wait();
        seleccion.SeleccionarDomiciliacionCommand.ExecuteAsync(seleccion.Domiciliaciones[0]).Wait();
        Assert.False(seleccion.CancelarDomiciliacionCommand.CanExecute());
        Assert.False(seleccion.ModificarDomiciliacionesCommand.CanExecute());
        seleccion.HabilitarModificarDomiciliacionesCommand.ExecuteAsync().Wait();
        seleccion.SeleccionarCuentaDestinoCommand.ExecuteAsync(seleccion.CuentasDestino[0]).Wait();
        _ = seleccion.ModificarDomiciliacionesCommand.ExecuteAsync();

        _ = Loaded(DemoApp.Screen<DomiciliacionesDetalleViewModel>()).ContinuarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<DomiciliacionesFirmaViewModel>());
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<DomiciliacionesConfirmacionViewModel>());
    }

    // A refundable receipt of an account returned (a receipt that isn't refundable goes to the
    // error screen instead), signed with the key; a tax payment cancelled from the tax operations'
    // list, signed.
    [Fact]
    public void ReturnsAReceiptAndCancelsATaxPayment()
    {
        var (operativas, devolucion) = Operation("Devolución de recibos");
        _ = operativas.OperativaSelectedCommand.ExecuteAsync(devolucion);
        var recibos = Loaded(DemoApp.Screen<DevolucionRecibosViewModel>());
        recibos.SeleccionarCuentaCommand.ExecuteAsync(recibos.Cuentas[0]).Wait();
        recibos.SiguienteCuentaCommand.ExecuteAsync().Wait();
        recibos.SeleccionarReciboCommand.ExecuteAsync(recibos.Recibos.First(r => r.EsReembolsable)).Wait();
        _ = recibos.DevolverReciboCommand.ExecuteAsync();
        var devolver = Loaded(DemoApp.Screen<DevolucionRecibosDetalleViewModel>());
        devolver.Firma.ClaveFirma = "1234";
        _ = devolver.FirmarCommand.ExecuteAsync();
        Loaded(DemoApp.Screen<DevolucionRecibosConfirmacionViewModel>());

        _ = operativas.OperativaSelectedCommand.ExecuteAsync(operativas.GroupedItems.SelectMany(g => g).First(e => e.Titulo == "Consulta de operaciones"));
        var impuestos = Loaded(DemoApp.Screen<GestionAnulacionImpuestosViewModel>());
        Assert.Same(impuestos.Impuestos.Single(), impuestos.ImpuestoSeleccionado);
        _ = impuestos.AnularCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<GestionAnulacionImpuestosDetalleViewModel>()).ContinuarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<GestionAnulacionImpuestosFirmaViewModel>());
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        Loaded(DemoApp.Screen<GestionAnulacionImpuestosConfirmacionViewModel>());
    }

    // A tax paid from its link (the demo's rules leave out the operations' entry): the
    // account picked, the tax's data entered (no amount, or one written with a point, no going on), its detail, signed with
    // the key, to its confirmation and its summary with the account and the amount entered.
    [Fact]
    public void PaysATaxFromItsLink()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("PagoImpuestos", TipoAccion.InternalPage, "app:PagoImpuestos");
        var pago = Loaded(DemoApp.Screen<PagoImpuestosViewModel>());
        pago.SeleccionarCuentaCommand.ExecuteAsync(pago.Cuentas[0]).Wait();
        pago.Emisora = "123456";
        pago.Referencia = "123456789012";
        pago.IdentificacionJustificante = "123456789";
        pago.FechaDevengo = "05032024";
        Assert.False(pago.ContinuarCommand.CanExecute());
        pago.Importe = "30.35";
        Assert.False(pago.ContinuarCommand.CanExecute());
        pago.Importe = "30,35";
        _ = pago.ContinuarCommand.ExecuteAsync();

        _ = Loaded(DemoApp.Screen<PagoImpuestosDetalleViewModel>()).ContinuarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<PagoImpuestosFirmaViewModel>());
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<PagoImpuestosConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();

        var resumen = Loaded(DemoApp.Screen<PagoImpuestosResumenViewModel>());
        Assert.Equal((pago.Cuentas[0].Iban, 30.35), (resumen.IbanCuenta, resumen.Importe.Amount));
    }

    // A transfer waiting for signatures, opened for more information from the pending list and
    // signed from there with the signing key, to the confirmation.
    [Fact]
    public void SignsAPendingOperationFromItsInformation()
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().ConsultarOperacionesPendientesFirmaCommand.ExecuteAsync();
        var lista = Loaded(DemoApp.Screen<MultiFirmaOperacionesPendientesFirmaViewModel>());
        var operacion = lista.OperacionesPendientesFirma[1];
        _ = lista.MasInfoPendientesCommand.ExecuteAsync(operacion);

        var info = Loaded(DemoApp.Screen<MultiFirmaCuentasTraspasoACuentaInfoViewModel>());
        Assert.Equal(operacion.IdOperacion, info.InputParameter.FirmaPendiente.IdOperacion);
        _ = info.FirmarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<MultiFirmaIndividualFirmaViewModel>());
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();

        DemoApp.Screen<MultiFirmaIndividualConfirmacionViewModel>();
    }

    // The pending list filtered from 1,500 € shows neither of the demo's 333 € operations, and
    // still does after the filter is opened again and applied as it stands.
    [Fact]
    public void AnAmountFilterStaysWhenThePendingFilterIsAppliedAgain()
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().ConsultarOperacionesPendientesFirmaCommand.ExecuteAsync();
        var lista = Loaded(DemoApp.Screen<MultiFirmaOperacionesPendientesFirmaViewModel>());
        foreach (var importe in new[] { "1500", null })
        {
            var filtrar = lista.FiltrarCommand.ExecuteAsync();
            var filtro = Loaded(DemoApp.Screen<MultiFirmaFiltroViewModel>());
            if (importe != null)
                filtro.ImporteDesde = importe;
            _ = filtro.FiltrarCommand.ExecuteAsync();
            DemoApp.Until(() => filtrar.IsCompleted, "end of the filter");
            Assert.Empty(lista.OperacionesPendientesFirma);
        }
    }
}
