using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using MvvmCross;
using TorteZa.Core;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Gdpr;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using TorteZa.Droid;
using TorteZa.Droid.Views;
using TorteZa.Droid.Views.Simuladores.WebViewHelpers;

namespace TorteZa.Tests;

/// <summary>The home summary's and the accounts' jobs, run from the demo's home.</summary>
public class JobsHomeCuentasTests
{
    static T Loaded<T>(T viewModel) where T : MvvmCross.ViewModels.MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    // The home's first favourite account (the one with movements in the demo) opens the accounts
    // screen on it.
    static CuentasViewModel OpenFirstAccount()
    {
        DemoApp.StartDemo();
        var home = DemoApp.Screen<HomeResumenViewModel>();
        DemoApp.Until(() => home.CuentasFavoritas?.FirstOrDefault()?.ProductoFavorito != null, "favourite accounts");
        _ = home.NavegarACarruselProductoFavoritoCuentaSeleccionadoCommand.ExecuteAsync(home.CuentasFavoritas.First().ProductoFavorito);
        return Loaded(DemoApp.Screen<CuentasViewModel>());
    }

    // A web welcome page's script tells the app to go on, as its start button does.
    static void PressStartOnThePage(int webViewId) =>
        ((SimuladoresWebMessageJSInterface)DemoApp.Top.FindViewById<Android.Webkit.WebView>(webViewId).JavascriptInterfaces["BancaMovilInterface"]).receiveMessage("{}");

    // After sign-in the home summary fills its favourite accounts and cards with the user's
    // consultable products and its mailbox card with the important notices; the card opens the
    // mailbox.
    [Fact]
    public void TheHomeSummaryShowsTheFavouriteProductsAndOpensTheMailbox()
    {
        DemoApp.StartDemo();
        var home = DemoApp.Screen<HomeResumenViewModel>();
        DemoApp.Until(() => home.CargaCuentasOTarjetasCompletado && home.TarjetasFavoritas?.FirstOrDefault()?.ProductoFavorito != null && home.BuzonCargado, "home modules loaded");

        var cuentas = Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas().Result.Where(c => c.EsConsultable);
        Assert.Equal(cuentas.Select(c => c.Numero), home.CuentasFavoritas.Select(c => c.Numero));
        Assert.All(home.TarjetasFavoritas, t => Assert.False(t.ErrorCargaModulo));
        Assert.True(home.TarjetaBuzon.MensajesSinLeer > 0);

        _ = home.NavegarABuzonCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<BuzonIntroViewModel>());
    }

    // The global position lists the user's products by kind and opens a picked account; renaming a
    // product from the reorder screen (a blank name can't be saved) lists it under its new name;
    // hiding one from the product settings saves it hidden in the user's profile and closes them.
    [Fact]
    public void OpensTheGlobalPositionAndRenamesAndHidesProducts()
    {
        DemoApp.StartDemo();
        var home = DemoApp.Screen<HomeResumenViewModel>();
        _ = home.NavegarAMisProductosCommand.ExecuteAsync();
        var productos = Loaded(DemoApp.Screen<MisProductosViewModel>());
        var cuenta = productos.Productos.First(g => g.Key.StartsWith("Cuentas")).First();
        _ = productos.SeleccionarProductoCommand.ExecuteAsync(cuenta);
        Assert.Equal(cuenta.NumeroProducto, Loaded(DemoApp.Screen<CuentasViewModel>()).SelectedAccount.Numero);

        home.Navigate("RenombrarProductos", TipoAccion.InternalPage, "app:ReordenarProductos");
        var reordenar = Loaded(DemoApp.Screen<ReordenarProductosViewModel>());
        var renombrado = reordenar.EditarAliasCommand.ExecuteAsync(reordenar.Categorias[0].Productos[0]);
        var alias = Loaded(DemoApp.Screen<EditarAliasProductoViewModel>());
        alias.Alias = " ";
        Assert.False(alias.GuardarAliasCommand.CanExecute());
        alias.Alias = "Mi ahorro";
        _ = alias.GuardarAliasCommand.ExecuteAsync();
        DemoApp.Until(() => renombrado.IsCompleted, "back on the reorder screen");
        Assert.Equal("Mi ahorro", reordenar.Categorias[0].Productos[0].Nombre);

        home.Navigate("OcultarProductos", TipoAccion.InternalPage, "app:ConfiguracionGeneralOcultarProductos");
        var ocultar = Loaded(DemoApp.Screen<ConfiguracionGeneralOcultarProductosViewModel>());
        DemoApp.Until(() => ocultar.ListadoProductos != null, "products listed");
        var producto = ocultar.ListadoProductos[0].Productos[1];
        Assert.False(ocultar.OcultarCommand.CanExecute());
        producto.ActualizarItemCommand.ExecuteAsync(producto).Wait();
        _ = ocultar.OcultarCommand.ExecuteAsync();

        DemoApp.Until(() => !DemoApp.Fragments.OfType<ConfiguracionGeneralOcultarProductosView>().Any(), "settings closed");
        var oculto = Mvx.IoCProvider.Resolve<IPerfiladoManager>().GetPerfiladoProductos().Result.Single(p => p.Numero == producto.Numero);
        Assert.True(oculto.Oculto);
        // The demo keeps its products for the whole run: shown again for the other tests.
        oculto.Oculto = false;
        Mvx.IoCProvider.Resolve<TorteZa.Core.Services.Jaltatix.IPerfilService>().UpdatePerfiladoProductos(new() { Cambios = [oculto] }).Wait();
    }

    // An account picked on the home opens the accounts screen on it; its detail shows that account
    // and its operations, of which "Retenciones en cuenta" opens the account's holds.
    [Fact]
    public void OpensAPickedAccountsDetailAndItsHolds()
    {
        var cuentas = OpenFirstAccount();
        var cuenta = cuentas.SelectedAccount;
        _ = cuentas.NavigateToSelectedCuentaCommand.ExecuteAsync(cuenta);
        var detalle = Loaded(DemoApp.Screen<CuentaDetailViewModel>());
        Assert.Equal(cuenta.IbanFormateado, detalle.IBAN);
        Assert.Equal(cuenta.Alias, detalle.NombreCuenta);

        DemoApp.Until(() => detalle.Operations != null, "account operations");
        detalle.OperartionItemClickedCommand.Execute(detalle.Operations.Single(o => o.Titulo == "Retenciones en cuenta"));

        var retenciones = Loaded(DemoApp.Screen<RetencionesCuentaDetalleViewModel>());
        Assert.Equal(cuenta.Iban, retenciones.NumeroCuenta);
        Assert.NotEmpty(retenciones.Movimientos.SelectMany(g => g));
    }

    // From a picked account's detail, "Nuevo certificado" asks for a holdership certificate of an
    // account the user may certify: the account, type, language (none picked, it can't go on) and
    // charge account chosen, and its details shown.
    static NuevoCertificadoCuentaDetalleViewModel RequestACertificate()
    {
        var cuentas = OpenFirstAccount();
        _ = cuentas.NavigateToSelectedCuentaCommand.ExecuteAsync(cuentas.SelectedAccount);
        var detalle = Loaded(DemoApp.Screen<CuentaDetailViewModel>());
        DemoApp.Until(() => detalle.Operations != null, "account operations");
        detalle.OperartionItemClickedCommand.Execute(detalle.Operations.Single(o => o.Titulo == "Nuevo certificado"));
        var certificado = Loaded(DemoApp.Screen<NuevoCertificadoCuentaViewModel>());
        certificado.SeleccionarCuentaCommand.ExecuteAsync(certificado.Cuentas[0]).Wait();
        certificado.SiguienteCuentaCommand.ExecuteAsync().Wait();
        certificado.SeleccionarTipoCertificadoCommand.ExecuteAsync(certificado.TiposCertificados.First(t => t.Codigo != 2)).Wait();
        certificado.SiguienteCertificadoCommand.ExecuteAsync().Wait();
        Assert.False(certificado.SiguienteDatosCommand.CanExecute());
        certificado.SeleccionarIdiomaCommand.ExecuteAsync(certificado.Idiomas.First(i => i.Codigo != "-1")).Wait();
        certificado.SiguienteDatosCommand.ExecuteAsync().Wait();
        certificado.SeleccionarCuentaCargoCommand.ExecuteAsync(certificado.CuentasCargo[0]).Wait();
        certificado.SiguienteCuentaCargoCommand.ExecuteAsync().Wait();
        _ = certificado.ContinuarCommand.ExecuteAsync();
        return Loaded(DemoApp.Screen<NuevoCertificadoCuentaDetalleViewModel>());
    }

    // The certificate asked for is signed with the signing key and confirmed.
    [Fact]
    public void RequestsAndSignsAnAccountCertificate()
    {
        _ = RequestACertificate().ContinuarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<NuevoCertificadoCuentaFirmaViewModel>());
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<NuevoCertificadoCuentaConfirmacionViewModel>());
    }

    // The certificate asked for is left pending for signing, which its confirmation tells.
    [Fact]
    public void LeavesAnAccountCertificatePending()
    {
        _ = RequestACertificate().DejarPendienteCommand.ExecuteAsync();

        Assert.False(Loaded(DemoApp.Screen<DejarPendienteCertificadoConfirmacionViewModel>()).HasError);
    }

    // Filtering the account's movements by charges over the last 90 days (a description under five
    // letters can't be applied) asks for strong authentication first; then only charges are listed. A movement's detail opens its document.
    [Fact]
    public void FiltersTheMovementsAndOpensAMovementsDocument()
    {
        var cuentas = OpenFirstAccount();
        var filtrado = cuentas.OpenFiltersCommand.ExecuteAsync();
        var filtros = Loaded(DemoApp.Screen<CuentasFiltrosViewModel>());
        filtros.CargoSelectedCommand.Execute();
        filtros.Descripcion = "Tran";
        Assert.False(filtros.ApplyFiltrosCommand.CanExecute());
        filtros.Descripcion = null;
        _ = filtros.ApplyFiltrosCommand.ExecuteAsync();
        var sca = Loaded(DemoApp.Screen<SCAValidacionViewModel>());
        sca.ClaveSMS = "123456";
        sca.ClaveFirma = "1234";
        _ = sca.AceptarCommand.ExecuteAsync();
        DemoApp.Until(() => filtrado.IsCompleted, "movements filtered");
        Assert.NotEmpty(cuentas.AppliedFilters);
        Assert.All(cuentas.Movimientos.SelectMany(g => g), m => Assert.True(m.Amount.Amount < 0));

        cuentas.SelectedMovimientoCommand.Execute(cuentas.Movimientos.SelectMany(g => g).First());
        var detalle = Loaded(DemoApp.Screen<CuentasDetalleMovimientoViewModel>());
        detalle.DocumentSelectedCommand.Execute(detalle.Duplicados[0]);
        DemoApp.Until(() => DemoApp.Top is EmbedPdfWebView, "the document");
        DemoApp.Top.OnBackPressed();

        DemoApp.Until(() => DemoApp.Fragments.LastOrDefault() is CuentasDetalleMovimientoView, "back on the movement's detail");
    }

    // A current and a youth account are opened from their welcome pages: the pre-contract and annex
    // read, the conditions accepted, signed with the signing key, and their summaries.
    [Fact]
    public void OpensACurrentAndAYouthAccount()
    {
        DemoApp.StartDemo();
        var home = DemoApp.Screen<HomeResumenViewModel>();
        home.Navigate("Cuenta corriente", TipoAccion.InternalPage, "app:ContratacionCuentaCorrienteWelcome");
        Loaded(DemoApp.Screen<ContratacionCuentaCorrienteWelcomeViewModel>());
        PressStartOnThePage(Resource.Id.contratacioncuentacorriente_welcome_webview);

        var detalle = Loaded(DemoApp.Screen<ContratacionCuentaCorrienteDetalleViewModel>());
        Assert.False(detalle.AceptarPrecontratoCommand.CanExecute());
        detalle.LeerDocumentoPrecontractualCommand.ExecuteAsync().Wait();
        DemoApp.Top.OnBackPressed();
        detalle.LeerDocumentoAnexoCommand.ExecuteAsync().Wait();
        DemoApp.Top.OnBackPressed();
        detalle.AceptarPrecontratoCommand.ExecuteAsync().Wait();
        _ = detalle.SiguienteCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<ContratacionCuentaCorrienteFirmaViewModel>());
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        var confirmacion = Loaded(DemoApp.Screen<ContratacionCuentaCorrienteConfirmacionViewModel>());
        _ = confirmacion.VerResumenCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<ContratacionCuentaCorrienteResumenViewModel>());

        home.Navigate("Cuenta joven", TipoAccion.InternalPage, "app:ContratacionCuentaJovenWelcome");
        Loaded(DemoApp.Screen<ContratacionCuentaJovenWelcomeViewModel>());
        PressStartOnThePage(Resource.Id.contratacioncuentacorriente_welcome_webview);
        var joven = Loaded(DemoApp.Screen<ContratacionCuentaJovenDetalleViewModel>());
        joven.LeerDocumentoPrecontractualCommand.ExecuteAsync().Wait();
        DemoApp.Top.OnBackPressed();
        joven.LeerDocumentoAnexoCommand.ExecuteAsync().Wait();
        DemoApp.Top.OnBackPressed();
        joven.AceptarPrecontratoCommand.ExecuteAsync().Wait();
        _ = joven.SiguienteCommand.ExecuteAsync();
        var firmaJoven = Loaded(DemoApp.Screen<ContratacionCuentaJovenFirmaViewModel>());
        firmaJoven.Firma.ClaveFirma = "1234";
        _ = firmaJoven.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<ContratacionCuentaJovenConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<ContratacionCuentaJovenResumenViewModel>());
    }

    // The "Con tu casa" account is opened from its welcome page, for one holder: the documents read
    // and accepted, signed with the signing key, and its summary.
    [Fact]
    public void OpensAConTuCasaAccount()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Cuenta con tu casa", TipoAccion.InternalPage, "app:ContratarCuentaConTuCasaWelcome");
        Loaded(DemoApp.Screen<ContratarCuentaConTuCasaWelcomeViewModel>());
        PressStartOnThePage(Resource.Id.webView);

        var titulares = Loaded(DemoApp.Screen<ContratarCuentaConTuCasaNumeroTitularesViewModel>());
        Assert.False(titulares.ContinuarCommand.CanExecute());
        titulares.SeleccionarUnititularCommand.Execute();
        _ = titulares.ContinuarCommand.ExecuteAsync();
        var documentacion = Loaded(DemoApp.Screen<ContratarCuentaConTuCasaDocumentacionViewModel>());
        documentacion.LeerPrecontratoCommand.ExecuteAsync().Wait();
        DemoApp.Top.OnBackPressed();
        documentacion.LeerAnexoCommand.ExecuteAsync().Wait();
        DemoApp.Top.OnBackPressed();
        documentacion.AceptarCondicionesCommand.Execute();
        _ = documentacion.ContinuarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<ContratarCuentaConTuCasaFirmaViewModel>());
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<ContratarCuentaConTuCasaConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<ContratarCuentaConTuCasaResumenViewModel>());
    }

    // Consulting the certificates from a picked account's detail: the lookup keeps the accounts of
    // which the user is a holder, and none of the demo's holders is the demo user, so it tells that
    // no account serves and closes, back on the account's detail (the demo goes no further).
    [Fact]
    public void ConsultsTheAccountCertificatesAsFarAsTheDemoGoes()
    {
        var cuentas = OpenFirstAccount();
        _ = cuentas.NavigateToSelectedCuentaCommand.ExecuteAsync(cuentas.SelectedAccount);
        var detalle = Loaded(DemoApp.Screen<CuentaDetailViewModel>());
        DemoApp.Until(() => detalle.Operations != null, "account operations");
        detalle.OperartionItemClickedCommand.Execute(detalle.Operations.Single(o => o.Titulo == "Consultar certificados"));

        Assert.Equal("No dispone de cuentas para esta operación", DemoApp.Answer().Message);
        DemoApp.Until(() => !DemoApp.Fragments.OfType<ConsultarCertificadoCuentaView>().Any(), "the lookup closed");
        Assert.Contains(DemoApp.Fragments, f => f is CuentaDetailView);
    }

    // A charge of the account is deferred from its movement's detail for a customer who granted
    // both advertising consents (the loans' consent rule; every demo consent is unanswered, so the
    // server's answer for such a customer is kept in the app's cache): the term confirmed, the
    // pre-contract read and accepted, signed with the signing key, and its summary.
    [Fact]
    public void DefersAChargeOfTheAccount()
    {
        var cuentas = OpenFirstAccount();
        var gdpr = Mvx.IoCProvider.Resolve<IGdprManager>().ObtenerFormulario().Result;
        gdpr.Consentimientos.RecibirPublicidadTalvotix = GdprEstadoConsentimiento.Consiente;
        gdpr.Consentimientos.RecibirPublicidadOtrasEmpresas = GdprEstadoConsentimiento.Consiente;
        Mvx.IoCProvider.Resolve<ICacheService>().SaveDataToCache(gdpr, "finalidades_gdpr.txt", Constants.CACHE_SHORT, App.Usuario.CodigoUsuario).Wait();
        cuentas.SelectedMovimientoCommand.Execute(cuentas.Movimientos.SelectMany(g => g).First(m => m.Amount.Amount <= -150));
        var movimiento = Loaded(DemoApp.Screen<CuentasDetalleMovimientoViewModel>());
        Assert.NotNull(movimiento.TarjetaAplazamiento);

        _ = movimiento.TarjetaAplazamiento.AplazarTransferenciaCommand.ExecuteAsync();
        var aplazar = Loaded(DemoApp.Screen<AplazarMovimientoViewModel>());
        _ = aplazar.ConfirmarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<FirmarAplazarMovimientoViewModel>());
        Assert.False(firma.FirmarCommand.CanExecute());
        firma.AbrirPrecontratoCommand.ExecuteAsync().Wait();
        DemoApp.Top.OnBackPressed();
        firma.PrecontratoAceptado = true;
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<ResumenAplazarMovimientoViewModel>());
    }
}
