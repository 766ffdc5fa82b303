using TorteZa.Core.ViewModels;
using static TorteZa.Tests.JobsPerfilTests;

namespace TorteZa.Tests;

/// <summary>More jobs of the user's own area, run from the start in demo mode: settings, consents, personal data.</summary>
public class JobsPerfil2Tests
{
    // The profile's finance link opens its settings; switched off (its notice read, then yes), the
    // profile is saved with finances off and hidden, the app goes back to the home and the menu's
    // finance entry leads to the welcome again.
    [Fact]
    public void SwitchesOffMyFinancesFromTheProfile()
    {
        OpenFromTheProfile("app:ConfiguracionGeneralMisFinanzas");
        var finanzas = Loaded(DemoApp.Screen<ConfiguracionGeneralMisFinanzasViewModel>());
        Assert.True(finanzas.Activado);
        finanzas.CambiarActivadoCommand.Execute();
        var aviso = DemoApp.Answer();
        DemoApp.Until(() => DemoApp.Dialog is { } d && d != aviso, "deactivation question");
        DemoApp.Answer();
        DemoApp.Until(() => !finanzas.Activado, "finances off");

        var pfm = TorteZa.Core.App.Usuario.Perfil.Configuracion.Pfm.Finanzas;
        Assert.False(pfm.Visible);
        var menu = DemoApp.Screen<MenuViewModel>();
        DemoApp.Until(() => menu.MenuItems.Any(i => i.ViewModelType == typeof(MisFinanzasBienvenidoViewModel)), "finance welcome in the menu");
        // The demo keeps its profile for the whole run: switched on again for the other tests.
        pfm.Activado = pfm.Visible = true;
    }
}
