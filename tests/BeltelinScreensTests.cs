using MvvmCross;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Navigation;
using TorteZa.Core.ViewModels;
using TorteZa.Droid;
using TorteZa.Droid.Views;

namespace TorteZa.Tests;

/// <summary>
/// The Beltelin simplified mode's accounts and cards, each with its movements. The demo signs in a
/// personal user, whom the public home never sends to Beltelin, so each test opens the Beltelin main
/// screen as the public home does for a Beltelin user.
/// </summary>
public class BeltelinScreensTests
{
    static BeltelinHomeResumenViewModel StartBeltelin()
    {
        DemoApp.StartDemo();
        _ = Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<BeltelinMainViewModel>();
        var home = DemoApp.Screen<BeltelinHomeResumenViewModel>();
        DemoApp.Until(() => home.InitializeTask.Task.IsCompleted, "Beltelin home loaded");
        return home;
    }

    /// <summary>The list of the fragment on top, once it shows rows.</summary>
    static MvxRecyclerView List<TFragment>(int id) where TFragment : AndroidX.Fragment.App.Fragment
    {
        MvxRecyclerView list = null;
        DemoApp.Until(() => (list = DemoApp.Fragments.OfType<TFragment>().LastOrDefault()?.View?.FindViewById<MvxRecyclerView>(id))?.ChildCount > 0, "rows of " + typeof(TFragment).Name);
        return list;
    }

    // The accounts list shows its title and a row per demo account; tapping an account's row opens
    // its movements, a row per movement under the headers of their days.
    [Fact]
    public void AnAccountsRowOpensItsMovements()
    {
        _ = StartBeltelin().VerCuentasCommand.ExecuteAsync();
        var cuentas = DemoApp.Screen<BeltelinCuentasViewModel>();
        DemoApp.Until(() => cuentas.InitializeTask.Task.IsCompleted, "accounts loaded");
        var lista = List<BeltelinCuentasView>(Resource.Id.rv_cuentas);
        Assert.Equal(1 + cuentas.Cuentas.Count, lista.ChildCount);
        Assert.Equal(cuentas.GetLocalizedText("SeleccionaCuenta"), lista.GetChildAt(0).FindViewById<CustomTextView>(Resource.Id.tvTitulo).Text);

        lista.GetChildAt(1).PerformClick();

        var movimientos = DemoApp.Screen<BeltelinCuentaMovimientosViewModel>();
        DemoApp.Until(() => movimientos.InitializeTask.Task.IsCompleted, "movements loaded");
        Assert.Equal(cuentas.Cuentas[0].Numero, movimientos.Cuenta.Numero);
        var filas = List<BeltelinCuentaMovimientosView>(Resource.Id.rv_movimientos);
        Assert.Equal(movimientos.Movimientos.Sum(g => g.Count), Enumerable.Range(0, filas.ChildCount).Count(i => ((IMvxRecyclerViewHolder)filas.GetChildViewHolder(filas.GetChildAt(i))).DataContext is MovimientoConFecha));
    }

    // Tapping a card's row opens its movements.
    [Fact]
    public void ACardsRowOpensItsMovements()
    {
        _ = StartBeltelin().VerTarjetasCommand.ExecuteAsync();
        var tarjetas = DemoApp.Screen<BeltelinTarjetasViewModel>();
        DemoApp.Until(() => tarjetas.InitializeTask.Task.IsCompleted, "cards loaded");
        var lista = List<BeltelinTarjetasView>(Resource.Id.rvTarjetas);
        var tarjeta = tarjetas.Tarjetas.First(t => t.Numero == "5555555555555555");

        lista.GetChildAt(1 + tarjetas.Tarjetas.IndexOf(tarjeta)).PerformClick();

        var movimientos = DemoApp.Screen<BeltelinTarjetaMovimientosViewModel>();
        DemoApp.Until(() => movimientos.InitializeTask.Task.IsCompleted, "movements loaded");
        Assert.Equal(tarjeta.Numero, movimientos.Tarjeta.Numero);
        Assert.NotEmpty(movimientos.Movimientos);
        List<BeltelinTarjetaMovimientosView>(Resource.Id.rv_movimientos);
    }
}
