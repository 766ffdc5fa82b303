using TorteZa.Core;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;

namespace TorteZa.Tests;

public class OnBoardingTests
{
    // With the demo's services on, the public home's "new client" finds the onboarding process that
    // the demo keeps for this phone and opens the onboarding host with the screen that continues it.
    [Fact]
    public void NewClientOpensTheOnboardingHost()
    {
        var home = DemoApp.Start();
        App.InitServiciosEntornoDemo();

        var nuevoCliente = home.AccederNuevoClienteCommand.ExecuteAsync();
        DemoApp.Until(() => nuevoCliente.IsCompleted, "end of the new client command");
        DemoApp.Screen<OnBoardingWelcomeContinuarProcesoViewModel>();

        var host = Assert.IsType<OnBoardingMainView>(DemoApp.Top);
        Assert.IsType<OnBoardingWelcomeContinuarProcesoView>(host.SupportFragmentManager.FindFragmentById(TorteZa.Droid.Resource.Id.onBoardingInterior));
        Assert.Null(DemoApp.Dialog);
    }
}
