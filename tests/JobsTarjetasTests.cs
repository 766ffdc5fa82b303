using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModeloReemplazar;
using TorteZa.Droid;
using TorteZa.Droid.Views;
using TorteZa.Droid.Views.Simuladores.WebViewHelpers;

namespace TorteZa.Tests;

/// <summary>The cards' jobs, run from the demo's home.</summary>
public class JobsTarjetasTests
{
    static T Loaded<T>(T viewModel) where T : MvvmCross.ViewModels.MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    // The home's favourite card opens the cards, with that card's operations loaded.
    static TarjetasViewModel Tarjetas()
    {
        DemoApp.StartDemo();
        var home = DemoApp.Screen<HomeResumenViewModel>();
        DemoApp.Until(() => home.TarjetasFavoritas?.FirstOrDefault()?.ProductoFavorito != null, "favourite cards");
        _ = home.NavegarACarruselProductoFavoritoTarjetaSeleccionadoCommand.ExecuteAsync(home.TarjetasFavoritas.First().ProductoFavorito);
        var tarjetas = Loaded(DemoApp.Screen<TarjetasViewModel>());
        DemoApp.Until(() => tarjetas.Operations?.Count > 0, "card operations");
        return tarjetas;
    }

    // Signs with the signing key, once the signing screen has started the operation.
    static void Firmar(MvvmCross.ViewModels.MvxViewModel firma, Func<FirmaIdentidadViewModel> control, MvvmCross.Commands.IMvxAsyncCommand firmar)
    {
        Loaded(firma);
        DemoApp.Until(() => control() != null, "signing control");
        control().ClaveFirma = "1234";
        _ = firmar.ExecuteAsync();
    }

    static void Operacion(TarjetasViewModel tarjetas, string titulo)
        => tarjetas.OperartionItemClickedCommand.Execute(tarjetas.Operations.First(o => o.Titulo == titulo));

    // The card's "switch off/on" operation; the ATM use switched off, its details, the
    // signing key, the confirmation and its summary.
    [Fact]
    public void SwitchesOffTheCardsAtmUse()
    {
        Operacion(Tarjetas(), "Apagar/Encender tarjeta");
        var apagar = Loaded(DemoApp.Screen<ApagarEncenderTarjetaViewModel>());
        Assert.NotNull(apagar.TarjetaSeleccionada);
        Assert.False(apagar.ContinuarCommand.CanExecute());
        apagar.SeleccionarOperacionesCajeroCommand.ExecuteAsync().Wait();
        Assert.True(apagar.ContinuarCommand.CanExecute());
        _ = apagar.ContinuarCommand.ExecuteAsync();

        var detalle = Loaded(DemoApp.Screen<ApagarEncenderTarjetaDetalleViewModel>());
        _ = detalle.ContinuarCommand.ExecuteAsync();
        var firma = DemoApp.Screen<ApagarEncenderTarjetaFirmaViewModel>();
        Firmar(firma, () => firma.Firma, firma.FirmarCommand);
        var confirmacion = Loaded(DemoApp.Screen<ApagarEncenderTarjetaConfirmacionViewModel>());
        _ = confirmacion.VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<ApagarEncenderTarjetaResumenViewModel>();
    }

    // The card's "cancel" operation, reported lost; its details and the confirmation.
    [Fact]
    public void CancelsALostCard()
    {
        Operacion(Tarjetas(), "Anular tarjeta");
        var anular = Loaded(DemoApp.Screen<AnularTarjetaViewModel>());
        Assert.NotNull(anular.TarjetaSeleccionada);
        anular.SeleccionarExtravioCommand.Execute();
        Assert.False(anular.ContinuarCommand.CanExecute());
        anular.SiguienteSolicitudBloqueoCommand.ExecuteAsync().Wait();
        Assert.True(anular.ContinuarCommand.CanExecute());
        _ = anular.ContinuarCommand.ExecuteAsync();

        var detalle = Loaded(DemoApp.Screen<AnularTarjetaDetalleViewModel>());
        _ = detalle.ContinuarCommand.ExecuteAsync();
        DemoApp.Screen<AnularTarjetaConfirmacionViewModel>();
    }

    // The CVV step of the activation of the card pending it, picked in the cards ("activate" answered).
    static ActivarTarjetaCVVViewModel ActivationsCvv()
    {
        var tarjetas = Tarjetas();
        var pendiente = tarjetas.Tarjetas.First(t => t.ProductoFavorito.InformacionGeneral.Situacion == "pdte.activar");
        tarjetas.SelectedCardChangedCommand.ExecuteAsync(pendiente).Wait();
        DemoApp.Until(() => tarjetas.Operations?.Any(o => o.Titulo == "Activar tarjeta") == true, "activate operation");
        Operacion(tarjetas, "Activar tarjeta");
        DemoApp.Answer();

        return Loaded(DemoApp.Screen<ActivarTarjetaCVVViewModel>());
    }

    // The card pending activation, picked in the cards; "activate" asks first, then the
    // CVV, the documents, the signing key and the confirmation.
    [Fact]
    public void ActivatesTheCardPendingActivation()
    {
        var cvv = ActivationsCvv();
        cvv.CVV = "123";
        _ = cvv.ContinuarCommand.ExecuteAsync();
        var precontrato = Loaded(DemoApp.Screen<ActivarTarjetaPrecontractualViewModel>());
        if (precontrato.DescargarINEVisible)
            precontrato.DescargarINECommand.ExecuteAsync().Wait();
        precontrato.DescargarPreContractualCommand.ExecuteAsync().Wait();
        precontrato.AceptarCommand.ExecuteAsync().Wait();
        _ = precontrato.ContinuarCommand.ExecuteAsync();
        var activar = Loaded(DemoApp.Screen<ActivarTarjetaViewModel>());
        _ = activar.ContinuarCommand.ExecuteAsync();
        var firma = DemoApp.Screen<ActivarTarjetaFirmaViewModel>();
        Firmar(firma, () => firma.Firma, firma.FirmarCommand);
        var confirmacion = Loaded(DemoApp.Screen<ActivarTarjetaConfirmacionViewModel>());
        _ = confirmacion.VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<ActivarTarjetaResumenViewModel>();
    }

    // Activating a card asks its CVV: a blank one doesn't go on.
    [Fact]
    public void WontActivateACardWithABlankCvv()
    {
        var cvv = ActivationsCvv();
        cvv.CVV = "   ";
        Assert.False(cvv.ContinuarCommand.CanExecute());
        cvv.CVV = "123";
        Assert.True(cvv.ContinuarCommand.CanExecute());
    }

    // The card's "change limits" operation; a lower ATM limit confirmed, its details,
    // the signing key, the confirmation and its summary.
    [Fact]
    public void LowersTheCardsAtmLimit()
    {
        Operacion(Tarjetas(), "Modificar limites tarjeta");
        var limites = Loaded(DemoApp.Screen<ModificarLimitesViewModel>());
        Assert.NotNull(limites.TarjetaSeleccionada);
        Assert.False(limites.ModificarCommand.CanExecute());
        limites.MenosCajerosCommand.ExecuteAsync().Wait();
        limites.SiguienteCajerosCommand.ExecuteAsync().Wait();
        Assert.True(limites.ModificarCommand.CanExecute());
        limites.ModificarCommand.Execute();

        var detalle = Loaded(DemoApp.Screen<ModificarLimitesDetalleViewModel>());
        _ = detalle.ModificarLimitesCommand.ExecuteAsync();
        var firma = DemoApp.Screen<ModificarLimitesFirmaViewModel>();
        Firmar(firma, () => firma.Firma, firma.FirmarCommand);
        var confirmacion = Loaded(DemoApp.Screen<ModificarLimitesConfirmacionViewModel>());
        _ = confirmacion.VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<ModificarLimitesResumenViewModel>();
    }

    // The credit card's "move money to the card" operation; the account charged, the
    // amount, its details, the signing key, the confirmation and its summary.
    [Fact]
    public void MovesMoneyFromAnAccountToTheCard()
    {
        Operacion(Tarjetas(), "Traspaso a tarjeta");
        var traspaso = Loaded(DemoApp.Screen<TraspasosTarjetasDesdeCuentaViewModel>());
        Assert.NotNull(traspaso.TarjetaSeleccionada);
        traspaso.SeleccionarCuentaCommand.ExecuteAsync(traspaso.Cuentas[0]).Wait();
        traspaso.SiguienteCuentaCargoCommand.ExecuteAsync().Wait();
        traspaso.Importe = "10";
        traspaso.SiguienteImporteCommand.ExecuteAsync().Wait();
        Assert.True(traspaso.ContinuarCommand.CanExecute(), traspaso.ImporteError);
        _ = traspaso.ContinuarCommand.ExecuteAsync();

        var detalle = Loaded(DemoApp.Screen<TraspasosTarjetasDesdeCuentaDetalleViewModel>());
        _ = detalle.ContinuarCommand.ExecuteAsync();
        var firma = DemoApp.Screen<TraspasosTarjetasDesdeCuentaFirmaViewModel>();
        Firmar(firma, () => firma.Firma, firma.FirmarCommand);
        var confirmacion = Loaded(DemoApp.Screen<TraspasosTarjetasDesdeCuentaConfirmacionViewModel>());
        _ = confirmacion.VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<TraspasosTarjetasDesdeCuentaResumenViewModel>();
    }

    // The credit card's "payment mode" operation; its welcome, another mode picked,
    // its details, up to its signing.
    [Fact]
    public void ChangesTheCardsPaymentMode()
    {
        Operacion(Tarjetas(), "Modalidad pago");
        var welcome = Loaded(DemoApp.Screen<CambioModalidadTarjetaWelcomeViewModel>());
        _ = welcome.IniciarCambioModalidadPagoCommand.ExecuteAsync();
        var modalidad = Loaded(DemoApp.Screen<CambioModalidadTarjetaViewModel>());
        Assert.NotNull(modalidad.TarjetaSeleccionada);
        modalidad.SiguienteTarjetaCommand.ExecuteAsync().Wait();
        var otra = modalidad.Modalidades.First(m => m.TipoModalidad != ModificarModalidadEnum.Fraccionado && m.TipoModalidad != modalidad.TarjetaSeleccionada.DatosAmpliados.TipoModalidad);
        modalidad.SeleccionarModalidadCommand.ExecuteAsync(otra).Wait();
        modalidad.SiguienteModalidadCommand.ExecuteAsync().Wait();
        Assert.True(modalidad.CambiarModalidadPagoCommand.CanExecute());
        _ = modalidad.CambiarModalidadPagoCommand.ExecuteAsync();

        var detalle = Loaded(DemoApp.Screen<CambioModalidadTarjetaDetalleViewModel>());
        _ = detalle.ContinuarCommand.ExecuteAsync();
        DemoApp.Screen<CambioModalidadTarjetaFirmaViewModel>();
    }

    // Paying the card in instalments asks a minimum amount of at least 30 euros (and a
    // whole number): under it, or with cents, the change can't be asked.
    [Theory]
    [InlineData("25", false)]
    [InlineData("30,5", false)]
    [InlineData("30", true)]
    public void ChangesToInstalmentsOnlyWithTheMinimumAmount(string importe, bool admitido)
    {
        Operacion(Tarjetas(), "Modalidad pago");
        _ = Loaded(DemoApp.Screen<CambioModalidadTarjetaWelcomeViewModel>()).IniciarCambioModalidadPagoCommand.ExecuteAsync();
        var modalidad = Loaded(DemoApp.Screen<CambioModalidadTarjetaViewModel>());
        modalidad.SiguienteTarjetaCommand.ExecuteAsync().Wait();
        modalidad.SeleccionarModalidadCommand.ExecuteAsync(modalidad.Modalidades.First(m => m.TipoModalidad == ModificarModalidadEnum.Fraccionado)).Wait();
        modalidad.SiguienteModalidadCommand.ExecuteAsync().Wait();
        modalidad.SiguientePorcentajeCommand.ExecuteAsync().Wait();
        modalidad.ImporteMinimo = importe;
        modalidad.SiguienteImporteCommand.ExecuteAsync().Wait();

        Assert.Equal(admitido, modalidad.CambiarModalidadPagoCommand.CanExecute());
    }

    // The operations menu of the demo's home, and one of its operations picked.
    static void Operativa(string titulo)
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().GoToOperationsViewCommand.Execute();
        var operativas = DemoApp.Screen<OperativasViewModel>();
        DemoApp.Until(() => operativas.GroupedItems != null, "operations");
        _ = operativas.OperativaSelectedCommand.ExecuteAsync(operativas.GroupedItems.SelectMany(g => g).First(e => e.Titulo == titulo));
    }

    // Correos Cash from the operations menu; cash paid in to an account, its details,
    // the signing key and the confirmation.
    [Fact]
    public void PaysCashInThroughCorreosCash()
    {
        Operativa("Correos Cash");
        var welcome = Loaded(DemoApp.Screen<CorreosCashWelcomeViewModel>());
        _ = welcome.IngresarEfectivoCommand.ExecuteAsync();
        var ingreso = Loaded(DemoApp.Screen<CorreosCashIngresarEfectivoViewModel>());
        Assert.False(ingreso.ContinuarCommand.CanExecute());
        ingreso.SeleccionarCuentaCommand.ExecuteAsync(ingreso.Cuentas[0]).Wait();
        _ = ingreso.ContinuarCommand.ExecuteAsync();

        var detalle = Loaded(DemoApp.Screen<CorreosCashIngresarEfectivoDetalleViewModel>());
        _ = detalle.ContinuarCommand.ExecuteAsync();
        var firma = DemoApp.Screen<CorreosCashIngresarEfectivoFirmaViewModel>();
        Firmar(firma, () => firma.Firma, firma.FirmarCommand);
        DemoApp.Screen<CorreosCashIngresarEfectivoConfirmacionViewModel>();
    }

    // Correos Cash from the operations menu; cash taken out at a post office, the amount typed
    // with a dot as the decimal mark, as the amount field accepts it, and sent as typed.
    [Fact]
    public void TakesCashOutThroughCorreosCashWithTheAmountTyped()
    {
        Operativa("Correos Cash");
        var welcome = Loaded(DemoApp.Screen<CorreosCashWelcomeViewModel>());
        _ = welcome.SacarEfectivoCommand.ExecuteAsync();
        var sacar = Loaded(DemoApp.Screen<CorreosCashSacarEfectivoViewModel>());
        if (sacar.CuentaSeleccionada == null)
        {
            sacar.SeleccionarCuentaCommand.ExecuteAsync(sacar.Cuentas[0]).Wait();
            sacar.SiguienteCuentaCommand.ExecuteAsync().Wait();
        }
        sacar.NombreDestinatario = "Ana";
        sacar.PrimerApellidoDestinatario = "Gil";
        sacar.SiguienteDestinatarioCommand.ExecuteAsync().Wait();
        sacar.SeleccionarEnvioOficinaCorreosCommand.ExecuteAsync().Wait();
        sacar.SiguienteTipoRetiradaCommand.ExecuteAsync().Wait();
        // Typed into the amount field, which its binding hands to the view model.
        var campo = DemoApp.Fragments.OfType<CorreosCashSacarEfectivoView>().Last().View.FindViewById<TorteZa.Droid.CustomViews.CustomEditText>(Resource.Id.etImporte);
        campo.Text = "20.50";
        sacar.Importe = campo.Text;
        Assert.True(sacar.ContinuarCommand.CanExecute());
        _ = sacar.ContinuarCommand.ExecuteAsync();

        var detalle = Loaded(DemoApp.Screen<CorreosCashSacarEfectivoDetalleViewModel>());
        Assert.Equal(20.5, detalle.InputParameter.Formulario.Importe.AmountValue);
    }

    // The card's "defer a purchase" operation, a purchase of the card picked and taken on to its months.
    static (AplazarCompraTarjetaViewModel, TorteZa.Core.ViewModels.Tarjetas.AplazarCompra.Parcial.MovimientoAplazadoItemViewModel) PurchaseToDefer()
    {
        Operacion(Tarjetas(), "Aplazar compra");
        var aplazar = Loaded(DemoApp.Screen<AplazarCompraTarjetaViewModel>());
        if (aplazar.TarjetaSeleccionada == null)
            aplazar.SeleccionarTarjetaCommand.ExecuteAsync(aplazar.Tarjetas[0]).Wait();
        aplazar.SiguienteTarjetaCommand.ExecuteAsync().Wait();
        DemoApp.Until(() => aplazar.Movimientos?.SelectMany(g => g).Any() == true, "deferrable purchases");
        var compra = aplazar.Movimientos.SelectMany(g => g).First();
        aplazar.SeleccionarComprasCommand.ExecuteAsync(compra).Wait();
        aplazar.SiguienteComprasCommand.ExecuteAsync().Wait();
        return (aplazar, compra);
    }

    // The credit card's "defer a purchase" operation; a purchase of the card picked, the
    // months, its details, the signing key, the confirmation and its summary.
    [Fact]
    public void DefersACardPurchase()
    {
        var (aplazar, _) = PurchaseToDefer();
        aplazar.IncrementarMesesCommand.Execute();
        aplazar.SiguienteAplazamientoCommand.ExecuteAsync().Wait();
        Assert.True(aplazar.AplazarCompraCommand.CanExecute());
        _ = aplazar.AplazarCompraCommand.ExecuteAsync();

        var detalle = Loaded(DemoApp.Screen<AplazarCompraTarjetaDetalleViewModel>());
        Assert.Equal("28.07 %", detalle.TAEStr);
        detalle.AplazarComprasCommand.Execute();
        var firma = DemoApp.Screen<AplazarCompraTarjetaFirmaViewModel>();
        Firmar(firma, () => firma.Firma, firma.FirmarCommand);
        var confirmacion = Loaded(DemoApp.Screen<AplazarCompraTarjetaConfirmacionViewModel>());
        _ = confirmacion.VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<AplazarCompraTarjetaResumenViewModel>();
    }
    // A purchase is deferred only by the months its terms offer: fewer than the first
    // can't be picked, and stepping up stops at the last.
    [Fact]
    public void DefersAPurchaseOnlyWithinItsMonths()
    {
        var (aplazar, compra) = PurchaseToDefer();

        Assert.Equal(double.Parse(compra.Aplazamiento[0]), aplazar.MesesValue);
        Assert.False(aplazar.RestarMesesCommand.CanExecute());
        for (var i = 0; i < 100 && aplazar.IncrementarMesesCommand.CanExecute(); i++)
            aplazar.IncrementarMesesCommand.Execute();
        Assert.Equal(double.Parse(compra.Aplazamiento[^1]), aplazar.MesesValue);
    }

    // The cards, the picked card's detail with its limits.
    [Fact]
    public void OpensTheCardsDetailWithItsLimits()
    {
        var tarjetas = Tarjetas();
        _ = tarjetas.NavigateToSelectedTarjetaCommand.ExecuteAsync(tarjetas.SelectedCard);
        var detalle = Loaded(DemoApp.Screen<TarjetaDetailViewModel>());
        Assert.NotEmpty(detalle.Limites);
    }

    // The card's movements; the filters of the current year applied, and the movements
    // listed again.
    [Fact]
    public void FiltersTheCardsMovements()
    {
        var tarjetas = Tarjetas();
        DemoApp.Until(() => tarjetas.Movimientos?.SelectMany(g => g).Any() == true, "card movements");
        tarjetas.OpenFiltersCommand.Execute();
        var filtros = Loaded(DemoApp.Screen<TarjetasFiltrosViewModel>());
        filtros.SeleccionarAnioActualCommand.Execute();
        _ = filtros.FiltrarCommand.ExecuteAsync();
        DemoApp.Until(() => tarjetas.FiltrosAplicados?.Count == 1 && !tarjetas.IsBusy, "filters applied");
        Assert.NotNull(tarjetas.Movimientos);
    }

    // The movements' filters refuse an amount range whose lower end is above its upper
    // one: the upper end tells the least it may be, and the filters stay open until the range
    // is set right.
    [Fact]
    public void RefusesAnAmountRangeTheWrongWayRound()
    {
        var tarjetas = Tarjetas();
        DemoApp.Until(() => tarjetas.Movimientos?.SelectMany(g => g).Any() == true, "card movements");
        tarjetas.OpenFiltersCommand.Execute();
        var filtros = Loaded(DemoApp.Screen<TarjetasFiltrosViewModel>());
        filtros.ImporteDesde = "50";
        filtros.ImporteHasta = "20";
        _ = filtros.FiltrarCommand.ExecuteAsync();
        DemoApp.Until(() => !string.IsNullOrEmpty(filtros.ImporteHastaError), "amount error");

        Assert.Equal("Debe ser mayor o igual a " + 50.0.ToString("N2") + " €", filtros.ImporteHastaError);
        Assert.True(DemoApp.Fragments.OfType<TarjetasFiltrosView>().Any(), "the filters closed");
        filtros.ImporteHasta = "60";
        _ = filtros.FiltrarCommand.ExecuteAsync();
        DemoApp.Until(() => tarjetas.FiltrosAplicados?.Any(f => f.Key == "ImporteDesdeHasta") == true, "amount range applied");
    }

    // The card's "see data" operation; its details, the signing key and the card's data.
    [Fact]
    public void ShowsTheCardsDataOnceSigned()
    {
        Operacion(Tarjetas(), "Consultar datos");
        var detalle = Loaded(DemoApp.Screen<ConsultarDatosDetalleViewModel>());
        _ = detalle.FirmarConsultaDatosCommand.ExecuteAsync();
        var firma = DemoApp.Screen<ConsultarDatosFirmaViewModel>();
        Firmar(firma, () => firma.Firma, firma.FirmarCommand);
        var datos = Loaded(DemoApp.Screen<ConsultarDatosDatosTarjetaViewModel>());
        Assert.False(string.IsNullOrEmpty(datos.Cvv));
    }

    // The card's data are shown only once signed: with no signing key typed, it can't sign.
    [Fact]
    public void WontShowTheCardsDataWithoutTheSigningKey()
    {
        Operacion(Tarjetas(), "Consultar datos");
        _ = Loaded(DemoApp.Screen<ConsultarDatosDetalleViewModel>()).FirmarConsultaDatosCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<ConsultarDatosFirmaViewModel>());
        DemoApp.Until(() => firma.Firma != null, "signing control");

        Assert.True(firma.Firma.RequiereClaveFirma);
        Assert.False(firma.FirmarCommand.CanExecute());
        firma.Firma.ClaveFirma = "1234";
        Assert.True(firma.FirmarCommand.CanExecute());
    }

    // The credit card's "move money from the card" operation; an own account, the amount
    // (not a number is refused) and concept, its details, the signing key, the confirmation and
    // its summary.
    [Fact]
    public void MovesMoneyFromTheCardToAnAccount()
    {
        Operacion(Tarjetas(), "Traspaso desde tarjeta");
        var traspaso = Loaded(DemoApp.Screen<TraspasosTarjetasDesdeTarjetaViewModel>());
        traspaso.SeleccionarTabCuentasCommand.ExecuteAsync().Wait();
        traspaso.SeleccionarCuentaDestinoCommand.ExecuteAsync(traspaso.CuentasDestino[0]).Wait();
        traspaso.SiguienteDestinoCommand.ExecuteAsync().Wait();
        traspaso.Concepto = "Pago";
        traspaso.Importe = "diez";
        Assert.False(traspaso.SiguienteImporteCommand.CanExecute());
        traspaso.Importe = "10";
        traspaso.SiguienteImporteCommand.ExecuteAsync().Wait();
        Assert.True(traspaso.ContinuarCommand.CanExecute());
        _ = traspaso.ContinuarCommand.ExecuteAsync();

        var detalle = Loaded(DemoApp.Screen<TraspasosTarjetasDesdeTarjetaDetalleViewModel>());
        _ = detalle.ContinuarCommand.ExecuteAsync();
        var firma = DemoApp.Screen<TraspasosTarjetasDesdeTarjetaFirmaViewModel>();
        Firmar(firma, () => firma.Firma, firma.FirmarCommand);
        var confirmacion = Loaded(DemoApp.Screen<TraspasosTarjetasDesdeTarjetaConfirmacionViewModel>());
        _ = confirmacion.VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<TraspasosTarjetasDesdeTarjetaResumenViewModel>();
    }

    // The phone top-up from the operations menu; a card, an operator, a contact of the
    // phone book and an amount (a decimal one read alike with a comma or a point), its details,
    // the signing key, the confirmation and its summary.
    [Fact]
    public void TopsUpAPhoneFromTheOperations()
    {
        Operativa("Recarga de teléfono");
        var recarga = Loaded(DemoApp.Screen<RecargarTelefonoViewModel>());
        recarga.SeleccionarTarjetaCommand.ExecuteAsync(recarga.Tarjetas[0]).Wait();
        recarga.SiguienteTarjetaCommand.ExecuteAsync().Wait();
        recarga.SeleccionarOperadoraCommand.Execute(recarga.Operadoras.First(o => o.Key != "-1"));
        recarga.SeleccionarTabAgendaCommand.ExecuteAsync().Wait();
        recarga.SeleccionarContactoAgendaCommand.ExecuteAsync(recarga.ContactosAgenda[0]).Wait();
        recarga.SiguienteTelefonoCommand.ExecuteAsync().Wait();
        recarga.Importe = "4";
        Assert.False(recarga.ContinuarCommand.CanExecute());
        recarga.Importe = "12,5";
        Assert.Equal(12.5, recarga.ImporteTitulo.Amount);
        recarga.Importe = "12.5";
        Assert.Equal(12.5, recarga.ImporteTitulo.Amount);
        recarga.Importe = "20";
        Assert.True(recarga.ContinuarCommand.CanExecute());
        _ = recarga.ContinuarCommand.ExecuteAsync();

        _ = Loaded(DemoApp.Screen<RecargarTelefonoDetalleViewModel>()).RecargarTelefonoCommand.ExecuteAsync();
        var firma = DemoApp.Screen<RecargarTelefonoFirmaViewModel>();
        Firmar(firma, () => firma.Firma, firma.FirmarCommand);
        _ = Loaded(DemoApp.Screen<RecargarTelefonoConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();
        var resumen = Loaded(DemoApp.Screen<RecargarTelefonoResumenViewModel>());
        Assert.EndsWith(recarga.ContactosAgenda[0].Numero, resumen.Telefono);
        Assert.Equal(20, resumen.Importe.Amount);
    }

    // The card simulator from the operations menu; the card its page picks ordered to an
    // account, sent to the branch, its pre-contract read and accepted, the signing key and the
    // confirmation.
    [Fact]
    public void OrdersTheCardPickedInTheSimulator()
    {
        Operativa("Contratar tarjeta");
        var simulador = Loaded(DemoApp.Screen<SimuladorContratarTarjetaViewModel>());
        Assert.False(string.IsNullOrEmpty(simulador.Url));
        ((SimuladoresWebMessageJSInterface)DemoApp.Top.FindViewById<Android.Webkit.WebView>(Resource.Id.simulador).JavascriptInterfaces["BancaMovilInterface"])
            .receiveMessage("{\"simulador\":\"tarjetas\",\"nombreTarjeta\":\"Joven\",\"tipoTarjeta\":\"Débito\",\"bin\":\"4000\",\"convenio\":\"JOVE\"}");
        var contratar = Loaded(DemoApp.Screen<ContratarTarjetaViewModel>());
        contratar.SeleccionarCuentaCommand.ExecuteAsync(contratar.Cuentas[0]).Wait();
        contratar.SiguienteCuentaCommand.ExecuteAsync().Wait();
        Assert.False(contratar.ContratarTarjetaCommand.CanExecute());
        contratar.SeleccionarEnviarAOficinaCommand.ExecuteAsync().Wait();
        Assert.True(contratar.ContratarTarjetaCommand.CanExecute());
        _ = contratar.ContratarTarjetaCommand.ExecuteAsync();

        var detalle = Loaded(DemoApp.Screen<ContratarTarjetaDetalleViewModel>());
        detalle.DescargarPrecontratoCommand.ExecuteAsync().Wait();
        detalle.AceptarCommand.ExecuteAsync().Wait();
        if (detalle.ContratoINEVisible)
        {
            detalle.DescargarInformacionINECommand.ExecuteAsync().Wait();
            detalle.DescargarAnexoCommand.ExecuteAsync().Wait();
        }
        _ = detalle.ContratarTarjetaCommand.ExecuteAsync();
        var firma = DemoApp.Screen<ContratarTarjetaFirmaViewModel>();
        Firmar(firma, () => firma.Firma, firma.FirmarCommand);
        Loaded(DemoApp.Screen<ContratarTarjetaConfirmacionViewModel>());
    }

    // The card's "replace" operation; a damaged card replaced with one sent to the branch
    // (the card tapped again asks the reason and the address again before ordering), its
    // pre-contract read and accepted, the signing key, the confirmation and its summary.
    [Fact]
    public void ReplacesADamagedCard()
    {
        Operacion(Tarjetas(), "Reemplazar tarjeta");
        var reemplazar = Loaded(DemoApp.Screen<AltaTarjetaConModeloReemplazarViewModel>());
        DemoApp.Until(() => reemplazar.MotivoSolicitudEnabled, "card picked");
        reemplazar.SeleccionarDeterioroCommand.Execute();
        reemplazar.SiguienteMotivoSolicitudCommand.ExecuteAsync().Wait();
        reemplazar.SeleccionarEnviarAOficinaCommand.ExecuteAsync().Wait();
        reemplazar.SiguienteDireccionCommand.ExecuteAsync().Wait();
        Assert.True(reemplazar.ContratarTarjetaCommand.CanExecute());
        reemplazar.SeleccionarTarjetaCommand.ExecuteAsync(reemplazar.TarjetaSeleccionada).Wait();
        Assert.False(reemplazar.ContratarTarjetaCommand.CanExecute());
        reemplazar.SiguienteTarjetaCommand.ExecuteAsync().Wait();
        reemplazar.SiguienteMotivoSolicitudCommand.ExecuteAsync().Wait();
        reemplazar.SiguienteDireccionCommand.ExecuteAsync().Wait();
        Assert.True(reemplazar.ContratarTarjetaCommand.CanExecute());
        _ = reemplazar.ContratarTarjetaCommand.ExecuteAsync();

        var detalle = Loaded(DemoApp.Screen<AltaTarjetaConModeloReemplazarDetalleViewModel>());
        detalle.DescargarPrecontratoCommand.ExecuteAsync().Wait();
        detalle.AceptarCommand.ExecuteAsync().Wait();
        if (detalle.ContratoINEVisible)
            detalle.DescargarInformacionINECommand.ExecuteAsync().Wait();
        _ = detalle.ContratarTarjetaCommand.ExecuteAsync();
        var firma = DemoApp.Screen<AltaTarjetaConModeloReemplazarFirmaViewModel>();
        Firmar(firma, () => firma.Firma, firma.FirmarCommand);
        var confirmacion = Loaded(DemoApp.Screen<AltaTarjetaConModeloReemplazarConfirmacionViewModel>());
        _ = confirmacion.VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<AltaTarjetaConModeloReemplazarResumenViewModel>();
    }
    // EURO 6000 Plus, opened by its menus' link (the demo's rules don't allow it, so no
    // menu lists it); the registered user (as the demo's is) changes the product linked to it for
    // an account, signs, and opens the service's page from the confirmation.
    [Fact]
    public void ChangesTheEuro6000PlusLinkedProduct()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("EURO 6000 Plus", TipoAccion.InternalPage, "app:Euro6000Welcome", "Euro6000Welcome");
        var welcome = Loaded(DemoApp.Screen<Euro6000WelcomeViewModel>());
        Assert.True(welcome.EstaRegistrado);
        Assert.False(welcome.AltaCommand.CanExecute());
        var botones = DemoApp.Fragments.OfType<Euro6000WelcomeView>().Last().View;
        botones.FindViewById<Android.Widget.Button>(Resource.Id.btnModificarProductoEuro6000).PerformClick();

        var euro6000 = Loaded(DemoApp.Screen<Euro6000ViewModel>());
        var producto = DemoApp.Fragments.OfType<Euro6000View>().Last().View;
        void Pulsar(int id) => producto.FindViewById<Android.Views.View>(id).PerformClick();
        Pulsar(Resource.Id.btnCuentaEuro6000);
        Pulsar(Resource.Id.btnSiguienteProductoEuro6000);
        producto.FindViewById<MvvmCross.DroidX.RecyclerView.MvxRecyclerView>(Resource.Id.rvCuentasEuro6000).GetChildAt(0).PerformClick();
        Pulsar(Resource.Id.btnSiguienteCuentaEuro6000);
        Assert.True(euro6000.ContinuarCommand.CanExecute());
        Pulsar(Resource.Id.btnContinuarEuro6000);
        var firma = DemoApp.Screen<Euro6000FirmaViewModel>();
        Firmar(firma, () => firma.Firma, firma.FirmarCommand);
        var confirmacion = Loaded(DemoApp.Screen<Euro6000ConfirmacionViewModel>());
        _ = confirmacion.IrAEuro6000Command.ExecuteAsync();
        DemoApp.Screen<Euro6000WebViewModel>();
    }
}
