using System.Text;
using Android.App;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using TorteZa.Core;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Notifications;
using TorteZa.Core.Services.Permissions;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;

namespace TorteZa.Tests;

/// <summary>The access and security jobs, run from the program's start in demo mode.</summary>
public class JobsAccesoTests
{
    static T Loaded<T>(T viewModel) where T : MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    // The menu's contract switch shows the demo user's one contract, the one in use, with nothing
    // to change.
    [Fact]
    public void ContractSwitchShowsTheOneContract()
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<MenuViewModel>().CambiarContratoCommand.ExecuteAsync();

        var cambio = Loaded(DemoApp.Screen<CambiarContratoViewModel>());
        Assert.IsType<CambiarContratoView>(DemoApp.Fragments.Last());
        var contrato = Assert.Single(cambio.Contratos);
        Assert.Same(contrato, cambio.ContratoSeleccionado);
        Assert.False(cambio.ContinuarCommand.CanExecute());
    }

    // Log out from the home summary goes straight back to the public home, the user gone.
    [Fact]
    public void LogsOutFromTheHomeToThePublicHome()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().CerrarSesionUsuarioCommand.Execute();

        DemoApp.Until(() => ActivityThread.Activities.Count == 1 && DemoApp.Top is HomePublicV2View && App.Usuario == null, "public home alone, the user gone");
    }

    // Movements older than 90 days, asked for in the account's filter, need strong authentication:
    // the SMS code the demo sends, then the filter applies.
    [Fact]
    public void FilterPastNinetyDaysAsksForStrongAuthentication()
    {
        var (cuentas, _) = ApplyFilterPastNinetyDays();

        var sca = Loaded(DemoApp.Screen<SCAValidacionViewModel>());
        Assert.True(sca.RequiereSMS);
        Assert.False(sca.AceptarCommand.CanExecute());
        sca.ClaveSMS = "123456";
        _ = sca.AceptarCommand.ExecuteAsync();

        DemoApp.Until(() => cuentas.AppliedFilters?.Any() == true, "filters applied");
        Assert.Same(cuentas, DemoApp.Screen<CuentasViewModel>());
    }

    // A home account's filter set to go back 120 days, applied: the account and the apply.
    static (CuentasViewModel, Task) ApplyFilterPastNinetyDays()
    {
        DemoApp.StartDemo();
        var home = DemoApp.Screen<HomeResumenViewModel>();
        DemoApp.Until(() => home.CuentasFavoritas?.FirstOrDefault()?.ProductoFavorito != null, "favourite accounts");
        _ = home.NavegarACarruselProductoFavoritoCuentaSeleccionadoCommand.ExecuteAsync(home.CuentasFavoritas.First().ProductoFavorito);
        var cuentas = Loaded(DemoApp.Screen<CuentasViewModel>());
        _ = cuentas.OpenFiltersCommand.ExecuteAsync();
        var filtros = Loaded(DemoApp.Screen<CuentasFiltrosViewModel>());
        filtros.FechaDesde = DateTime.Today.AddDays(-120);
        filtros.FechaHasta = DateTime.Today;
        return (cuentas, filtros.ApplyFiltrosCommand.ExecuteAsync());
    }

    // Closing the strong authentication that the account's filter past 90 days asks for leaves the
    // filter open and unapplied.
    [Fact]
    public void ClosingTheStrongAuthenticationKeepsTheFilterUnapplied()
    {
        var (cuentas, aplicar) = ApplyFilterPastNinetyDays();
        _ = Loaded(DemoApp.Screen<SCAValidacionViewModel>()).CerrarCommand.ExecuteAsync();

        DemoApp.Until(() => aplicar.IsCompleted, "the filter's apply over");
        Assert.IsType<CuentasFiltrosView>(DemoApp.Fragments.Last());
        Assert.False(cuentas.AppliedFilters?.Any() == true);
    }

    // The fingerprint sign-in on the public home needs a remembered user, which a fresh start has
    // not: its notice tells so and nobody signs in.
    [Fact]
    public void FingerprintSignInAsksForARememberedUser()
    {
        var home = DemoApp.Start();
        _ = home.AccederLoginUsuarioIdentidadConBiometriaCommand.ExecuteAsync();

        Assert.Equal("MensajeRecordarUsuarioRequeridoParaAccesoConHuella", DemoApp.Answer().Message);
        Assert.IsType<HomePublicV2View>(Assert.Single(ActivityThread.Activities));
    }

    // Log out from the menu answered No keeps the user signed in on the main screen.
    [Fact]
    public void LogOutAnsweredNoKeepsTheUser()
    {
        var main = DemoApp.StartDemo();
        var logOut = DemoApp.Screen<MenuViewModel>().CloseSesionCommand.ExecuteAsync();
        DemoApp.Answer(AndroidX.AppCompat.App.AlertDialog.ButtonNegative);
        DemoApp.Until(() => logOut.IsCompleted, "end of the log out");

        Assert.NotNull(App.Usuario);
        Assert.IsType<MainView>(DemoApp.Top);
        Assert.Same(main, DemoApp.Screen<MainViewModel>());
    }

    // The terms to accept at the first sign-in (which the demo's answers never ask for), opened as
    // the sign-in opens them: the accept button waits for the tick; accepting is one of the
    // operations the demo does not take, so its notice shows and the terms stay.
    [Fact]
    public void AcceptsTheTermsOfTheFirstSignIn()
    {
        DemoApp.StartDemo();
        _ = Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<AceptarCondicionesPrimerAccesoViewModel, AceptarCondicionesPrimerAccesoViewModelArgs>(new() { PrimeraVezAceptacion = true });

        var condiciones = Loaded(DemoApp.Screen<AceptarCondicionesPrimerAccesoViewModel>());
        Assert.False(condiciones.AceptarCommand.CanExecute(null));
        condiciones.IsTerminosAceptados = true;
        condiciones.AceptarCommand.Execute(null);

        Assert.Contains("modo Demo", DemoApp.Answer().Message);
        Assert.IsType<AceptarCondicionesPrimerAccesoView>(DemoApp.Top);
    }

    // The public home at the start: its splash, sign-in open, no permission to ask for on this
    // phone, no update to offer. Its notice of the app unavailable (which the demo never gives)
    // and its permissions page, opened as its checks open them, each go back with their answer.
    [Fact]
    public void PublicHomeStartsWithItsChecks()
    {
        var home = DemoApp.Start();
        Assert.NotEmpty(home.SplashScreen);
        Assert.False(home.BloqueoLogin);
        Assert.Empty(ActivityThread.Dialogs);
        var navigation = Mvx.IoCProvider.Resolve<IMvxNavigationService>();

        var cerrado = navigation.Navigate<HomePublicAvisoViewModel, HomePublicAvisoViewModelArgs, BoolViewModelResult>(new() { Titulo = "Servicio no disponible", Mensaje = "Volvemos enseguida", IsError = true });
        var aviso = Loaded(DemoApp.Screen<HomePublicAvisoViewModel>());
        Assert.Equal("Volvemos enseguida", aviso.Mensaje);
        _ = aviso.ContinuarCommand.ExecuteAsync();
        DemoApp.Until(() => cerrado.IsCompleted, "the notice closed");
        Assert.True(cerrado.Result.Result);

        var pedidos = navigation.Navigate<PermisosDetalleInformacionViewModel, PermisosDetalleInformacionViewModelArgs, BoolViewModelResult>(new() { ListPermissionsNotGranted = [TipoPermiso.NOTIFICACIONES] });
        _ = Loaded(DemoApp.Screen<PermisosDetalleInformacionViewModel>()).ContinuarCommand.ExecuteAsync();
        DemoApp.Until(() => pedidos.IsCompleted, "the permissions page closed");
        Assert.True(pedidos.Result.Result);
        Assert.Same(home, DemoApp.Screen<HomePublicV2ViewModel>());
    }

    // A purchase to verify, pushed by the bank: the notification's link and data open its
    // authorization with the merchant, the amount and the card.
    [Fact]
    public void OpensAPurchaseToVerifyFromItsNotification()
    {
        DemoApp.StartDemo();
        var payload = JsonConvert.SerializeObject(new AutorizarOperacionComercioFidoMetadata
        {
            Action = NotificationAction.ComercioVerificarCompraAutorizacion,
            Metadata = Convert.ToBase64String(Encoding.UTF8.GetBytes("{}")),
            Comercio = "Tienda",
            Importe = "25,50",
            Tarjeta = "4000123412341234",
            NombreTarjeta = "Visa"
        });
        var deeplink = (NotificationsDeeplinkViewModel)Mvx.IoCProvider.Resolve<IMvxViewModelLoader>().LoadViewModel(typeof(NotificationsDeeplinkViewModel));
        _ = deeplink.ProcessDeepLinkData(new Uri("talvotix.bancamovil.pruebas://notification/verificarcompraautorizacion?params="), payload);

        var compra = Loaded(DemoApp.Screen<VerificarCompraAutorizacionViewModel>()).Compra;
        Assert.Equal("Tienda", compra.Origen);
        Assert.Equal(25.5, compra.Importe.Amount);
        Assert.Equal("Visa *1234", compra.ImporteTarjeta);
    }
}
