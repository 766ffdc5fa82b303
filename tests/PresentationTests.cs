using TorteZa.Core;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;
using TorteZa.Droid.Views.GiveMeFive;

namespace TorteZa.Tests;

/// <summary>How the screens are presented: hosts and their fragments, the screen on top, back.</summary>
public class PresentationTests
{
    // The sign-in asks for the home summary before its host, the main screen, is there: the main
    // screen comes up and shows the summary along with the one it opens itself on a fresh start, as
    // the phone runs them together, so one summary shows and its first-launch rating popup once.
    [Fact]
    public void TheDemoSignInShowsOneHomeSummary()
    {
        DemoApp.StartDemo();
        var home = DemoApp.Screen<HomeResumenViewModel>();
        var rating = DemoApp.Screen<GiveMeFiveViewModel>();
        DemoApp.Until(() => rating.InitializeTask.Task.IsCompleted && !home.IsBusy, "home summary loaded");

        Assert.Single(DemoApp.Fragments.OfType<HomeResumenView>());
        Assert.Single(DemoApp.Fragments.OfType<GiveMeFiveView>());
    }

    // Back on the onboarding's first screen clears the toolbar's dimming (its step bar and back
    // icon) and leaves the onboarding for the public home.
    [Fact]
    public void BackOnTheOnboardingsFirstScreenReturnsToThePublicHome()
    {
        var home = DemoApp.Start();
        App.InitServiciosEntornoDemo();
        var nuevoCliente = home.AccederNuevoClienteCommand.ExecuteAsync();
        DemoApp.Until(() => nuevoCliente.IsCompleted, "end of the new client command");
        DemoApp.Screen<OnBoardingWelcomeContinuarProcesoViewModel>();

        DemoApp.Top.OnBackPressed();

        Assert.Same(home, DemoApp.Screen<HomePublicV2ViewModel>());
        Assert.IsType<HomePublicV2View>(DemoApp.Top);
    }

    // The profile's "configure notifications" link acts on the screen on top, the profile: the demo's
    // user is not remembered on this phone, which the profile tells.
    [Fact]
    public void TheProfilesNotificationsLinkActsOnTheProfile()
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().NavegarAPerfilUsuarioCommand.ExecuteAsync();
        var perfil = DemoApp.Screen<PerfilUsuarioViewModel>();
        DemoApp.Until(() => perfil.InitializeTask.Task.IsCompleted, "profile loaded");

        perfil.EnlaceSeleccionSelectedCommand.Execute(perfil.GroupedItems.SelectMany(g => g).Single(e => e.Accion.Valor == "app:ConfigurarNotificaciones"));

        Assert.Equal(perfil.GetLocalizedText("AvisoUsuarioNoRecordadoMensaje"), DemoApp.Answer().Message);
    }
}
