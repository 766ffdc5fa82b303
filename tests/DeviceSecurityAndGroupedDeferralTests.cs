using MvvmCross;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;

namespace TorteZa.Tests;

public class DeviceSecurityAndGroupedDeferralTests
{
    // The deep-link start (LauncherViewModel) takes the device security check from the app's
    // container. On the phone it finds no debugger, emulator or root, and it fails on the app's
    // signature, since this build carries no release certificate.
    [Fact]
    public void TheDeepLinkStartsSecurityCheckFailsOnTheAppSignatureAlone()
    {
        DemoApp.Start();

        var problems = new List<string>();
        Assert.False(Mvx.IoCProvider.Resolve<IDeviceSecurityCheckService>().PassSecurityChecks(problems));
        Assert.Equal(new[] { "Firma de la aplicación no válida" }, problems);
    }

    // The operations' "Aplazar movimientos" link opens the grouped deferral on the user's first
    // account, with that account's movements listed.
    [Fact]
    public void TheGroupedDeferralOpensFromItsOperationLink()
    {
        DemoApp.StartDemo();
        var home = DemoApp.Screen<HomeResumenViewModel>();

        home.Navigate("Aplazar movimientos", TipoAccion.InternalPage, "app:AgruparMovimientosAplazables", "AgruparMovimientosAplazables");
        var deferral = DemoApp.Screen<AgruparMovimientosAplazablesViewModel>();
        DemoApp.Until(() => deferral.InitializeTask.Task.IsCompleted, "grouped deferral loaded");

        Assert.NotNull(deferral.Movimientos);
        Assert.True(deferral.MovimientosExpanded);
        Assert.DoesNotContain(Android.App.ActivityThread.Dialogs, d => d is AndroidX.AppCompat.App.AlertDialog);
    }
}
