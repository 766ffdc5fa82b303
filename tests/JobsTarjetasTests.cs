using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;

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

    static void Operacion(TarjetasViewModel tarjetas, string titulo)
        => tarjetas.OperartionItemClickedCommand.Execute(tarjetas.Operations.First(o => o.Titulo == titulo));

    // Job 35: the card's "cancel" operation, reported lost; its details and the confirmation.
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
}
