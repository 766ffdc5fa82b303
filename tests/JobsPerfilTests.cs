using MvvmCross;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Navigation;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using TorteZa.Droid;
using TorteZa.Droid.Views;

namespace TorteZa.Tests;

/// <summary>The jobs of the user's own area, run from the start in demo mode: mailbox, manager, profile, keys, settings, consents.</summary>
public class JobsPerfilTests
{
    internal static T Loaded<T>(T viewModel) where T : MvvmCross.ViewModels.MvxViewModel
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
        // The mailbox's one group: its name's row, then its entries' rows.
        void Abrir<T>()
        {
            MvxRecyclerView lista = null;
            DemoApp.Until(() => (lista = DemoApp.Fragments.OfType<BuzonIntroView>().LastOrDefault()?.View?.FindViewById<MvxRecyclerView>(Resource.Id.rvBuzon))?.ChildCount > 3, "mailbox rows");
            lista.GetChildAt(1 + buzon.Grupos.Single().FindIndex(e => e.ViewModelType == typeof(T))).PerformClick();
        }
        Abrir<CorrespondenciaViewModel>();
        Assert.NotEmpty(Loaded(DemoApp.Screen<CorrespondenciaViewModel>()).Correspondencia.SelectMany(g => g));
        DemoApp.Top.OnBackPressed();
        Abrir<BuzonDocumentosFirmadosViewModel>();
        var firmados = Loaded(DemoApp.Screen<BuzonDocumentosFirmadosViewModel>());
        _ = firmados.VerDetalleCommand.ExecuteAsync(firmados.DocumentosFirmados[0][0]);
        Loaded(DemoApp.Screen<BuzonDocumentosFirmadosDetalleViewModel>());
        DemoApp.Top.OnBackPressed();
        DemoApp.Top.OnBackPressed();

        Abrir<BuzonAsuntosPendientesViewModel>();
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

    internal static PerfilUsuarioViewModel OpenFromTheProfile(string enlace)
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().NavegarAPerfilUsuarioCommand.ExecuteAsync();
        var perfil = Loaded(DemoApp.Screen<PerfilUsuarioViewModel>());
        perfil.EnlaceSeleccionSelectedCommand.Execute(perfil.GroupedItems.SelectMany(g => g).Single(e => e.Accion.Valor == enlace));
        return perfil;
    }

    // The profile's "change signing key" link: the current key and the new one twice (a current
    // key under five digits can't go on), then the SMS code signs it and the change is confirmed.
    [Fact]
    public void ChangesTheSigningKeyFromTheProfile()
    {
        OpenFromTheProfile("app:CambiarClaveFirma");
        var clave = Loaded(DemoApp.Screen<CambiarClaveFirmaViewModel>());
        clave.ClaveActualText = "1234";
        clave.NuevaClaveText = clave.RepetirClaveText = "48291";
        Assert.False(clave.AceptarCommand.CanExecute());
        clave.ClaveActualText = "12345";
        _ = clave.AceptarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<CambiarClaveFirmaFirmaViewModel>());
        firma.ClaveSMS = "123456";
        _ = firma.FirmarCommand.ExecuteAsync();

        DemoApp.Screen<CambiarClaveFirmaConfirmacionViewModel>();
    }

    // The profile's "forgotten signing key" link: a new key typed twice, then the SMS code
    // validates it and the new key is confirmed.
    [Fact]
    public void ReplacesAForgottenSigningKeyFromTheProfile()
    {
        OpenFromTheProfile("app:OlvidaClaveFirma");
        var olvido = Loaded(DemoApp.Screen<OlvidaClaveFirmaViewModel>());
        olvido.NuevaClaveFirma1 = olvido.NuevaClaveFirma2 = "48291";
        olvido.SolicitarCommand.Execute();
        var validacion = Loaded(DemoApp.Screen<OlvidaClaveFirmaValidacionViewModel>());
        validacion.ClaveSms = "123456";
        validacion.ConfirmarCommand.Execute();

        DemoApp.Screen<OlvidaClaveFirmaConfirmacionViewModel>();
    }

    // The profile's limits and channels: nothing changed can't be saved; a new daily transfer
    // limit is signed with the signing key and confirmed.
    [Fact]
    public void ChangesTheTransferLimitFromTheProfile()
    {
        OpenFromTheProfile("app:ConfiguracionGeneralLimitesYCanales");
        var limites = Loaded(DemoApp.Screen<ConfiguracionGeneralLimitesYCanalesViewModel>());
        var perfilado = Mvx.IoCProvider.Resolve<IPerfiladoManager>();
        var antes = perfilado.GetLimites().Result.LimiteTransferencia;
        Assert.False(limites.GuardarCommand.CanExecute());
        limites.LimiteTransferenciasStr = "1500";
        _ = limites.GuardarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<ConfiguracionGeneralLimitesYCanalesFirmaViewModel>());
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();

        DemoApp.Screen<ConfiguracionGeneralLimitesYCanalesConfirmacionViewModel>();
        Assert.Equal(1500, perfilado.GetLimites().Result.LimiteTransferencia.Limite);
        // The demo keeps its limits for the whole run: put back for the other tests.
        perfilado.IniciarModificarLimites(new() { ModificarTransferencias = true, LimiteTransferencias = antes.Limite, SinLimitesTransferencias = antes.SinLimites }).Wait();
    }

    // The profile's contracts list the user's documents; among the other documents, one picked
    // opens its detail, where it is read.
    [Fact]
    public void ReadsAContractDocumentFromTheProfile()
    {
        OpenFromTheProfile("app:ContratosUsuario");
        var contratos = Loaded(DemoApp.Screen<ContratosUsuarioViewModel>());
        Assert.NotNull(contratos.DocumentoTalvotixDirecto);
        _ = contratos.NavegarOtrosDocumentosCommand.ExecuteAsync();
        var otros = Loaded(DemoApp.Screen<ContratosUsuarioOtrosDocumentosViewModel>());
        _ = otros.SeleccionarDocumentoCommand.ExecuteAsync(otros.Documentos[0][0]);
        var detalle = Loaded(DemoApp.Screen<ContratosUsuarioOtrosDocumentosDetalleViewModel>());

        detalle.VerDocumentoCommand.ExecuteAsync().Wait();

        Assert.True(detalle.DocumentoLeido);
    }

    // The personal data screen lets no e-mail be added in the demo (the change needs the
    // advertising consent that the demo's data-protection answers never give), so the new address
    // opens as the screen's "add e-mail" opens it: an address already there can't go on; a new one
    // is signed with the signing key, confirmed and listed.
    [Fact]
    public void AddsAnEmailAddress()
    {
        OpenFromTheProfile("app:MisDatos");
        var misDatos = Loaded(DemoApp.Screen<MisDatosViewModel>());
        Assert.False(misDatos.InsertarNuevoEmailCommand.CanExecute());
        var args = new MisDatosNuevoEmailViewModelArgs { EmailsActuales = misDatos.Emails.Select(e => e.Email).ToList() };
        _ = Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<MisDatosNuevoEmailViewModel, MisDatosNuevoEmailViewModelArgs, BoolViewModelResult>(args);
        var nuevo = Loaded(DemoApp.Screen<MisDatosNuevoEmailViewModel>());
        nuevo.Email = args.EmailsActuales[0].ToUpper();
        nuevo.AceptarCommand.ExecuteAsync().Wait();
        Assert.Equal(nuevo.GetLocalizedText("EmailRepetido"), nuevo.EmailError);
        nuevo.Email = "nuevo@example.com";
        _ = nuevo.AceptarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<MisDatosNuevoEmailFirmarViewModel>());
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();

        DemoApp.Screen<ConfirmationViewModel>();
        // The demo answers with the list it keeps for the whole run: the address goes again.
        var emails = (List<DatosEmailDto>)Mvx.IoCProvider.Resolve<IUsuarioService>().GetEmailsContacto().Result.DatosEmails;
        Assert.Equal(1, emails.RemoveAll(e => e.Email == "nuevo@example.com"));
    }

    // The demo's rules leave the TGSS consent's link out of the profile: opened by name, as the
    // link does, the demo's TGSS consent shows authorised; the same answer can't be signed again,
    // a refusal is signed with the signing key and confirmed.
    [Fact]
    public void RefusesTheTgssConsent()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("ConsentimientosTGSS", TipoAccion.InternalPage, "app:ConsentimientosTGSS");
        var tgss = Loaded(DemoApp.Screen<ConsentimientosTGSSViewModel>());
        Assert.True(tgss.AutorizacionSeleccionado);
        Assert.False(tgss.FirmarCommand.CanExecute());
        tgss.SeleccionarAutorizacionCommand.Execute(false);
        _ = tgss.FirmarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<ConsentimientosTGSSFirmaViewModel>());
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();

        DemoApp.Screen<ConsentimientosTGSSConfirmacionViewModel>();
    }
}
