using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using MvvmCross;
using MvvmCross.Navigation;
using TorteZa.Core.Models;
using TorteZa.Core.Services.Jaltatix;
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

    // The personal data screen keeps its "change phone" button off (PermiteModificarTelefono is
    // set false), so the new number opens as that button opens it: a number that is not nine
    // digits can't go on; the new one is checked, signed with the signing key and confirmed.
    [Fact]
    public void ChangesThePhoneNumber()
    {
        OpenFromTheProfile("app:MisDatos");
        var misDatos = Loaded(DemoApp.Screen<MisDatosViewModel>());
        Assert.False(misDatos.CambiarTelefonoUsuarioCommand.CanExecute());
        _ = Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<MisDatosModificarTelefonoViewModel, MisDatosModificarTelefonoViewModelArgs>(new() { TelefonoContacto = misDatos.TelefonoContacto });
        var telefono = Loaded(DemoApp.Screen<MisDatosModificarTelefonoViewModel>());
        telefono.TelefonoNuevo = "69876543";
        Assert.False(telefono.GuardarCambiosCommand.CanExecute());
        telefono.TelefonoNuevo = "698765432";
        _ = telefono.GuardarCambiosCommand.ExecuteAsync();
        var detalle = Loaded(DemoApp.Screen<MisDatosModificarTelefonoDetalleViewModel>());
        Assert.Equal("698765432", detalle.TelefonoNuevo);
        _ = detalle.AceptarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<MisDatosModificarTelefonoFirmaViewModel>());
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();

        Assert.Equal("698765432", Loaded(DemoApp.Screen<MisDatosModificarTelefonoConfirmacionViewModel>()).InputParameter.TelefonoNuevo);
    }

    // The operability settings (the profile's entry, which the demo's rules leave out, opened by
    // name): nothing changed can't be confirmed; an account made not operable is signed with the
    // signing key, the screen closes and the demo keeps the account not operable.
    [Fact]
    public void MakesAnAccountNotOperable()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("GestionOperabilidad", TipoAccion.InternalPage, "app:ConfiguracionGeneralGestionOperabilidad");
        var ajustes = Loaded(DemoApp.Screen<ConfiguracionGeneralGestionOperabilidadViewModel>());
        DemoApp.Until(() => ajustes.ListadoProductos?.Count > 0 && !ajustes.IsBusy, "products listed");
        var cuenta = ajustes.ListadoProductos[0].Productos[0];
        Assert.False(ajustes.OcultarCommand.CanExecute());
        cuenta.ActualizarItemCommand.ExecuteAsync(cuenta).Wait();
        ajustes.OcultarCommand.ExecuteAsync().Wait();
        ajustes.Firma.ClaveFirma = "1234";
        _ = ajustes.FirmarCommand.ExecuteAsync();

        DemoApp.Until(() => !DemoApp.Fragments.OfType<TorteZa.Droid.Views.ConfiguracionGeneralGestionOperabilidadView>().Any(), "settings closed");
        var perfil = Mvx.IoCProvider.Resolve<IPerfilService>();
        var perfilado = perfil.GetPerfiladoProductos().Result.PerfiladoProductos.Single(p => p.Numero == cuenta.Numero);
        Assert.False(perfilado.EsOperable);
        // The demo keeps its products for the whole run: operable again for the other tests.
        perfilado.EsOperable = true;
        perfil.IniciarModificarOperatividad(new IniciarModificarOperatividadRequest { ModificarOperatividad = new[] { perfilado } }).Wait();
    }
}
