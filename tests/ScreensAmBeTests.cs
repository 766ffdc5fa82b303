/*
 * Walks the pension-plan order cancellation from the demo's home through its screens' view models,
 * checking the order list's rows in its recycler view. The test counts rows as month headers plus
 * orders, watches the list empty when another account is picked and fill again after that
 * account's Next, then follows the first order to its detail and its signing screen.
 */
using MvvmCross.DroidX.RecyclerView;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid;
using TorteZa.Droid.Views;

namespace TorteZa.Tests;

/// <summary>The flows of the Am..Be screens, from their entries in demo mode.</summary>
public class ScreensAmBeTests
{
    static T Loaded<T>(T viewModel) where T : MvvmCross.ViewModels.MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    // The operate menu's "Anular Orden" of pension plans: the plan account's orders list as month
    // headers and order rows, another account picked (the list empties until its Next), an order
    // picked, its detail, then its signing.
    [Fact]
    public void ThePensionPlanOrderPickedInTheOrdersListGoesOnToItsSigning()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Anular Orden", TipoAccion.InternalPage, "app:AnularOrdenPensiones");
        var anular = Loaded(DemoApp.Screen<AnularOrdenPensionesViewModel>());
        // The list may already hold orders once loaded; only when it is null is the first account
        // picked and confirmed.
        if (anular.Ordenes == null)
        {
            anular.SeleccionarCuentaPlanPensionesCommand.ExecuteAsync(anular.CuentasPlanPensiones[0]).Wait();
            anular.SiguienteCuentasPlanPensionesCommand.ExecuteAsync().Wait();
        }
        MvxRecyclerView lista = null;
        // One row per month group plus one per order: two months with three and one orders give 2
        // + 4 = 6.
        var filas = anular.Ordenes.Count + anular.Ordenes.Sum(g => g.Count);
        // The recycler view is looked up afresh on each check, and the last lookup is kept for the
        // later counts.
        DemoApp.Until(() => (lista = DemoApp.Fragments.OfType<AnularOrdenPensionesView>().Last().View.FindViewById<MvxRecyclerView>(Resource.Id.rv_datos_ordenes)).ChildCount == filas, "a row per month and order");

        var otraCuenta = anular.SeleccionarCuentaPlanPensionesCommand.ExecuteAsync(anular.CuentasPlanPensiones[1]);
        DemoApp.Until(() => otraCuenta.IsCompleted, "the other account picked");
        // Picking another account must clear the rows before that account's Next loads its orders.
        Assert.Equal(0, lista.ChildCount);
        anular.SiguienteCuentasPlanPensionesCommand.ExecuteAsync().Wait();
        filas = anular.Ordenes.Count + anular.Ordenes.Sum(g => g.Count);
        DemoApp.Until(() => lista.ChildCount == filas, "a row per month and order of the other account");

        var orden = anular.Ordenes[0][0];
        anular.SeleccionarOrdenCommand.ExecuteAsync(orden).Wait();
        _ = anular.ContinuarCommand.ExecuteAsync();
        var detalle = Loaded(DemoApp.Screen<AnularOrdenPensionesDetalleViewModel>());
        // The detail must receive the very order instance that was picked.
        Assert.Same(orden, detalle.InputParameter.OrdenSeleccionada);
        _ = detalle.ContinuarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<AnularOrdenPensionesFirmaViewModel>());
        DemoApp.Until(() => firma.Firma != null, "the signing key's control");
        Assert.IsType<AnularOrdenPensionesFirmaView>(DemoApp.Fragments[^1]);
    }
}
