using Android.App;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;

namespace TorteZa.Tests;

public class AppStartTests
{
    // The launcher that the manifest names runs the setup and the app start, which opens the public
    // home; the launcher keeps no place in the back stack.
    [Fact]
    public void StartsAtThePublicHome()
    {
        var home = DemoApp.Start();

        var view = Assert.IsType<HomePublicV2View>(Assert.Single(ActivityThread.Activities));
        Assert.Same(home, view.ViewModel);
    }

    // The public home's demo entry asks first; OK signs the demo user in and the main screen comes up
    // whole: its menu and the home summary.
    [Fact]
    public void EntersTheDemoFromThePublicHome()
    {
        DemoApp.StartDemo();

        Assert.IsType<MainView>(DemoApp.Top);
        Assert.Contains(DemoApp.Fragments, f => f is MenuView);
        Assert.Contains(DemoApp.Fragments, f => f is HomeResumenView);
        Assert.Equal("Demo Demo", App.Usuario.NombreCompleto);
    }

    // Log out from the menu asks first; OK hands the app's presenter the log-out hint, which closes the
    // main screen and brings back the public home.
    [Fact]
    public void LogsOutFromTheMenuToThePublicHome()
    {
        DemoApp.StartDemo();
        var menu = DemoApp.Screen<MenuViewModel>();

        var logOut = menu.CloseSesionCommand.ExecuteAsync();
        DemoApp.Answer();
        DemoApp.Until(() => logOut.IsCompleted, "end of the log out");

        Assert.IsType<HomePublicV2View>(Assert.Single(ActivityThread.Activities));
    }

    // A shortcut's link (the app's scheme, the shortcuts host, a screen) opens that screen for the
    // signed-in user.
    [Fact]
    public void AShortcutOpensItsScreen()
    {
        DemoApp.StartDemo();

        DemoApp.Top.StartActivity(new Android.Content.Intent(DemoApp.Top, typeof(ShortcutsDeeplinkView))
            .SetData(Android.Net.Uri.Parse("talvotix.bancamovil.prod://shortcuts/Transferencias")));

        DemoApp.Screen<TransferenciasViewModel>();
    }
}
