using Android.App;
using MvvmCross.ViewModels;
using TorteZa.Core;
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

        DemoApp.Until(() => ActivityThread.Activities.Count == 1 && DemoApp.Top is HomePublicV2View, "public home alone");
        Assert.Null(App.Usuario);
    }

    // Movements older than 90 days, asked for in the account's filter, need strong authentication:
    // the SMS code the demo sends, then the filter applies.
    [Fact]
    public void FilterPastNinetyDaysAsksForStrongAuthentication()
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
        _ = filtros.ApplyFiltrosCommand.ExecuteAsync();

        var sca = Loaded(DemoApp.Screen<SCAValidacionViewModel>());
        Assert.True(sca.RequiereSMS);
        Assert.False(sca.AceptarCommand.CanExecute());
        sca.ClaveSMS = "123456";
        _ = sca.AceptarCommand.ExecuteAsync();

        DemoApp.Until(() => cuentas.AppliedFilters?.Any() == true, "filters applied");
        Assert.Same(cuentas, DemoApp.Screen<CuentasViewModel>());
    }
}
