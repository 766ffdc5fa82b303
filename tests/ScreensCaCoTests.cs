using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;

namespace TorteZa.Tests;

/// <summary>The card and fund jobs of the Ca..Co screens, from the operate menu's entries in demo mode.</summary>
public class ScreensCaCoTests
{
    static T Loaded<T>(T viewModel) where T : MvvmCross.ViewModels.MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    // The operate menu's "Consultar PIN": a card picked, its details with its image, the signing
    // key, then the card's PIN on the summary screen.
    [Fact]
    public void ShowsTheCardPinOnceTheQueryIsSigned()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Consultar PIN", TipoAccion.InternalPage, "app:ConsultarPinSeleccionarTarjeta");
        var cards = Loaded(DemoApp.Screen<ConsultarPinSeleccionarTarjetaViewModel>());
        var card = cards.Tarjetas[0];
        cards.SeleccionarTarjetaCommand.Execute(card);
        _ = cards.SiguienteCommand.ExecuteAsync();
        var detail = Loaded(DemoApp.Screen<ConsultarPinDetalleViewModel>());
        Assert.Equal(card.Numero, detail.InputParameter.Tarjeta.Numero);
        Assert.False(string.IsNullOrEmpty(detail.Plastico), "the card's image");
        _ = detail.FirmarConsultaPinCommand.ExecuteAsync();
        var signing = Loaded(DemoApp.Screen<ConsultarPinFirmaViewModel>());
        signing.Firma.ClaveFirma = "1234";
        _ = signing.FirmarCommand.ExecuteAsync();

        var summary = Loaded(DemoApp.Screen<ConsultarPinResumenViewModel>());
        Assert.False(string.IsNullOrEmpty(summary.Pin));
        Assert.IsType<ConsultarPinResumenView>(DemoApp.Fragments[^1]);
    }

    // The operate menu's "Comprar fondo": the fund finder opens over the purchase as a modal
    // activity and hands the picked fund back; with an amount the purchase goes on to its details.
    [Fact]
    public void BuysAFundPickedInTheFinder()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Comprar fondo", TipoAccion.InternalPage, "app:CompraFondoInversion");
        var purchase = Loaded(DemoApp.Screen<CompraFondoInversionViewModel>());
        purchase.SeleccionarCuentaCommand.ExecuteAsync(purchase.Cuentas[0]).Wait();
        var picking = purchase.VerFondosCommand.ExecuteAsync(purchase.Familias[0]);
        var finder = Loaded(DemoApp.Screen<CompraFondoInversionBuscadorViewModel>());
        Assert.IsType<CompraFondoInversionBuscadorView>(DemoApp.Top);
        var fund = finder.Fondos[0];
        finder.SeleccionarFondoCommand.ExecuteAsync(fund).Wait();
        _ = finder.ContinuarCommand.ExecuteAsync();
        DemoApp.Until(() => picking.IsCompleted, "fund handed back");
        Assert.Same(fund, purchase.FondoSeleccionado);

        purchase.Importe = "1500";
        _ = purchase.ComprarFondoCommand.ExecuteAsync();

        var detail = Loaded(DemoApp.Screen<CompraFondoInversionDetalleViewModel>());
        Assert.Equal(fund.Nombre, detail.InputParameter.CompraFondo.NombreFondo);
    }
}
