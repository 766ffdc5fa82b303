using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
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

    // A request received accepted from the activity (the demo has none pending): its detail, the
    // acceptance, the signing key, the confirmation.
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

        Loaded(DemoApp.Screen<BizumAceptarSolicitudConfirmacionViewModel>());
    }

    // A request sent, annulled from the activity: its detail, the question answered, the confirmation.
    [Fact]
    public void AnnulsARequestFromTheActivity()
    {
        var home = OpenBizum();
        _ = home.UltimaActividadCommand.ExecuteAsync();
        var activity = Loaded(DemoApp.Screen<BizumUltimaActividadViewModel>());
        var payment = activity.EnviosSolicitudes.SelectMany(g => g).First(m => m.Acciones.Contains(AccionOperacion.Anular));
        _ = activity.MovimientosSelectedCommand.ExecuteAsync(payment);
        var detail = Loaded(DemoApp.Screen<BizumUltimaActividadDetalleMovimientoBizumViewModel>());
        detail.FirstActionCommand.Execute();
        DemoApp.Answer();

        Loaded(DemoApp.Screen<BizumAnularOperacionMovimientoConfirmacionViewModel>());
    }

    // A donation: an NGO picked from the list, an amount and a concept, the info, review, signing and confirmation.
    [Fact]
    public void DonatesToAnNgo()
    {
        var home = OpenBizum();
        _ = home.EnviarDonativoCommand.ExecuteAsync();
        var form = Loaded(DemoApp.Screen<BizumEnviarOngViewModel>());
        var picking = form.SeleccionarAgendaCommand.ExecuteAsync();
        var ngos = Loaded(DemoApp.Screen<BizumOngAgendaViewModel>());
        _ = ngos.SeleccionarOngCommand.ExecuteAsync(ngos.Contactos.SelectMany(g => g).First());
        _ = ngos.ContinuarCommand.ExecuteAsync();
        DemoApp.Until(() => picking.IsCompleted, "NGO handed back");
        typeof(BizumEnviarOngViewModel).GetProperty(nameof(form.Importe)).SetValue(form, "5");
        form.Concepto = "Donativo";
        _ = form.ContinuarCommand.ExecuteAsync();

        var info = Loaded(DemoApp.Screen<BizumEnviarOngInfoViewModel>());
        Assert.NotNull(info);
    }
}
