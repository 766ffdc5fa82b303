using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid;
using TorteZa.Droid.Views;

namespace TorteZa.Tests;

/// <summary>The Cr..Ho screens' flows, from the home summary in demo mode.</summary>
public class ScreensCrHoTests
{
    static T Loaded<T>(T viewModel) where T : MvvmCross.ViewModels.MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    // A favourite account of the home opens the accounts screen on it; its filter, set to charges
    // only, goes back to the accounts screen, which lists the filtered movements.
    [Fact]
    public void FiltersAnAccountsMovements()
    {
        DemoApp.StartDemo();
        var home = Loaded(DemoApp.Screen<HomeResumenViewModel>());
        DemoApp.Until(() => home.CuentasFavoritas?.Any() == true, "favourite accounts");
        _ = home.NavegarACarruselProductoFavoritoCuentaSeleccionadoCommand.ExecuteAsync(home.CuentasFavoritas.First().ProductoFavorito);
        var cuentas = Loaded(DemoApp.Screen<CuentasViewModel>());

        var filtering = cuentas.OpenFiltersCommand.ExecuteAsync();
        var filtros = Loaded(DemoApp.Screen<CuentasFiltrosViewModel>());
        filtros.CurrentMonthSelectedCommand.Execute(null);
        filtros.CargoSelectedCommand.Execute(null);
        _ = filtros.ApplyFiltrosCommand.ExecuteAsync();

        DemoApp.Until(() => filtering.IsCompleted, "filter applied to the accounts");
        Assert.Same(cuentas, DemoApp.Screen<CuentasViewModel>());
        Assert.Contains(cuentas.AppliedFilters, f => f.Tipo == TipoFiltroCuentas.Cargo);
        Assert.NotEmpty(cuentas.Movimientos);
        Assert.All(cuentas.Movimientos.SelectMany(g => g), m => Assert.True(m.Amount.AmountValue < 0));
    }

    // The data-protection entry of the profile (a link by name) lists the purposes, a row each
    // with its link; once the basic information is read and checked, the purposes answered (the
    // first accepted) are signed with the signing key and confirmed.
    [Fact]
    public void ChangesADataProcessingPurpose()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("GdprModificacionFinalidades", TipoAccion.InternalPage, "app:GdprModificacionFinalidades");
        var finalidades = Loaded(DemoApp.Screen<GdprModificacionFinalidadesViewModel>());
        // The basic information's PDF can't be downloaded here: its error is answered.
        var reading = finalidades.VerInformacionBasicaCommand.ExecuteAsync();
        DemoApp.Answer();
        DemoApp.Until(() => reading.IsCompleted, "basic information read");
        finalidades.CheckInformacionBasicaCommand.ExecuteAsync().Wait();
        foreach (var finalidad in finalidades.Finalidades)
            finalidad.Aceptado = finalidad.Key == "P1";
        _ = finalidades.AceptarCommand.ExecuteAsync();

        var firma = Loaded(DemoApp.Screen<GdprModificacionFinalidadesFirmaViewModel>());
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();

        DemoApp.Screen<GdprConfirmacionFinalidadesViewModel>();
    }

    // Once the basic information is read and checked, the purposes' screen shows its switch on.
    [Fact]
    public void ShowsTheBasicInformationChecked()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("GdprModificacionFinalidades", TipoAccion.InternalPage, "app:GdprModificacionFinalidades");
        var finalidades = Loaded(DemoApp.Screen<GdprModificacionFinalidadesViewModel>());
        var reading = finalidades.VerInformacionBasicaCommand.ExecuteAsync();
        DemoApp.Answer();
        DemoApp.Until(() => reading.IsCompleted, "basic information read");
        finalidades.CheckInformacionBasicaCommand.ExecuteAsync().Wait();

        var sw = DemoApp.Fragments.OfType<GdprModificacionFinalidadesView>().Last().View
            .FindViewById<Android.Widget.Switch>(Resource.Id.swAceptadoInformacionBasica);
        DemoApp.Until(() => sw.Checked, "basic information switch on");
    }

    // The operate menu's featured operations editor lists the featured ones, a reorderable row
    // each; an operation of another section added, a featured row's remove icon takes that one
    // out, and saving goes on to review the change.
    [Fact]
    public void ChangesTheFeaturedOperations()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().GoToOperationsViewCommand.Execute();
        _ = DemoApp.Screen<OperativasViewModel>().EditarOperacionesDestacadasCommand.ExecuteAsync();
        var editor = Loaded(DemoApp.Screen<EditarOperacionesDestacadasViewModel>());
        var destacadas = editor.GroupedItems[0];
        var primera = destacadas[0];
        _ = editor.AñadirEliminarEnlaceCommand.ExecuteAsync(editor.GroupedItems[1].First(e => !e.Destacado));
        TorteZa.Droid.Views.NonScrollableRadListView filas = null;
        DemoApp.Until(() => (filas = DemoApp.Fragments.OfType<EditarOperacionesDestacadasView>().Last().View
            .FindViewById<TorteZa.Droid.Views.NonScrollableRadListView>(Resource.Id.rvSimpleOperativas))?.ChildCount == 3, "featured rows");

        filas.GetChildAt(0).FindViewById<CustomImageView>(Resource.Id.ivEliminar).PerformClick();

        DemoApp.Until(() => destacadas.Count == 2 && !destacadas.Contains(primera), "featured operation removed");
        _ = editor.GuardarOperacionesDestacadasCommand.ExecuteAsync();
        Loaded(DemoApp.Screen<EditarOperacionesDestacadasDetalleViewModel>());
    }
}
