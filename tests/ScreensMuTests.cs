using TorteZa.Core.ViewModels;

namespace TorteZa.Tests;

/// <summary>The multi-signature jobs, from the home summary's pending signatures in demo mode.</summary>
public class ScreensMuTests
{
    static MultiFirmaOperacionesPendientesFirmaViewModel OpenPendingList()
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().ConsultarOperacionesPendientesFirmaCommand.ExecuteAsync();
        return Loaded(DemoApp.Screen<MultiFirmaOperacionesPendientesFirmaViewModel>());
    }

    static T Loaded<T>(T viewModel) where T : MvvmCross.ViewModels.MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    // The first operation waiting for signatures, signed on its own: its details, the signing key,
    // the confirmation.
    [Fact]
    public void SignsAPendingOperationOnItsOwn()
    {
        var list = OpenPendingList();
        Assert.NotEmpty(list.OperacionesPendientesFirma);

        _ = list.FirmarIndividualCommand.ExecuteAsync(list.OperacionesPendientesFirma[0]);
        var detail = Loaded(DemoApp.Screen<MultiFirmaIndividualCuentasTraspasoACuentaDetalleViewModel>());
        _ = detail.FirmarCommand.ExecuteAsync();
        var signing = Loaded(DemoApp.Screen<MultiFirmaIndividualFirmaViewModel>());
        Assert.True(signing.Firma.RequiereClaveFirma);
        signing.Firma.ClaveFirma = "1234";
        _ = signing.FirmarCommand.ExecuteAsync();

        DemoApp.Screen<MultiFirmaIndividualConfirmacionViewModel>();
    }

    // Every pending operation picked for multiple signing, reviewed and signed together with the
    // signing key.
    [Fact]
    public void SignsThePendingOperationsTogether()
    {
        var list = OpenPendingList();
        _ = list.FirmarMultipleCommand.ExecuteAsync();
        var multiple = Loaded(DemoApp.Screen<MultiFirmaMultipleViewModel>());
        multiple.SeleccionarTodosCommand.ExecuteAsync().Wait();
        Assert.Equal(list.OperacionesPendientesFirma.Count, multiple.OperacionesPendientesSeleccionadas.Count);

        _ = multiple.ContinuarCommand.ExecuteAsync();
        var detail = Loaded(DemoApp.Screen<MultiFirmaMultipleDetalleViewModel>());
        _ = detail.FirmarCommand.ExecuteAsync();
        var signing = Loaded(DemoApp.Screen<MultiFirmaMultipleFirmaViewModel>());
        signing.Firma.ClaveFirma = "1234";
        _ = signing.FirmarCommand.ExecuteAsync();

        DemoApp.Screen<MultiFirmaIndividualConfirmacionViewModel>();
    }

    // Multiple signing can't go on with no operation picked: nothing picked at first, and an
    // operation picked and then unpicked leaves it off again, saying none is picked.
    [Fact]
    public void MultipleSigningNeedsAnOperationPicked()
    {
        var list = OpenPendingList();
        _ = list.FirmarMultipleCommand.ExecuteAsync();
        var multiple = Loaded(DemoApp.Screen<MultiFirmaMultipleViewModel>());
        Assert.False(multiple.ContinuarCommand.CanExecute());
        var operacion = multiple.OperacionesPendientesFirma[0];
        multiple.SeleccionarOperacionPendienteCommand.ExecuteAsync(operacion).Wait();
        Assert.True(multiple.ContinuarCommand.CanExecute());

        multiple.SeleccionarOperacionPendienteCommand.ExecuteAsync(operacion).Wait();

        Assert.False(multiple.ContinuarCommand.CanExecute());
        Assert.Equal(multiple.GetLocalizedText("SinOperacionesSeleccionadas"), multiple.OperacionesPendientesSeleccionadasStr);
    }

    // The filter's state picker hands back a state checked before a search that hides it: the
    // filter keeps it.
    [Fact]
    public void TheStateFilterKeepsAPickHiddenByASearch()
    {
        var list = OpenPendingList();
        _ = list.FiltrarCommand.ExecuteAsync();
        var filter = Loaded(DemoApp.Screen<MultiFirmaFiltroViewModel>());
        _ = filter.SeleccionarEstadosCommand.ExecuteAsync();
        var states = Loaded(DemoApp.Screen<MultiFirmaFiltroEstadoViewModel>());
        var picked = states.Estados[0];
        var other = states.Estados.First(e => !picked.Opcion.ToLower().Contains(e.Opcion.ToLower()));
        states.SeleccionarEstadoCommand.ExecuteAsync(picked).Wait();
        states.SearchText = other.Opcion;
        Assert.DoesNotContain(picked, states.Estados);
        _ = states.ContinuarCommand.ExecuteAsync();

        DemoApp.Until(() => filter.EstadosSeleccionados?.Count > 0, "states picked");
        Assert.Equal(new[] { picked.Opcion }, filter.EstadosSeleccionados);
    }

    // A zero amount typed in the filter is not valid: the filter stays open with its error, and
    // the list still waits for it.
    [Fact]
    public void AZeroAmountKeepsTheFilterOpenWithItsError()
    {
        var list = OpenPendingList();
        var filtering = list.FiltrarCommand.ExecuteAsync();
        var filter = Loaded(DemoApp.Screen<MultiFirmaFiltroViewModel>());
        filter.ImporteDesde = "0";

        var pressed = filter.FiltrarCommand.ExecuteAsync();
        DemoApp.Until(() => pressed.IsCompleted || filtering.IsCompleted, "the filter pressed");

        Assert.Equal("Importe no válido", filter.ImporteDesdeError);
        Assert.False(filtering.IsCompleted);
        Assert.Same(filter, DemoApp.Screen<MultiFirmaFiltroViewModel>());
    }

    // The filter's product picker hands its pick back to the filter, which is still waited for by
    // the list: the list shows the product's tag and only its operations.
    [Fact]
    public void FiltersThePendingOperationsByProduct()
    {
        var list = OpenPendingList();
        var filtering = list.FiltrarCommand.ExecuteAsync();
        var filter = Loaded(DemoApp.Screen<MultiFirmaFiltroViewModel>());
        _ = filter.SeleccionarProductosCommand.ExecuteAsync();
        var products = Loaded(DemoApp.Screen<MultiFirmaFiltroProductoViewModel>());
        var product = products.Productos[0];
        products.SeleccionarProductoCommand.ExecuteAsync(product).Wait();
        _ = products.ContinuarCommand.ExecuteAsync();
        DemoApp.Until(() => filter.ProductosSeleccionados?.SequenceEqual(new[] { product.Opcion }) == true, "product picked");

        _ = filter.FiltrarCommand.ExecuteAsync();

        DemoApp.Until(() => filtering.IsCompleted, "filter applied to the list");
        Assert.True(list.FiltroPendientesFirmaActivo);
        Assert.Equal(product.Opcion, Assert.Single(list.FiltrosAplicadosPendientesFirma).Value);
        Assert.All(list.OperacionesPendientesFirma, o => Assert.Equal(product.Opcion, o.Titulo));
        Assert.Same(list, DemoApp.Screen<MultiFirmaOperacionesPendientesFirmaViewModel>());
    }
}
