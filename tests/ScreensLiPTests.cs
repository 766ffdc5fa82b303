using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Tests;

/// <summary>
/// Screens Li..P opened one after the other from the demo's home, the side menu and the profile, as
/// a user reaches them.
/// </summary>
public class ScreensLiPTests
{
    static T Loaded<T>(T viewModel) where T : MvvmCross.ViewModels.MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    // My products from the home summary: the demo's loan opens the loans with it selected, and
    // from there its detail.
    [Fact]
    public void ALoanOfMyProductsOpensItsDetail()
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().NavegarAMisProductosCommand.ExecuteAsync();
        var productos = Loaded(DemoApp.Screen<MisProductosViewModel>());
        var prestamo = productos.Productos.SelectMany(g => g).First(p => p.TipoProducto == "Financiacion_PRESTAMOS");

        _ = productos.SeleccionarProductoCommand.ExecuteAsync(prestamo);
        var prestamos = Loaded(DemoApp.Screen<PrestamosViewModel>());
        var seleccionado = prestamos.PrestamosCarrusel.Single(p => p.Numero == prestamo.NumeroProducto);
        _ = prestamos.VerDetallePrestamoCommand.ExecuteAsync(seleccionado);

        Loaded(DemoApp.Screen<PrestamoDetailViewModel>());
    }

    // My finances from the side menu, for the demo's user who has not signed up to it: the entry
    // signs in to the finance service and opens its welcome, which goes on to the reports' setting
    // up.
    [Fact]
    public void MyFinancesSignUpStartsFromTheMenu()
    {
        DemoApp.StartDemo();
        var menu = DemoApp.Screen<MenuViewModel>();
        menu.MenuItemSelectedCommand.Execute(menu.MenuItems.Single(i => i.Tipo == MenuItemEnum.MisFinanzas));

        Loaded(DemoApp.Screen<MisFinanzasBienvenidoViewModel>()).EmpezarCommand.Execute();

        Loaded(DemoApp.Screen<MisFinanzasConfiguracionInformesOnboardingViewModel>());
    }

    // The profile's links that open their screens by name: the personal data, and back on the
    // profile, the investment products.
    [Fact]
    public void TheProfileOpensThePersonalDataAndTheInvestmentProductsByName()
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().NavegarAPerfilUsuarioCommand.ExecuteAsync();
        var perfil = Loaded(DemoApp.Screen<PerfilUsuarioViewModel>());
        Enlace Enlace(string valor) => perfil.GroupedItems.SelectMany(g => g).Single(e => e.Accion.Valor == valor);

        perfil.EnlaceSeleccionSelectedCommand.Execute(Enlace("app:MisDatos"));
        Loaded(DemoApp.Screen<MisDatosViewModel>());

        DemoApp.Top.OnBackPressed();
        Assert.Same(perfil, DemoApp.Screen<PerfilUsuarioViewModel>());
        perfil.EnlaceSeleccionSelectedCommand.Execute(Enlace("app:ProductosMIFID"));
        Loaded(DemoApp.Screen<ProductosMIFIDViewModel>());
    }
}
