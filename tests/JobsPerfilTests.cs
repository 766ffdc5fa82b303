using MvvmCross;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.ViewModels;

namespace TorteZa.Tests;

/// <summary>The jobs of the user's own area, run from the start in demo mode: mailbox, manager, profile, keys, settings, consents.</summary>
public class JobsPerfilTests
{
    static T Loaded<T>(T viewModel) where T : MvvmCross.ViewModels.MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    // The menu offers "my manager" once the home has loaded the user's managers; its conversations
    // open a chat, where a message written is sent and listed.
    [Fact]
    public void SendsAMessageToTheManager()
    {
        DemoApp.StartDemo();
        var home = DemoApp.Screen<HomeResumenViewModel>();
        DemoApp.Until(() => home.BuzonCargado, "home mailbox loaded");
        var menu = DemoApp.Screen<MenuViewModel>();
        DemoApp.Until(() => menu.MenuItems?.Any(i => i.Tipo == MenuItemEnum.MiGestor) == true, "my manager in the menu");
        menu.MenuItemSelectedCommand.Execute(menu.MenuItems.First(i => i.Tipo == MenuItemEnum.MiGestor));
        var conversaciones = Loaded(DemoApp.Screen<MiGestorConversacionesViewModel>());
        DemoApp.Until(() => conversaciones.Conversaciones?.Count > 0, "conversations");
        _ = conversaciones.SeleccionarConversacionCommand.ExecuteAsync(conversaciones.Conversaciones[0]);
        var chat = Loaded(DemoApp.Screen<MiGestorConversacionesChatViewModel>());
        var antes = chat.Mensajes.SelectMany(g => g).Count();
        chat.PanelEnvioMensaje.Texto = "Hola";
        chat.EnviarMensajeCommand.ExecuteAsync().Wait();

        Assert.Equal(antes + 1, chat.Mensajes.SelectMany(g => g).Count());
    }

    // The profile's "change access key" link opens the key change: the current key and the new
    // one twice, then the SMS code signs it and the change is confirmed.
    [Fact]
    public void ChangesTheAccessKeyFromTheProfile()
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().NavegarAPerfilUsuarioCommand.ExecuteAsync();
        var perfil = Loaded(DemoApp.Screen<PerfilUsuarioViewModel>());
        perfil.EnlaceSeleccionSelectedCommand.Execute(perfil.GroupedItems.SelectMany(g => g).Single(e => e.Accion.Valor == "app:CambiarClaveAcceso"));
        var clave = Loaded(DemoApp.Screen<CambiarClaveAccesoViewModel>());
        clave.ClaveActualText = "111111";
        clave.NuevaClaveText = clave.RepetirClaveText = "482915";
        Assert.True(clave.AceptarCommand.CanExecute());
        _ = clave.AceptarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<CambiarClaveAccesoFirmaViewModel>());
        firma.ClaveSMS = "123456";
        _ = firma.FirmarCommand.ExecuteAsync();

        DemoApp.Screen<CambiarClaveAccesoConfirmacionViewModel>();
    }

    // The profile's discreet mode link opens the setting; switching it on saves it in the user's
    // profile.
    [Fact]
    public void SwitchesOnTheDiscreetModeFromTheProfile()
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().NavegarAPerfilUsuarioCommand.ExecuteAsync();
        var perfil = Loaded(DemoApp.Screen<PerfilUsuarioViewModel>());
        perfil.EnlaceSeleccionSelectedCommand.Execute(perfil.GroupedItems.SelectMany(g => g).Single(e => e.Accion.Valor == "app:ConfiguracionGeneralModoDiscreto"));
        var modo = Loaded(DemoApp.Screen<ConfiguracionGeneralModoDiscretoViewModel>());
        Assert.False(modo.ActivarModoDiscretoPermanenteCommand.CanExecute());

        modo.ActivarModoDiscretoCommand.ExecuteAsync().Wait();

        Assert.True(modo.ModoDiscretoSeleccionado);
        Assert.True(TorteZa.Core.App.Usuario.Perfil.Configuracion.ModoDiscretoActivo);
        // The demo keeps its profile for the whole run: switched off again for the other tests.
        modo.ActivarModoDiscretoCommand.ExecuteAsync().Wait();
    }

    // The side menu's activity log lists the user's latest accesses to the digital bank.
    [Fact]
    public void ListsTheActivityLogFromTheMenu()
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<MenuViewModel>().VerRegistroActividadCommand.ExecuteAsync();

        Assert.NotEmpty(Loaded(DemoApp.Screen<RegistroActividadViewModel>()).Accesos);
    }

    // The home's mailbox card opens the mailbox, whose entries open the letters (listed by month),
    // the documents to sign and those signed. A document to sign can't be signed before it is read
    // and accepted; then the signing key signs it and it is confirmed.
    [Fact]
    public void SignsAPendingDocumentFromTheMailbox()
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().NavegarABuzonCommand.ExecuteAsync();
        var buzon = Loaded(DemoApp.Screen<BuzonIntroViewModel>());
        BuzonIntroItemViewModel Entrada<T>() => buzon.Grupos.SelectMany(g => g).Single(e => e.ViewModelType == typeof(T));
        _ = buzon.SeleccionarEntradaCommand.ExecuteAsync(Entrada<CorrespondenciaViewModel>());
        Assert.NotEmpty(Loaded(DemoApp.Screen<CorrespondenciaViewModel>()).Correspondencia.SelectMany(g => g));
        DemoApp.Top.OnBackPressed();
        _ = buzon.SeleccionarEntradaCommand.ExecuteAsync(Entrada<BuzonDocumentosFirmadosViewModel>());
        var firmados = Loaded(DemoApp.Screen<BuzonDocumentosFirmadosViewModel>());
        _ = firmados.VerDetalleCommand.ExecuteAsync(firmados.DocumentosFirmados[0][0]);
        Loaded(DemoApp.Screen<BuzonDocumentosFirmadosDetalleViewModel>());
        DemoApp.Top.OnBackPressed();
        DemoApp.Top.OnBackPressed();

        _ = buzon.SeleccionarEntradaCommand.ExecuteAsync(Entrada<BuzonAsuntosPendientesViewModel>());
        var pendientes = Loaded(DemoApp.Screen<BuzonAsuntosPendientesViewModel>());
        _ = pendientes.SeleccionarAsuntoPendienteCommand.ExecuteAsync(pendientes.CorrespondenciaPendiente[0][0]);
        var detalle = Loaded(DemoApp.Screen<BuzonAsuntosPendientesDetalleViewModel>());
        Assert.False(detalle.SeleccionarNotasAceptadasCommand.CanExecute());
        detalle.VerDocumentoCommand.ExecuteAsync().Wait();
        DemoApp.Top.OnBackPressed();
        detalle.SeleccionarNotasAceptadasCommand.Execute();
        _ = detalle.FirmarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<BuzonAsuntosPendientesFirmaViewModel>());
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();

        DemoApp.Screen<BuzonAsuntosPendientesConfirmacionViewModel>();
    }
}
