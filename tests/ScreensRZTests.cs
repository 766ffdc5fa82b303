using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;

namespace TorteZa.Tests;

/// <summary>The R..Z screens' jobs, run from the demo's home.</summary>
public class ScreensRZTests
{
    static T Loaded<T>(T viewModel) where T : MvvmCross.ViewModels.MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    // A transfer between the user's own accounts, from the operations' link: origin, destination,
    // amount and concept, its details, the signing key, the confirmation.
    [Fact]
    public void TransfersBetweenOwnAccounts()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Traspasos", TipoAccion.InternalPage, "app:Traspasos", "Traspasos");
        var traspaso = Loaded(DemoApp.Screen<TraspasosViewModel>());
        traspaso.SeleccionarCuentaCommand.ExecuteAsync(traspaso.Cuentas[0]).Wait();
        traspaso.SeleccionarDestinoCommand.Execute(traspaso.DestinoProductos[0]);
        traspaso.ImporteStr = "10";
        traspaso.Concepto = "Ahorro";
        Assert.True(traspaso.SiguienteConfirmacionCommand.CanExecute());
        _ = traspaso.SiguienteConfirmacionCommand.ExecuteAsync();

        var detalle = Loaded(DemoApp.Screen<TraspasosDetalleViewModel>());
        Assert.IsType<TraspasosDetalleView>(DemoApp.Fragments.Last());
        _ = detalle.HacerTraspasoCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<TraspasosFirmaViewModel>());
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();

        DemoApp.Screen<TraspasosConfirmacionViewModel>();
    }

    // The home's favourite card opens the cards with its movements; a movement opens its detail.
    [Fact]
    public void OpensACardMovementFromTheHome()
    {
        DemoApp.StartDemo();
        var home = DemoApp.Screen<HomeResumenViewModel>();
        DemoApp.Until(() => home.TarjetasFavoritas?.FirstOrDefault()?.ProductoFavorito != null, "favourite cards");
        _ = home.NavegarACarruselProductoFavoritoTarjetaSeleccionadoCommand.ExecuteAsync(home.TarjetasFavoritas.First().ProductoFavorito);

        var tarjetas = Loaded(DemoApp.Screen<TarjetasViewModel>());
        DemoApp.Until(() => tarjetas.Movimientos?.SelectMany(g => g).Any() == true, "card movements");
        tarjetas.SelectedMovimientoCommand.Execute(tarjetas.Movimientos.SelectMany(g => g).First());

        DemoApp.Screen<TarjetasDetalleMovimientoViewModel>();
        Assert.IsType<TarjetasDetalleMovimientoView>(DemoApp.Fragments.Last());
    }

    // A transfer to a payee of the agenda, from the operations' link: the account, the payee
    // picked in the agenda and handed back, amount and concept (the demo finds a like transfer,
    // the user goes on), a standard transfer; the payee's check, the details, the signing key,
    // the confirmation and its summary.
    [Fact]
    public void TransfersToAPayeeOfTheAgenda()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Transferencias", TipoAccion.InternalPage, "app:Transferencias", "Transferencias");
        var transferencia = Loaded(DemoApp.Screen<TransferenciasViewModel>());
        transferencia.SeleccionarCuentaCommand.ExecuteAsync(transferencia.Cuentas[0]).Wait();
        transferencia.SiguienteCuentaCargoCommand.ExecuteAsync().Wait();
        transferencia.SeleccionarAgendaCommand.ExecuteAsync().Wait();
        var destino = transferencia.SiguienteDestinoCommand.ExecuteAsync();
        var agenda = Loaded(DemoApp.Screen<TransferenciasAgendaViewModel>());
        var payee = agenda.CuentasAgenda[0];
        agenda.SeleccionarCuentaCommand.ExecuteAsync(payee).Wait();
        _ = agenda.SiguienteCommand.ExecuteAsync();
        DemoApp.Until(() => destino.IsCompleted, "payee handed back");
        Assert.Same(payee, transferencia.DestinoSeleccionado);
        transferencia.ImporteStr = "10";
        transferencia.Concepto = "Regalo";
        var importe = transferencia.SiguienteImporteCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<TransferenciaDuplicidadViewModel>()).ContinuarCommand.ExecuteAsync();
        DemoApp.Until(() => importe.IsCompleted, "amount step done");
        transferencia.SeleccionarTipoTransferenciaEstandarCommand.Execute();
        _ = transferencia.SiguienteFirmarCommand.ExecuteAsync();

        var verificacion = Loaded(DemoApp.Screen<TransferenciaVerificacionTitularViewModel>());
        _ = verificacion.ContinuarCommand.ExecuteAsync();
        var detalle = Loaded(DemoApp.Screen<TransferenciasDetalleViewModel>());
        _ = detalle.ContinuarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<TransferenciasFirmaViewModel>());
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        var confirmacion = Loaded(DemoApp.Screen<TransferenciasConfirmacionViewModel>());
        _ = confirmacion.VerResumenCommand.ExecuteAsync();

        DemoApp.Screen<TransferenciasResumenViewModel>();
        Assert.IsType<TransferenciasResumenView>(DemoApp.Fragments.Last());
    }

    // The withholdings, from the operations' link (a screen opened by name): the account picked
    // in its list, its detail with that account's withholdings.
    [Fact]
    public void ShowsTheWithholdingsOfAnAccount()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Retenciones en cuenta", TipoAccion.InternalPage, "app:RetencionesCuenta", "RetencionesCuenta");
        var retenciones = Loaded(DemoApp.Screen<RetencionesCuentaViewModel>());
        Assert.IsType<RetencionesCuentaView>(DemoApp.Fragments.Last());
        var cuenta = retenciones.Cuentas[0];
        retenciones.SeleccionarCuentaCommand.ExecuteAsync(cuenta).Wait();
        _ = retenciones.NavegarADetalleRetencionDetalleCommand.ExecuteAsync();

        var detalle = Loaded(DemoApp.Screen<RetencionesCuentaDetalleViewModel>());
        Assert.Equal(cuenta.Iban, detalle.NumeroCuenta);
        Assert.IsType<RetencionesCuentaDetalleView>(DemoApp.Fragments.Last());
    }

    // The medical emergencies, from the health insurance's operations (a screen opened by name):
    // the insurer's phones, one of them dialled without its spaces.
    [Fact]
    public void CallsAMedicalEmergencyPhone()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("UrgenciasMedicas", TipoAccion.InternalPage, "app:UrgenciasMedicas");
        var urgencias = Loaded(DemoApp.Screen<UrgenciasMedicasViewModel>());
        Assert.IsType<UrgenciasMedicasView>(DemoApp.Fragments.Last());
        Assert.NotEmpty(urgencias.Telefonos);
        Assert.True(urgencias.LlamarCommand.CanExecute(urgencias.Telefonos[0]));
        urgencias.LlamarCommand.Execute(urgencias.Telefonos[0]);

        var log = Path.Combine(Environment.GetEnvironmentVariable("TORTEZA_APP_DIR"), "requests.log");
        DemoApp.Until(() => File.Exists(log) && File.ReadAllText(log).Contains("PhoneDialer.Open\t" + urgencias.Telefonos[0].Telefono.Replace(" ", "")), "the phone dialled");
    }
}
