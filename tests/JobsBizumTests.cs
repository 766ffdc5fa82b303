using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using MvvmCross;
using Newtonsoft.Json;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Notifications;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Bizum.GestionSuscripcionCobrosDirectos;
using TorteZa.Droid.Views;

namespace TorteZa.Tests;

/// <summary>The Bizum jobs from the Bizum entry of the home (app:BizumHome) in demo mode.</summary>
public class JobsBizumTests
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

    // The send form, from the side menu's Bizum entry, with a frequent contact picked.
    static BizumEnviarViewModel SendFormToAFrequentContact()
    {
        DemoApp.StartDemo();
        JobsVariosTests.Menu(MenuItemEnum.Bizum);
        _ = Loaded(DemoApp.Screen<BizumHomeViewModel>()).EnviarDineroCommand.ExecuteAsync();
        var form = Loaded(DemoApp.Screen<BizumEnviarViewModel>());
        var picking = form.SeleccionarAgendaCommand.ExecuteAsync();
        var contacts = Loaded(DemoApp.Screen<BizumAgendaViewModel>());
        contacts.SeleccionarContactosFrecuentesCommand.Execute();
        _ = contacts.SeleccionarContactoCommand.ExecuteAsync(contacts.Contactos.SelectMany(g => g).First());
        _ = contacts.ContinuarCommand.ExecuteAsync();
        DemoApp.Until(() => picking.IsCompleted, "contact handed back");
        return form;
    }

    // Sending money from the side menu's Bizum entry: a frequent contact picked, an
    // amount with cents and a concept, the review, the signing key, the confirmation and the
    // summary with that amount.
    [Fact]
    public void SendsMoneyWithCentsFromTheMenu()
    {
        var form = SendFormToAFrequentContact();
        typeof(BizumEnviarViewModel).GetProperty(nameof(form.Importe)).SetValue(form, "12,50");
        form.Concepto = "Cena";
        Assert.True(form.ContinuarCommand.CanExecute());
        _ = form.ContinuarCommand.ExecuteAsync();

        _ = Loaded(DemoApp.Screen<BizumEnviarDetalleViewModel>()).ContinuarCommand.ExecuteAsync();
        var signing = Loaded(DemoApp.Screen<BizumEnviarFirmaViewModel>());
        signing.Firma.ClaveFirma = "1234";
        _ = signing.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<BizumEnviarConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();
        Assert.Equal(12.50, Loaded(DemoApp.Screen<BizumEnviarResumenViewModel>()).Importe.Amount);
    }

    // An amount out of the send's limits (under the minimum, over the maximum) is refused
    // with the limits' error, and the send can't go on.
    [Theory]
    [InlineData("0,10")]
    [InlineData("600")]
    public void RefusesToSendAnAmountOutOfTheLimits(string importe)
    {
        var form = SendFormToAFrequentContact();
        form.Concepto = "Cena";
        typeof(BizumEnviarViewModel).GetProperty(nameof(form.Importe)).SetValue(form, importe);

        Assert.Equal(string.Format(form.GetLocalizedText("ImporteError"), form.ImporteMinimo, form.ImporteMaximo), form.ImporteError);
        Assert.False(form.ContinuarCommand.CanExecute());
    }

    // Requesting money: a phone typed by hand, an amount and a concept, the review, then the confirmation.
    [Fact]
    public void RequestsMoneyFromAPhoneTypedByHand()
    {
        var home = OpenBizum();
        _ = home.SolicitarDineroCommand.ExecuteAsync();
        var form = Loaded(DemoApp.Screen<BizumSolicitarViewModel>());
        var typing = form.SeleccionarManualmenteCommand.ExecuteAsync();
        var manual = Loaded(DemoApp.Screen<BizumContactoManualViewModel>());
        manual.TelefonoDestinatario = "612345678";
        _ = manual.AgregarDestinatarioCommand.ExecuteAsync();
        DemoApp.Until(() => typing.IsCompleted, "recipient handed back");
        typeof(BizumSolicitarViewModel).GetProperty(nameof(form.Importe)).SetValue(form, "10");
        form.Concepto = "Cena";
        _ = form.ContinuarCommand.ExecuteAsync();

        var detail = Loaded(DemoApp.Screen<BizumSolicitarDetalleViewModel>());
        _ = detail.ContinuarCommand.ExecuteAsync();
        Loaded(DemoApp.Screen<BizumSolicitarConfirmacionViewModel>());
    }

    // A request to a phone typed by hand that is not a mobile's (a landline, a number too
    // short) is refused with the phone's error, and the typing stays open.
    [Theory]
    [InlineData("912345678")]
    [InlineData("61234567")]
    public void RefusesToRequestFromAPhoneThatIsNotAMobile(string telefono)
    {
        var home = OpenBizum();
        _ = home.SolicitarDineroCommand.ExecuteAsync();
        var form = Loaded(DemoApp.Screen<BizumSolicitarViewModel>());
        var typing = form.SeleccionarManualmenteCommand.ExecuteAsync();
        var manual = Loaded(DemoApp.Screen<BizumContactoManualViewModel>());
        manual.TelefonoDestinatario = telefono;
        manual.AgregarDestinatarioCommand.ExecuteAsync().Wait();

        Assert.Equal(manual.GetLocalizedText("TelefonoError"), manual.TelefonoDestinatarioError);
        Assert.False(typing.IsCompleted);
    }

    // A request received accepted from the activity (the demo has none pending): its detail, the
    // acceptance, the signing key, the confirmation, then its summary, with the toolbar that the
    // confirmation hid shown again.
    [Fact]
    public void AcceptsARequestFromTheActivity()
    {
        var home = OpenBizum();
        _ = home.UltimaActividadCommand.ExecuteAsync();
        var activity = Loaded(DemoApp.Screen<BizumUltimaActividadViewModel>());
        var request = activity.EnviosSolicitudes.SelectMany(g => g).First(m => m.Acciones.Contains(AccionOperacion.AceptarSolicitud));
        _ = activity.MovimientosSelectedCommand.ExecuteAsync(request);
        Loaded(DemoApp.Screen<BizumUltimaActividadDetalleMovimientoBizumViewModel>()).FirstActionCommand.Execute();
        var accept = Loaded(DemoApp.Screen<BizumAceptarSolicitudDetalleViewModel>());
        _ = accept.ConfirmarCommand.ExecuteAsync();
        var signing = Loaded(DemoApp.Screen<BizumAceptarSolicitudFirmaViewModel>());
        signing.Firma.ClaveFirma = "1234";
        _ = signing.FirmarCommand.ExecuteAsync();

        _ = Loaded(DemoApp.Screen<BizumAceptarSolicitudConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();
        Loaded(DemoApp.Screen<BizumAceptarSolicitudResumenViewModel>());
        Assert.Equal(Android.Views.ViewStates.Visible, DemoApp.Top.FindViewById(TorteZa.Droid.Resource.Id.main_toolbar).Visibility);
    }

    // The detail of a request of the activity that offers annulling, its annulment asked.
    static BizumUltimaActividadDetalleMovimientoBizumViewModel AnnulmentAsked()
    {
        var home = OpenBizum();
        _ = home.UltimaActividadCommand.ExecuteAsync();
        var activity = Loaded(DemoApp.Screen<BizumUltimaActividadViewModel>());
        var payment = activity.EnviosSolicitudes.SelectMany(g => g).First(m => m.Acciones.Contains(AccionOperacion.Anular));
        _ = activity.MovimientosSelectedCommand.ExecuteAsync(payment);
        var detail = Loaded(DemoApp.Screen<BizumUltimaActividadDetalleMovimientoBizumViewModel>());
        detail.FirstActionCommand.Execute();
        return detail;
    }

    // A request sent, annulled from the activity: its detail, the question answered, the confirmation.
    [Fact]
    public void AnnulsARequestFromTheActivity()
    {
        var detail = AnnulmentAsked();
        DemoApp.Answer();

        Loaded(DemoApp.Screen<BizumAnularOperacionMovimientoConfirmacionViewModel>());
    }

    // Annulling asks first; answered "Cancelar", nothing is annulled and the movement's
    // detail stays on top.
    [Fact]
    public void KeepsARequestWhoseAnnulmentIsNotConfirmed()
    {
        var detail = AnnulmentAsked();
        var question = DemoApp.Answer(AndroidX.AppCompat.App.AlertDialog.ButtonNegative);

        Assert.Equal(detail.GetLocalizedText("ConfirmacionAnulacionSolicitudBizum"), question.Message);
        Thread.Sleep(500);
        Assert.True(DemoApp.Fragments[^1] is BizumUltimaActividadDetalleMovimientoBizumView, "the detail left");
    }

    // The donation form from the Bizum home, with an NGO picked from its list.
    static BizumEnviarOngViewModel DonationToAnNgo()
    {
        var home = OpenBizum();
        _ = home.EnviarDonativoCommand.ExecuteAsync();
        var form = Loaded(DemoApp.Screen<BizumEnviarOngViewModel>());
        var picking = form.SeleccionarAgendaCommand.ExecuteAsync();
        var ngos = Loaded(DemoApp.Screen<BizumOngAgendaViewModel>());
        _ = ngos.SeleccionarOngCommand.ExecuteAsync(ngos.Contactos.SelectMany(g => g).First());
        _ = ngos.ContinuarCommand.ExecuteAsync();
        DemoApp.Until(() => picking.IsCompleted, "NGO handed back");
        return form;
    }

    // A donation: an NGO picked from the list, an amount and a concept, then signed.
    [Fact]
    public void DonatesToAnNgo()
    {
        var form = DonationToAnNgo();
        typeof(BizumEnviarOngViewModel).GetProperty(nameof(form.Importe)).SetValue(form, "5");
        form.Concepto = "Donativo";
        _ = form.ContinuarCommand.ExecuteAsync();

        SignDonation();
    }

    // A donation over the maximum is refused with the limits' error, and it can't go on.
    [Fact]
    public void RefusesToDonateOverTheMaximum()
    {
        var form = DonationToAnNgo();
        form.Concepto = "Donativo";
        typeof(BizumEnviarOngViewModel).GetProperty(nameof(form.Importe)).SetValue(form, "600");

        Assert.Equal(string.Format(form.GetLocalizedText("ImporteError"), form.ImporteMinimo, form.ImporteMaximo), form.ImporteError);
        Assert.False(form.ContinuarCommand.CanExecute());
    }

    // The donation signed: the NGO's info, the review, the signing key, then the confirmation.
    static void SignDonation()
    {
        var info = Loaded(DemoApp.Screen<BizumEnviarOngInfoViewModel>());
        info.ContinuarCommand.Execute();
        var detail = Loaded(DemoApp.Screen<BizumEnviarOngDetalleViewModel>());
        _ = detail.ContinuarCommand.ExecuteAsync();
        var signing = Loaded(DemoApp.Screen<BizumEnviarOngFirmaViewModel>());
        signing.Firma.ClaveFirma = "1234";
        _ = signing.FirmarCommand.ExecuteAsync();
        Loaded(DemoApp.Screen<BizumEnviarOngConfirmacionViewModel>());
    }

    // The Bizum profile's account changed from the settings: another account picked, the signing key, the confirmation.
    [Fact]
    public void ChangesTheProfileFromTheSettings()
    {
        var home = OpenBizum();
        _ = home.ConfigurarCommand.ExecuteAsync();
        var settings = Loaded(DemoApp.Screen<BizumConfiguracionViewModel>());
        settings.GestionarPerfilBizumCommand.Execute();
        var profile = Loaded(DemoApp.Screen<BizumGestionarPerfilViewModel>());
        var picking = profile.MostrarCuentasBizumCommand.ExecuteAsync();
        var accounts = Loaded(DemoApp.Screen<BizumAltaSeleccionarCuentaViewModel>());
        _ = accounts.SeleccionarCuentaCommand.ExecuteAsync(accounts.Cuentas.First(c => c.Iban != profile.CuentaOrigen.Iban));
        _ = accounts.ContinuarCommand.ExecuteAsync();
        DemoApp.Until(() => picking.IsCompleted, "account handed back");
        _ = profile.ContinuarCommand.ExecuteAsync();
        var signing = Loaded(DemoApp.Screen<BizumGestionarPerfilFirmaViewModel>());
        signing.Firma.ClaveFirma = "1234";
        _ = signing.FirmarCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<BizumGestionarPerfilConfirmacionViewModel>());
    }

    // Paying shops with Bizum switched on from the settings: the welcome, a key typed twice (two that
    // differ don't go on), the signing key, the confirmation.
    [Fact]
    public void SetsTheBizumKeyFromTheSettings()
    {
        var home = OpenBizum();
        _ = home.ConfigurarCommand.ExecuteAsync();
        var settings = Loaded(DemoApp.Screen<BizumConfiguracionViewModel>());
        _ = settings.GestionarPagoComerciosBizumCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<BizumAltaClaveBizumWelcomeViewModel>()).ContinuarCommand.ExecuteAsync();
        var key = Loaded(DemoApp.Screen<BizumAltaClaveBizumViewModel>());
        key.Pin = "1234";
        key.ConfirmarPin = "1243";
        Assert.False(key.ContinuarCommand.CanExecute());
        key.ConfirmarPin = "1234";
        _ = key.ContinuarCommand.ExecuteAsync();
        var signing = Loaded(DemoApp.Screen<BizumAltaClaveBizumFirmaViewModel>());
        signing.Firma.ClaveFirma = "1234";
        _ = signing.FirmarCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<BizumAltaClaveBizumConfirmacionViewModel>());
    }

    // A direct-payment subscription cancelled from the settings: picked in the list, its detail, the signing key, the confirmation.
    [Fact]
    public void CancelsASubscriptionFromTheSettings()
    {
        var home = OpenBizum();
        _ = home.ConfigurarCommand.ExecuteAsync();
        var settings = Loaded(DemoApp.Screen<BizumConfiguracionViewModel>());
        _ = settings.SuscripcionesCobrosDirectosCommand.ExecuteAsync();
        var list = Loaded(DemoApp.Screen<GestionSuscripcionPagoViewModel>());
        _ = list.SeleccionarSuscripcionCommand.ExecuteAsync(list.Suscripciones.First());
        var detail = Loaded(DemoApp.Screen<GestionSuscripcionCancelarPagoDetalleViewModel>());
        _ = detail.CancelarSuscripcionCommand.ExecuteAsync();
        var signing = Loaded(DemoApp.Screen<GestionSuscripcionCancelarPagoFirmaViewModel>());
        signing.Firma.ClaveFirma = "1234";
        _ = signing.FirmarCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<GestionSuscripcionCancelarPagoConfirmacionViewModel>());
    }

    // A merchant's Bizum ID consent withdrawn from the settings: the merchant's detail, the question, the confirmation.
    [Fact]
    public void WithdrawsAMerchantsConsentFromTheSettings()
    {
        var home = OpenBizum();
        _ = home.ConfigurarCommand.ExecuteAsync();
        var settings = Loaded(DemoApp.Screen<BizumConfiguracionViewModel>());
        _ = settings.PermisosConexionComerciosCommand.ExecuteAsync();
        var merchants = Loaded(DemoApp.Screen<BizumIDComerciosBizumViewModel>());
        _ = merchants.NavegarDetalleComercioCommand.ExecuteAsync(merchants.Comercios.First());
        var detail = Loaded(DemoApp.Screen<BizumIDDetalleComercioBizumViewModel>());
        _ = detail.EliminarConsentimientoCommand.ExecuteAsync();
        Assert.True(detail.PopUpVisible);
        _ = detail.EliminarConsentimientoPopUpCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<BizumIDEliminarComercioBizumConfirmacionViewModel>());
    }

    // A shop's request to pay accepted from the activity's detail (the demo lists no shop purchase,
    // so a movement of the activity is opened as a shop's): pay, accept, the signing key, the confirmation.
    [Fact]
    public void PaysAShopsRequestFromTheActivity()
    {
        var home = OpenBizum();
        _ = home.UltimaActividadCommand.ExecuteAsync();
        var activity = Loaded(DemoApp.Screen<BizumUltimaActividadViewModel>());
        var shop = new BizumMovimientoViewModel(activity.EnviosSolicitudes.SelectMany(g => g).First()) { IsC2ER = true, Estado = EstadoConsultasOperaciones.PEN_MOV_ORDENANTE };
        _ = activity.MovimientosSelectedCommand.ExecuteAsync(shop);
        var detail = Loaded(DemoApp.Screen<BizumUltimaActividadDetalleMovimientoComercioViewModel>());
        _ = detail.PagarCommand.ExecuteAsync();
        DemoApp.Until(() => detail.PopUpVisible, "payment question");
        _ = detail.AceptarPagoCommand.ExecuteAsync();
        var signing = Loaded(DemoApp.Screen<BizumAceptarPagoComerciosFirmaViewModel>());
        signing.Firma.ClaveFirma = "1234";
        _ = signing.FirmarCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<BizumAceptarPagoComerciosConfirmacionViewModel>());
    }

    // A Bizum push opened from its notification: the app hands its link and payload to the deep-link
    // manager, which opens the Bizum home with the push's pop-up.
    static BizumHomeViewModel OpenBizumPush(string tipoAccionPago, string idTransaccion = null, string idConsentimiento = null)
    {
        DemoApp.StartDemo();
        var links = Mvx.IoCProvider.Resolve<INotificationsDeepLinkManager>();
        var metadata = JsonConvert.SerializeObject(new BizumPushMetadata { TipoAccionPago = tipoAccionPago, IdTransaccion = idTransaccion, IdConexion = "1", IdConsentimiento = idConsentimiento });
        links.CrearTransaccionDeeplink(new Uri("talvotix.bancamovil.prod://notification/BizumHome"), JsonConvert.SerializeObject(new BaseNotificationMetadata { Action = NotificationAction.BizumPaymentV2, Metadata = metadata })).Wait();
        _ = links.ProcesaDeeplinkPendiente();
        return Loaded(DemoApp.Screen<BizumHomeViewModel>());
    }

    // A merchant's Bizum ID sign-in, asked by push: the pop-up accepted, the signing key, the confirmation.
    [Fact]
    public void AcceptsAMerchantsBizumIdSignIn()
    {
        var home = OpenBizumPush("BIZUMIDLOGIN", idConsentimiento: "13935356546301152921445707708528933");
        Assert.True(home.PopUpBizumIdLoginVisible);
        _ = home.AceptarInicioSesionCommand.ExecuteAsync();
        var signing = Loaded(DemoApp.Screen<BizumIDInicioSesionFirmaViewModel>());
        signing.Firma.ClaveFirma = "1234";
        _ = signing.FirmarCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<BizumIDInicioSesionConfirmacionViewModel>());
    }

    // A subscription's direct payment, asked by push: the pop-up accepted, the signing key, the confirmation.
    [Fact]
    public void AcceptsASubscriptionsPaymentAskedByPush()
    {
        var home = OpenBizumPush("MIT_OP_PENDIENTE", idTransaccion: "471579030344559");
        Assert.True(home.PopUpComercioSuscripcionVisible);
        _ = home.AceptarPagoCommand.ExecuteAsync();
        var signing = Loaded(DemoApp.Screen<GestionSuscripcionAceptarPagoFirmaViewModel>());
        signing.Firma.ClaveFirma = "1234";
        _ = signing.FirmarCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<GestionSuscripcionAceptarPagoConfirmacionViewModel>());
    }
}
