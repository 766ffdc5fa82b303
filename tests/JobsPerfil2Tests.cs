using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using MvvmCross;
using MvvmCross.Navigation;
using Newtonsoft.Json.Linq;
using TorteZa.Core;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Gdpr;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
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
        DemoApp.Fragments.OfType<TorteZa.Droid.Views.ConfiguracionGeneralMisFinanzasView>().Last().View
            .FindViewById<Android.Widget.Switch>(TorteZa.Droid.Resource.Id.swActivadoMisFinanzas).PerformClick();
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

    // The operability settings, opened by name from the demo's home, their products listed.
    static ConfiguracionGeneralGestionOperabilidadViewModel OperabilitySettings()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("GestionOperabilidad", TipoAccion.InternalPage, "app:ConfiguracionGeneralGestionOperabilidad");
        var ajustes = Loaded(DemoApp.Screen<ConfiguracionGeneralGestionOperabilidadViewModel>());
        DemoApp.Until(() => ajustes.ListadoProductos?.Count > 0 && !ajustes.IsBusy, "products listed");
        return ajustes;
    }

    // The operability settings (the profile's entry, which the demo's rules leave out, opened by
    // name): nothing changed can't be confirmed; an account made not operable is signed with the
    // signing key, the screen closes and the demo keeps the account not operable.
    [Fact]
    public void MakesAnAccountNotOperable()
    {
        var ajustes = OperabilitySettings();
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
        // The demo keeps its products for the whole run: consultable and operable again for the
        // other tests (the first account is the home's first favourite, the one with movements).
        perfilado.EsConsultable = perfilado.EsOperable = true;
        perfil.IniciarModificarOperatividad(new IniciarModificarOperatividadRequest { ModificarOperatividad = new[] { perfilado } }).Wait();
    }

    // The operability settings: a second account switched while the first one's signing shows
    // puts that signing away; confirmed again, both are signed together and the demo keeps both
    // accounts not operable.
    [Fact]
    public void SignsBothAccountsWhenOneMoreIsSwitchedWhileSigning()
    {
        var ajustes = OperabilitySettings();
        var cuentas = ajustes.ListadoProductos[0].Productos.Take(2).ToList();
        cuentas[0].ActualizarItemCommand.ExecuteAsync(cuentas[0]).Wait();
        ajustes.OcultarCommand.ExecuteAsync().Wait();
        Assert.True(ajustes.FirmaVisible);
        cuentas[1].ActualizarItemCommand.ExecuteAsync(cuentas[1]).Wait();
        Assert.False(ajustes.FirmaVisible, "the first signing still shows");
        ajustes.OcultarCommand.ExecuteAsync().Wait();
        ajustes.Firma.ClaveFirma = "1234";
        _ = ajustes.FirmarCommand.ExecuteAsync();

        DemoApp.Until(() => !DemoApp.Fragments.OfType<TorteZa.Droid.Views.ConfiguracionGeneralGestionOperabilidadView>().Any(), "settings closed");
        var perfil = Mvx.IoCProvider.Resolve<IPerfilService>();
        var perfilados = perfil.GetPerfiladoProductos().Result.PerfiladoProductos.Where(p => cuentas.Any(c => c.Numero == p.Numero)).ToList();
        Assert.Equal(2, perfilados.Count);
        Assert.All(perfilados, p => Assert.False(p.EsOperable));
        // The demo keeps its products for the whole run: consultable and operable again for the
        // other tests.
        foreach (var perfilado in perfilados)
            perfilado.EsConsultable = perfilado.EsOperable = true;
        perfil.IniciarModificarOperatividad(new IniciarModificarOperatividadRequest { ModificarOperatividad = perfilados.ToArray() }).Wait();
    }

    static MiGestorConversacionesViewModel OpenMyManager()
    {
        DemoApp.StartDemo();
        DemoApp.Until(() => DemoApp.Screen<HomeResumenViewModel>().BuzonCargado, "home mailbox loaded");
        var menu = DemoApp.Screen<MenuViewModel>();
        DemoApp.Until(() => menu.MenuItems?.Any(i => i.Tipo == MenuItemEnum.MiGestor) == true, "my manager in the menu");
        menu.MenuItemSelectedCommand.Execute(menu.MenuItems.First(i => i.Tipo == MenuItemEnum.MiGestor));
        return Loaded(DemoApp.Screen<MiGestorConversacionesViewModel>());
    }

    // My manager's panel lets the user pick among the advisers' technicians (all of the demo's
    // are), on its conversations and on its shared documents alike.
    [Fact]
    public void MyManagerOffersItsTechnicianAdvisers()
    {
        var conversaciones = OpenMyManager();
        Assert.True(conversaciones.Contacto.MostrarSelectorGestores);

        _ = conversaciones.IrADocumentosCommand.ExecuteAsync();
        var documentos = Loaded(DemoApp.Screen<MiGestorDocumentosCompartidosViewModel>());
        DemoApp.Until(() => documentos.Contacto != null, "the documents' advisers");
        Assert.True(documentos.Contacto.MostrarSelectorGestores);
    }

    // My manager's "new appointment": a topic, a subject, by phone, a day picked on the calendar
    // and one of its free hours (none picked, it can't be asked for); the demo books it and the
    // request is confirmed.
    [Fact]
    public void RequestsAnAppointmentWithTheManager()
    {
        _ = OpenMyManager().NuevaCitaPrincipalCommand.ExecuteAsync();
        var cita = Loaded(DemoApp.Screen<MiGestorCitasCrearViewModel>());
        cita.SeleccionarTemaCommand.ExecuteAsync(cita.Temas.First(t => t.Key != "0")).Wait();
        cita.Asunto = "Revisar mi hipoteca";
        cita.Telefonica = true;
        var dia = DateTime.Today.AddDays(1);
        var fecha = cita.SeleccionarFechaCommand.ExecuteAsync();
        DemoApp.Until(() => DemoApp.Dialog is Android.App.DatePickerDialog, "date picker");
        ((Android.App.DatePickerDialog)DemoApp.Dialog).OnDateSet(dia.Year, dia.Month - 1, dia.Day);
        DemoApp.Until(() => fecha.IsCompleted, "the day's free hours");
        Assert.False(cita.SolicitarCitaCommand.CanExecute());
        cita.SeleccionarHoraCommand.Execute(cita.HorasDisponibles.First(h => h.Key != "0"));
        _ = cita.SolicitarCitaCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<MiGestorCitasConfirmacionViewModel>());
    }

    // My manager's shared documents: a document picked (the demo's have no extension, so not a
    // PDF) is downloaded, saved and handed to the phone's apps to open.
    [Fact]
    public void OpensADocumentSharedWithTheManager()
    {
        _ = OpenMyManager().IrADocumentosCommand.ExecuteAsync();
        var documentos = Loaded(DemoApp.Screen<MiGestorDocumentosCompartidosViewModel>());
        DemoApp.Until(() => documentos.Documentos?.Count > 0, "documents listed");
        var documento = documentos.Documentos[0];
        documento.DescargarCommand.Execute(documento);

        var log = Path.Combine(Environment.GetEnvironmentVariable("TORTEZA_APP_DIR"), "requests.log");
        DemoApp.Until(() => File.Exists(log), "the document handed on");
        Assert.Contains("Launcher.OpenFile\t" + documento.Nombre, File.ReadAllText(log));
    }

    // The data-protection welcome (the home opens it for a user who never answered; the demo's
    // user has) goes on to the purposes to answer, which can't be accepted before the basic
    // information is read (their signing runs in ChangesADataProcessingPurpose). A consent that
    // the server's answer leaves without a state is unanswered, not accepted.
    [Fact]
    public void GoesOnFromTheDataProtectionWelcomeToThePurposes()
    {
        DemoApp.StartDemo();
        var gdpr = JObject.FromObject(Mvx.IoCProvider.Resolve<IGdprManager>().ObtenerFormulario().Result);
        ((JObject)gdpr["Consentimientos"]).Remove("RecibirPublicidadTalvotix");
        Mvx.IoCProvider.Resolve<ICacheService>().SaveDataToCache(gdpr, "finalidades_gdpr.txt", Constants.CACHE_SHORT, App.Usuario.CodigoUsuario).Wait();
        _ = Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<GdprWelcomeViewModel>();
        _ = Loaded(DemoApp.Screen<GdprWelcomeViewModel>()).ContinuarCommand.ExecuteAsync();
        var finalidades = Loaded(DemoApp.Screen<GdprModificacionFinalidadesViewModel>());

        Assert.Null(finalidades.Finalidades.Single(f => f.Key == "P1").Aceptado);
        foreach (var finalidad in finalidades.Finalidades)
            finalidad.Aceptado = false;
        Assert.False(finalidades.AceptarCommand.CanExecute());
    }
}
