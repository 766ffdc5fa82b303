using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;

namespace TorteZa.Tests;

/// <summary>The Bizum jobs of the Bi..Bu screens, from the Bizum link of the accounts and the featured operations (app:BizumHome) in demo mode.</summary>
public class ScreensBiBuTests
{
    static T Loaded<T>(T viewModel) where T : MvvmCross.ViewModels.MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    static BizumHomeViewModel OpenBizum()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("BizumHome", TipoAccion.InternalPage, "app:BizumHome");
        return Loaded(DemoApp.Screen<BizumHomeViewModel>());
    }

    // The QR code to be paid: the code asked for, then drawn on its screen.
    [Fact]
    public void ShowsTheQrCodeToBePaid()
    {
        var home = OpenBizum();
        _ = home.QRBizumCommand.ExecuteAsync();
        var start = Loaded(DemoApp.Screen<BizumQRGenerarCodigoViewModel>());
        _ = start.GenerarCodigoCommand.ExecuteAsync();

        var code = Loaded(DemoApp.Screen<BizumQRCodigoViewModel>());
        Assert.False(string.IsNullOrEmpty(code.InputParameter.Codigo));
        Assert.NotNull(code.CodigoQR);
        Assert.IsType<BizumQRCodigoView>(DemoApp.Fragments[^1]);
    }

    // Leaving Bizum from its settings: the leaving screen, the signing key, then the confirmation,
    // each in the main screen's nav host.
    [Fact]
    public void LeavesBizumFromItsSettings()
    {
        var home = OpenBizum();
        _ = home.ConfigurarCommand.ExecuteAsync();
        var settings = Loaded(DemoApp.Screen<BizumConfiguracionViewModel>());
        settings.BajaBizumCommand.Execute();
        var leaving = Loaded(DemoApp.Screen<BizumBajaViewModel>());
        _ = leaving.ContinuarCommand.ExecuteAsync();
        var signing = Loaded(DemoApp.Screen<BizumBajaFirmaViewModel>());
        signing.Firma.ClaveFirma = "1234";
        _ = signing.FirmarCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<BizumBajaConfirmacionViewModel>());
        Assert.IsType<BizumBajaConfirmacionView>(DemoApp.Fragments[^1]);
    }

    // The plan finder of the operate menu lists the demo's plans with their returns by period (the
    // current year's is one the list leaves out), and a plan's general data opens on it.
    [Fact]
    public void FindsAPensionPlanAndOpensItsGeneralData()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().GoToOperationsViewCommand.Execute();
        var operativas = DemoApp.Screen<OperativasViewModel>();
        DemoApp.Until(() => operativas.GroupedItems != null, "operations");
        _ = operativas.OperativaSelectedCommand.ExecuteAsync(operativas.GroupedItems.SelectMany(g => g).First(e => e.Accion.Valor == "app:BuscadorPlanes"));

        var buscador = Loaded(DemoApp.Screen<BuscadorPlanesViewModel>());
        Assert.NotEmpty(buscador.ListadoPlanes);
        Assert.All(buscador.ListadoPlanes, p => Assert.NotNull(p.CincoUltimos));
        _ = buscador.DatosGeneralesPlanCommand.ExecuteAsync(buscador.ListadoPlanes[0]);

        var datos = Loaded(DemoApp.Screen<BuscadorPlanesDatosGeneralesViewModel>());
        Assert.Equal(buscador.ListadoPlanes[0].CodigoPlan, datos.CodigoPlan);
    }
}
