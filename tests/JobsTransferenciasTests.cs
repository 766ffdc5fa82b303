/*
 * Drives the demo app's transfer and payee-book flows end to end through their view models. Each
 * test starts the demo, opens an operation from the home summary's Navigate, then sets properties
 * and runs commands screen by screen, checking what each command allows and which screen comes
 * next. The helpers Loaded, Firmar, Listed and Card are each given a condition through
 * DemoApp.Until, so a step runs only once the screen it needs has initialised or listed the item
 * it looks for. Commands that lead to another screen are started and their task dropped. Commands
 * that finish on their own screen are waited.
 */
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;

namespace TorteZa.Tests;

/// <summary>The transfer jobs, run from the demo's home as its operations open them.</summary>
public class JobsTransferenciasTests
{
    /// <summary>
    /// The condition is false while InitializeTask is still null, because the null-conditional
    /// gives a null bool and only true passes the comparison, so a view model not yet initialising
    /// counts as not loaded.
    /// </summary>
    static T Loaded<T>(T viewModel) where T : MvvmCross.ViewModels.MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    // Types into a text box bound two ways to a view model's property, as the binding sets it
    // (its setter may be private).
    static void Type(object viewModel, string property, string text) =>
        viewModel.GetType().GetProperty(property).SetValue(viewModel, text);

    /// <summary>
    /// Opens a new transfer with the first account as the one charged and moves past that step,
    /// leaving the view model at the choice of destination.
    /// </summary>
    static TransferenciasViewModel NuevaTransferencia()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Transferencias", TipoAccion.InternalPage, "app:Transferencias", "Transferencias");
        var transferencia = Loaded(DemoApp.Screen<TransferenciasViewModel>());
        // Picking an account and its Next stay on this screen, so their tasks can be waited before
        // going on.
        transferencia.SeleccionarCuentaCommand.ExecuteAsync(transferencia.Cuentas[0]).Wait();
        transferencia.SiguienteCuentaCargoCommand.ExecuteAsync().Wait();
        return transferencia;
    }

    // A transfer to a new payee typed by hand, in dollars, so international: an amount above the
    // account's balance is refused, then the holder, address, town, country and charges; its
    // details, the signing key, the confirmation and its summary.
    [Fact]
    public void InternationalTransferToANewPayee()
    {
        var transferencia = NuevaTransferencia();
        transferencia.SeleccionarNuevoDestinatarioCommand.ExecuteAsync().Wait();
        // This command's task completes only once the new-payee screen hands a payee back. It is
        // kept rather than waited, since that screen must be filled in first, and the test checks
        // it after that screen's Next.
        var destino = transferencia.SiguienteDestinoCommand.ExecuteAsync();
        var nuevo = Loaded(DemoApp.Screen<TransferenciasNuevoDestinatarioViewModel>());
        // The payee is typed in as national, yet the dollar amount chosen below is what takes the
        // transfer down the international path.
        nuevo.SeleccionarNacionalCommand.ExecuteAsync().Wait();
        nuevo.Nombre = "Ana Pérez";
        nuevo.IBAN = "ES9121000418450200051332";
        _ = nuevo.SiguienteCommand.ExecuteAsync();
        DemoApp.Until(() => destino.IsCompleted, "payee handed back");
        Assert.Equal("Ana Pérez", transferencia.DestinoSeleccionado.NombreBeneficiario);
        transferencia.SeleccionarMonedaCommand.Execute(transferencia.MonedasDisponibles.First(m => m.Key == "USD"));
        transferencia.Concepto = "Regalo";
        // The amount must be refused with a message set, as this figure is above the charged
        // account's balance.
        transferencia.ImporteStr = "1000000000";
        Assert.False(transferencia.SiguienteImporteCommand.CanExecute());
        Assert.False(string.IsNullOrEmpty(transferencia.ImporteValidacionErrorMessage));
        // The comma is read as the decimal separator: the summary's Importe is checked to be 12.40
        // at the end.
        transferencia.ImporteStr = "12,40";
        Assert.True(transferencia.SiguienteImporteCommand.CanExecute());
        transferencia.SiguienteImporteCommand.ExecuteAsync().Wait();
        // The last holder and, below, the last country in their lists are picked, so these lists
        // must not be empty.
        transferencia.SeleccionarTitularCommand.Execute(transferencia.TitularesCuenta.Last());
        transferencia.DomicilioDestinatario = "Main St 1";
        transferencia.PoblacionDestinatario = "Boston";
        transferencia.SeleccionarPaisCommand.Execute(transferencia.Paises.Last());
        transferencia.SeleccionarTipoGastosSHACommand.Execute();
        Assert.True(transferencia.SiguienteFirmarCommand.CanExecute());
        // Signing leads to the international detail screen, so its task is dropped and that screen
        // is awaited instead.
        _ = transferencia.SiguienteFirmarCommand.ExecuteAsync();

        _ = Loaded(DemoApp.Screen<TransferenciasInternacionalDetalleViewModel>()).ContinuarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<TransferenciasFirmaViewModel>());
        // Here the key is set as soon as the screen has loaded, without the wait for a signing
        // control that Firmar adds.
        firma.Firma.ClaveFirma = "1234";
        _ = firma.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<TransferenciasConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();
        var resumen = DemoApp.Screen<TransferenciasInternacionalResumenViewModel>();
        // The summary's view must be the fragment last shown, checked before its view model is
        // awaited.
        Assert.IsType<TransferenciasInternacionalResumenView>(DemoApp.Fragments.Last());
        Assert.Equal(12.40, Loaded(resumen).Importe.Amount);
    }

    // The sent transfers of an account, and a transfer's detail.
    [Fact]
    public void SentTransfersAndTheirDetail()
    {
        DemoApp.StartDemo();
        // Navigate takes the shown title, the action type, the app link and the screen's name, as
        // in every test here.
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Transferencias emitidas", TipoAccion.InternalPage, "app:ConsultaTransferencias", "ConsultaTransferencias");
        var consulta = Loaded(DemoApp.Screen<ConsultaTransferenciasViewModel>());
        consulta.SeleccionarCuentaCommand.ExecuteAsync(consulta.Cuentas[0]).Wait();
        consulta.SiguienteCuentaCargoCommand.ExecuteAsync().Wait();
        // Movimientos holds groups. The condition flattens them and waits for at least one item,
        // with a null list counting as none.
        DemoApp.Until(() => consulta.Movimientos?.SelectMany(g => g).Any() == true, "sent transfers");
        // Only items of the movement view model type are taken from the flattened groups, and the
        // first of them is used.
        var movimiento = consulta.Movimientos.SelectMany(g => g).OfType<ConsultaTransferenciasMovimientoViewModel>().First();
        consulta.SeleccionarMovimientoCommand.ExecuteAsync(movimiento).Wait();
        // The repeat command leads to the sent transfer's detail screen, whose payee must not be
        // empty.
        _ = consulta.RepetirTransferenciaCommand.ExecuteAsync();
        var detalle = Loaded(DemoApp.Screen<ConsultaTransferenciasDetalleViewModel>());
        Assert.False(string.IsNullOrEmpty(detalle.Beneficiario));
    }

    // A sent transfer cancelled, from the operations' link: the account, the transfer picked in
    // its list, the cancellation's details, the signing key, the confirmation and its summary.
    [Fact]
    public void CancelsATransfer()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Anular transferencia", TipoAccion.InternalPage, "app:AnularTransferenciaListado", "AnularTransferenciaListado");
        var listado = Loaded(DemoApp.Screen<AnularTransferenciaListadoViewModel>());
        listado.SeleccionarCuentaCommand.ExecuteAsync(listado.Cuentas[0]).Wait();
        listado.SiguienteCuentaCommand.ExecuteAsync().Wait();
        DemoApp.Until(() => listado.Movimientos?.SelectMany(g => g).Any() == true, "transfers to cancel");
        // Picking a transfer in this list opens the cancellation screen itself, so the task is
        // dropped and that screen is awaited.
        _ = listado.SeleccionarMovimientoCommand.ExecuteAsync(listado.Movimientos.SelectMany(g => g).OfType<ConsultaTransferenciasMovimientoViewModel>().First());
        _ = Loaded(DemoApp.Screen<AnularTransferenciaViewModel>()).AnularTransferenciaCommand.ExecuteAsync();
        var firma = DemoApp.Screen<AnularTransferenciaFirmaViewModel>();
        // The signing screen's control is passed as a lambda, so Firmar reads it afresh each time
        // it checks.
        Firmar(firma, () => firma.Firma, firma.FirmarCommand);
        _ = Loaded(DemoApp.Screen<AnularTransferenciaConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();
        DemoApp.Screen<AnularTransferenciaResumenViewModel>();
        Assert.IsType<AnularTransferenciaResumenView>(DemoApp.Fragments.Last());
    }

    // The sent transfers' filter, from the operations' link: an amount that isn't one (three
    // decimals) can't be applied; a whole amount can.
    [Fact]
    public void SentTransfersFilterRefusesAMalformedAmount()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Transferencias emitidas", TipoAccion.InternalPage, "app:ConsultaTransferencias", "ConsultaTransferencias");
        var consulta = Loaded(DemoApp.Screen<ConsultaTransferenciasViewModel>());
        consulta.SeleccionarCuentaCommand.ExecuteAsync(consulta.Cuentas[0]).Wait();
        consulta.SiguienteCuentaCargoCommand.ExecuteAsync().Wait();
        // Adding filters opens the filters screen, where the amount is checked before the filter
        // can be applied.
        _ = consulta.AñadirFiltrosCommand.ExecuteAsync();
        var filtros = Loaded(DemoApp.Screen<ConsultaTransferenciasFiltrosViewModel>());

        // Three decimals make the amount unreadable, so Filter can't run; a whole number of 12
        // lets it run.
        filtros.ImporteDesde = "12,345";
        Assert.False(filtros.FiltrarCommand.CanExecute());
        filtros.ImporteDesde = "12";
        Assert.True(filtros.FiltrarCommand.CanExecute());
    }

    // Cancelling a sent transfer, from the operations' link, goes on only once an account is picked.
    [Fact]
    public void CancellingATransferWaitsForAnAccount()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Anular transferencia", TipoAccion.InternalPage, "app:AnularTransferenciaListado", "AnularTransferenciaListado");
        var listado = Loaded(DemoApp.Screen<AnularTransferenciaListadoViewModel>());

        // Next is checked before any account has been picked, then again once the first account is
        // chosen.
        Assert.False(listado.SiguienteCuentaCommand.CanExecute());
        listado.SeleccionarCuentaCommand.ExecuteAsync(listado.Cuentas[0]).Wait();
        Assert.True(listado.SiguienteCuentaCommand.CanExecute());
    }

    /// <summary>
    /// Builds a transfer between own accounts with the first origin, the first destination, a
    /// concept and the given amount. It stops short of Next so that callers can check whether Next
    /// may run.
    /// </summary>
    static TraspasosViewModel Traspaso(string importe)
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Traspasos", TipoAccion.InternalPage, "app:Traspasos", "Traspasos");
        var traspaso = Loaded(DemoApp.Screen<TraspasosViewModel>());
        traspaso.SeleccionarCuentaCommand.ExecuteAsync(traspaso.Cuentas[0]).Wait();
        traspaso.SeleccionarDestinoCommand.Execute(traspaso.DestinoProductos[0]);
        traspaso.Concepto = "Ahorro";
        traspaso.ImporteStr = importe;
        return traspaso;
    }

    // A transfer between own accounts, from the operations' link, refuses an amount of zero, one
    // above the origin's available balance and one with three decimals, each with its message.
    [Theory]
    [InlineData("0", "ImporteDebeSerMayor")]
    [InlineData("1000000000", "ImporteMayorQueDisponibleError")]
    [InlineData("12,345", "ImporteMalFormadoError")]
    public void TransferBetweenOwnAccountsRefusesAnAmount(string importe, string error)
    {
        var traspaso = Traspaso(importe);

        // Both the command and the message come from the amount the helper typed.
        Assert.False(traspaso.SiguienteConfirmacionCommand.CanExecute());
        Assert.Equal(error, traspaso.ImporteValidacionErrorMessage);
    }

    // A transfer between own accounts goes on once both accounts, the amount and the concept are
    // given; another origin picked clears the destination, and it can't go on until one is picked.
    [Fact]
    public void TransferBetweenOwnAccountsNeedsADestination()
    {
        var traspaso = Traspaso("1");
        Assert.True(traspaso.SiguienteConfirmacionCommand.CanExecute());

        // This needs a second account. Changing the origin must clear the destination chosen for
        // the first one.
        traspaso.SeleccionarCuentaCommand.ExecuteAsync(traspaso.Cuentas[1]).Wait();

        Assert.Null(traspaso.DestinoSeleccionado);
        Assert.False(traspaso.SiguienteConfirmacionCommand.CanExecute());
    }

    // A standing transfer between own accounts: origin, destination, amount and concept, first
    // date, monthly with no end; its details. Their Continue waits for the fee document, which the
    // demo fetches from the bank's web site: the job stops there.
    [Fact]
    public void CreatesAStandingTransfer()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Transferencias periódicas", TipoAccion.InternalPage, "app:TransferenciasPeriodicasConsulta", "TransferenciasPeriodicasConsulta");
        // A new standing order is created from the list screen without first picking an account
        // there.
        _ = Loaded(DemoApp.Screen<TransferenciasPeriodicasConsultaViewModel>()).CrearNuevaOrdenCommand.ExecuteAsync();
        var crear = Loaded(DemoApp.Screen<TransferenciasPeriodicasCrearViewModel>());
        crear.SeleccionarCuentaOrigenCommand.ExecuteAsync(crear.CuentasOrigen[0]).Wait();
        crear.SiguienteCuentaOrigenCommand.ExecuteAsync().Wait();
        crear.SeleccionarCuentaDestinoCommand.ExecuteAsync(crear.CuentasDestino[0]).Wait();
        crear.SiguienteDestinoCommand.ExecuteAsync().Wait();
        // The amount and concept go through Type, as their setters may not be public.
        Type(crear, nameof(crear.Importe), "25");
        Type(crear, nameof(crear.ConceptoUsuario), "Alquiler");
        // The first concept whose Key is not "0" is chosen.
        crear.SeleccionarConceptoCommand.ExecuteAsync(crear.Conceptos.First(c => c.Key != "0")).Wait();
        crear.SiguienteCommand.Execute();
        // This task ends only after a date is set in the picker dialog, so it is kept and checked
        // once the dialog has been answered.
        var fecha = crear.SeleccionarFechaPrimeraTransferenciaCommand.ExecuteAsync();
        DemoApp.Until(() => DemoApp.Dialog is Android.App.DatePickerDialog, "date picker");
        // The dialog's OnDateSet takes a month counted from zero, so the month is passed less one;
        // two days after a date in March gives month 2. Because DateTime.Today is used, the date
        // has no time part, so it can equal FechaInicio on the detail screen.
        var dia = DateTime.Today.AddDays(2);
        ((Android.App.DatePickerDialog)DemoApp.Dialog).OnDateSet(dia.Year, dia.Month - 1, dia.Day);
        DemoApp.Until(() => fecha.IsCompleted, "first date");
        crear.FechaSiguienteCommand.Execute();
        // Periodicity is matched by its shown Value and duration by its Key, each picked from its
        // own list.
        crear.SeleccionarPeriodicidadCommand.ExecuteAsync(crear.Periodicidades.First(p => p.Value == "Mensual")).Wait();
        crear.SeleccionarDuracionCommand.ExecuteAsync(crear.Duraciones.First(d => d.Key == 0)).Wait();
        crear.SiguientePeriodicidadDuracionCommand.ExecuteAsync().Wait();
        Assert.True(crear.GuardarCambiosCommand.CanExecute());
        // Saving opens the detail screen, so its task is dropped and that screen is awaited.
        _ = crear.GuardarCambiosCommand.ExecuteAsync();

        var detalle = Loaded(DemoApp.Screen<TransferenciasPeriodicasCrearDetalleViewModel>());
        Assert.Equal(dia, detalle.InputParameter.FechaInicio);
        Assert.False(detalle.ContinuarCommand.CanExecute());
    }

    // A standing transfer's amount changed (its details, the signing key, the confirmation, its
    // summary, back to the list), then another deleted (the signing key, the confirmation).
    [Fact]
    public void EditsAndDeletesStandingTransfers()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Transferencias periódicas", TipoAccion.InternalPage, "app:TransferenciasPeriodicasConsulta", "TransferenciasPeriodicasConsulta");
        var consulta = Loaded(DemoApp.Screen<TransferenciasPeriodicasConsultaViewModel>());
        consulta.SeleccionarCuentaCommand.ExecuteAsync(consulta.Cuentas[0]).Wait();
        consulta.SiguienteCuentaCargoCommand.ExecuteAsync().Wait();
        DemoApp.Until(() => consulta.TransferenciasPeriodicas?.Any() == true, "standing transfers");
        _ = consulta.EditarCommand.ExecuteAsync(consulta.TransferenciasPeriodicas[0]);
        var editar = Loaded(DemoApp.Screen<TransferenciasPeriodicasEditarViewModel>());
        // Its amount field takes what is typed.
        Assert.True(DemoApp.Fragments.OfType<TransferenciasPeriodicasEditarView>().Last().View.FindViewById<TorteZa.Droid.CustomViews.CustomEditText>(TorteZa.Droid.Resource.Id.etImporte).Enabled);
        // An amount of 0,50 must be refused, with ImporteError set and Next unable to run; an
        // amount of 33 then goes on.
        Type(editar, nameof(editar.Importe), "0,50");
        Assert.False(editar.SiguienteCommand.CanExecute());
        Assert.False(string.IsNullOrEmpty(editar.ImporteError));
        Type(editar, nameof(editar.Importe), "33");
        // Next here is a plain command run in place, after which Continue must be able to run.
        editar.SiguienteCommand.Execute();
        Assert.True(editar.ContinuarCommand.CanExecute());
        _ = editar.ContinuarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<TransferenciasPeriodicasEditarDetalleViewModel>()).ContinuarCommand.ExecuteAsync();
        var cambio = DemoApp.Screen<TransferenciasPeriodicasEditarFirmaViewModel>();
        Firmar(cambio, () => cambio.Firma, cambio.FirmarCommand);
        _ = Loaded(DemoApp.Screen<TransferenciasPeriodicasEditarConfirmacionViewModel>()).VerResumenCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<TransferenciasPeriodicasEditarResumenViewModel>()).FinalizarCommand.ExecuteAsync();

        // The summary's Finish returns to the list. Its view model is fetched again rather than
        // reusing the earlier reference, and the test waits until the list shows at least two
        // orders, since the second one is deleted.
        DemoApp.Until(() => DemoApp.Fragments.Last() is TransferenciasPeriodicasConsultaView, "standing transfers again");
        consulta = DemoApp.Screen<TransferenciasPeriodicasConsultaViewModel>();
        DemoApp.Until(() => consulta.TransferenciasPeriodicas?.Count > 1, "standing transfers listed");
        // The order deleted is the second in the list, not the one edited.
        _ = consulta.EliminarCommand.ExecuteAsync(consulta.TransferenciasPeriodicas[1]);
        _ = Loaded(DemoApp.Screen<TransferenciasPeriodicasEliminarViewModel>()).ContinuarCommand.ExecuteAsync();
        var baja = DemoApp.Screen<TransferenciasPeriodicasEliminarFirmaViewModel>();
        Firmar(baja, () => baja.Firma, baja.FirmarCommand);
        DemoApp.Screen<TransferenciasPeriodicasEliminarConfirmacionViewModel>();
    }

    // Signs with the signing key, once the signing screen has started the operation.
    static void Firmar(MvvmCross.ViewModels.MvxViewModel firma, Func<FirmaIdentidadViewModel> control, MvvmCross.Commands.IMvxAsyncCommand firmar)
    {
        // The signing screen is awaited first, then its signing control, which it fills in only
        // once it has started the operation. Only after that is the key typed and signing started,
        // with its task dropped because it moves on to the confirmation screen.
        Loaded(firma);
        // The control is read through the delegate each time, so a value set after the call is
        // seen; passing the property's value once would keep its first null.
        DemoApp.Until(() => control() != null, "signing control");
        control().ClaveFirma = "1234";
        _ = firmar.ExecuteAsync();
    }

    static AgendaCuentasViewModel AgendaCuentas()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Agenda de cuentas", TipoAccion.InternalPage, "app:AgendaCuentas", "AgendaCuentas");
        var agenda = Loaded(DemoApp.Screen<AgendaCuentasViewModel>());
        DemoApp.Until(() => agenda.EntradasAgenda?.Any() == true, "payees");
        return agenda;
    }

    // The account payee book: a payee added (signed, confirmed, listed), its detail, its name
    // changed (signed, confirmed, listed), then deleted from the list; another payee trusted.
    [Fact]
    public void AccountPayeeBook()
    {
        var agenda = AgendaCuentas();
        _ = agenda.CrearEntradaCommand.ExecuteAsync();
        var nueva = Loaded(DemoApp.Screen<AgendaCuentasNuevaEntradaViewModel>());
        // The account kind is chosen with no argument and confirmed before the payee's data is
        // typed.
        nueva.SeleccionarCuentaCommand.Execute();
        nueva.SiguienteTipoCuentaCommand.ExecuteAsync().Wait();
        nueva.NombreBeneficiario = "Ana Pérez";
        // An account number already in the book is typed, and validation must refuse it: Accept
        // can't run and ErrorValidarIBAN is set. Another number then passes.
        nueva.IBAN = agenda.EntradasAgenda[0].NumeroCuenta;
        nueva.ValidarCommand.ExecuteAsync().Wait();
        Assert.False(nueva.AceptarCommand.CanExecute());
        Assert.False(string.IsNullOrEmpty(nueva.ErrorValidarIBAN));
        nueva.IBAN = "ES9121000418450200051332";
        nueva.ValidarCommand.ExecuteAsync().Wait();
        _ = nueva.AceptarCommand.ExecuteAsync();
        var alta = DemoApp.Screen<AgendaCuentasNuevaEntradaFirmarViewModel>();
        Firmar(alta, () => alta.Firma, alta.FirmarCommand);
        _ = Loaded(DemoApp.Screen<AgendaCuentasNuevaEntradaConfirmacionViewModel>()).VolverAgendaCuentasCommand.ExecuteAsync();
        // Listed waits for the book to be shown again and to hold the new payee, and returns that
        // entry for the detail and edit steps.
        var payee = Listed(e => e.Nombre == "Ana Pérez");

        _ = DemoApp.Screen<AgendaCuentasViewModel>().VerDetalleEntradaCommand.ExecuteAsync(payee);
        _ = Loaded(DemoApp.Screen<AgendaCuentasDetalleViewModel>()).EditarEntradaCommand.ExecuteAsync();
        var editar = Loaded(DemoApp.Screen<AgendaCuentasEditarViewModel>());
        editar.NombreBeneficiario = "Ana Pérez Gil";
        editar.SiguienteDatosCuentaCommand.ExecuteAsync().Wait();
        _ = editar.AceptarCommand.ExecuteAsync();
        var cambio = DemoApp.Screen<AgendaCuentasEditarFirmarViewModel>();
        Firmar(cambio, () => cambio.Firma, cambio.FirmarCommand);
        _ = Loaded(DemoApp.Screen<AgendaCuentasEditarConfirmacionViewModel>()).VolverAgendaCuentasCommand.ExecuteAsync();
        payee = Listed(e => e.Nombre == "Ana Pérez Gil");

        // Deleting starts from the list entry, then goes through its detail screen to the signing
        // screen.
        _ = DemoApp.Screen<AgendaCuentasViewModel>().EliminarEntradaCommand.ExecuteAsync(payee);
        _ = Loaded(DemoApp.Screen<AgendaCuentasEliminarDetalleViewModel>()).EliminarCuentaCommand.ExecuteAsync();
        var baja = DemoApp.Screen<AgendaCuentasEliminarViewModel>();
        Firmar(baja, () => baja.Firma, baja.FirmarCommand);
        _ = Loaded(DemoApp.Screen<AgendaCuentasEliminarConfirmacionViewModel>()).VolverAgendaCuentasCommand.ExecuteAsync();
        // The next payee is the first entry shown as one that can be marked as trusted. Finding it
        // also waits for the book to come back after the deletion, before the check that no entry
        // starting with "Ana" is left.
        var otro = Listed(e => e.MarcarEntradaConfianzaVisible);
        Assert.DoesNotContain(DemoApp.Screen<AgendaCuentasViewModel>().EntradasAgenda, e => e.Nombre.StartsWith("Ana"));

        _ = DemoApp.Screen<AgendaCuentasViewModel>().MarcarEntradaConfianzaCommand.ExecuteAsync(otro);
        _ = Loaded(DemoApp.Screen<AgendaCuentasMarcarConfianzaDetalleViewModel>()).MarcarCuentaConfianzaCommand.ExecuteAsync();
        var confianza = DemoApp.Screen<AgendaCuentasMarcarConfianzaFirmaViewModel>();
        Firmar(confianza, () => confianza.Firma, confianza.FirmarCommand);
        DemoApp.Screen<AgendaCuentasMarcarConfianzaConfirmacionViewModel>();
    }

    // The payee book shown again, once it has loaded a payee that matches.
    static AgendaCuentasProductViewModel Listed(Func<AgendaCuentasProductViewModel, bool> match)
    {
        // Each return to the book shows a new screen, so the view model is fetched again once its
        // view is the last fragment. First then finds the match the wait has already seen.
        DemoApp.Until(() => DemoApp.Fragments.Last() is AgendaCuentasView, "payee book again");
        var lista = DemoApp.Screen<AgendaCuentasViewModel>();
        DemoApp.Until(() => lista.EntradasAgenda?.Any(match) == true, "payee listed");
        return lista.EntradasAgenda.First(match);
    }

    // The prepaid-card payee book: a card added (signed, confirmed), its detail, its alias changed
    // (signed, confirmed), then deleted (signed, confirmed), the book showing each change.
    [Fact]
    public void PrepaidCardPayeeBook()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("Agenda de tarjetas", TipoAccion.InternalPage, "app:AgendaTarjetas", "AgendaTarjetas");
        var agenda = Loaded(DemoApp.Screen<AgendaTarjetasViewModel>());
        _ = agenda.NuevaTarjetaCommand.ExecuteAsync();
        var nueva = Loaded(DemoApp.Screen<AgendaTarjetasNuevaTarjetaViewModel>());
        nueva.Titular = "Luis Gómez";
        // A twelve-digit card number must be refused with its error set. The sixteen-digit number
        // then passes, but the alias "Luis#" is refused until the alias is emptied, and an empty
        // alias lets the card be added.
        nueva.NumTarjeta = "400012341234";
        nueva.SiguienteTarjetaCommand.ExecuteAsync().Wait();
        Assert.False(nueva.NuevaTarjetaCommand.CanExecute());
        Assert.False(string.IsNullOrEmpty(nueva.ErrorNumTarjetaStr));
        nueva.NumTarjeta = "4000123412341234";
        nueva.Alias = "Luis#";
        nueva.SiguienteTarjetaCommand.ExecuteAsync().Wait();
        Assert.False(nueva.NuevaTarjetaCommand.CanExecute());
        Assert.False(string.IsNullOrEmpty(nueva.ErrorAliasStr));
        nueva.Alias = string.Empty;
        nueva.SiguienteTarjetaCommand.ExecuteAsync().Wait();
        Assert.True(nueva.NuevaTarjetaCommand.CanExecute());
        _ = nueva.NuevaTarjetaCommand.ExecuteAsync();
        var alta = DemoApp.Screen<AgendaTarjetasNuevaTarjetaFirmaViewModel>();
        Firmar(alta, () => alta.Firma, alta.FirmarCommand);
        _ = Loaded(DemoApp.Screen<AgendaTarjetasNuevaTarjetaConfirmacionViewModel>()).VolverAInicioCommand.ExecuteAsync();
        var tarjeta = Card(t => t.Nombre == "Luis Gómez");

        _ = DemoApp.Screen<AgendaTarjetasViewModel>().VerDetalleCommand.ExecuteAsync(tarjeta);
        _ = Loaded(DemoApp.Screen<AgendaTarjetasDetalleViewModel>()).EditarTarjetaCommand.ExecuteAsync();
        var editar = Loaded(DemoApp.Screen<AgendaTarjetasEditarViewModel>());
        editar.Alias = "Lu";
        editar.SiguienteTarjetaCommand.ExecuteAsync().Wait();
        // After the alias is changed, Save stays off until Next checks the new alias, so Next is
        // run again before saving.
        editar.Alias = "Luis";
        Assert.False(editar.GuardarCambiosCommand.CanExecute());
        editar.SiguienteTarjetaCommand.ExecuteAsync().Wait();
        _ = editar.GuardarCambiosCommand.ExecuteAsync();
        var cambio = DemoApp.Screen<AgendaTarjetasEditarFirmaViewModel>();
        Firmar(cambio, () => cambio.Firma, cambio.FirmarCommand);
        _ = Loaded(DemoApp.Screen<AgendaTarjetasEditarConfirmacionViewModel>()).VolverAInicioCommand.ExecuteAsync();
        tarjeta = Card(t => t.Alias == "Luis");

        _ = DemoApp.Screen<AgendaTarjetasViewModel>().EliminarTarjetaCommand.ExecuteAsync(tarjeta);
        _ = Loaded(DemoApp.Screen<AgendaTarjetasEliminarViewModel>()).EliminarTarjetaCommand.ExecuteAsync();
        var baja = DemoApp.Screen<AgendaTarjetasEliminarFirmaViewModel>();
        Firmar(baja, () => baja.Firma, baja.FirmarCommand);
        _ = Loaded(DemoApp.Screen<AgendaTarjetasEliminarConfirmacionViewModel>()).VolverAgendaTarjetasCommand.ExecuteAsync();
        DemoApp.Until(() => DemoApp.Fragments.Last() is AgendaTarjetasView, "card book again");
        var lista = Loaded(DemoApp.Screen<AgendaTarjetasViewModel>());
        // The list is read as empty when it is null, so a book with no cards also satisfies the
        // check that the deleted card is gone.
        Assert.DoesNotContain(lista.AgendaTarjetas ?? [], t => t.Nombre == "Luis Gómez");
    }

    /// <summary>
    /// Works like Listed, for the card book: it waits for the book's view to be shown again and for
    /// a card that matches, then returns that card.
    /// </summary>
    static AgendaTarjetasItemViewModel Card(Func<AgendaTarjetasItemViewModel, bool> match)
    {
        DemoApp.Until(() => DemoApp.Fragments.Last() is AgendaTarjetasView, "card book again");
        var lista = DemoApp.Screen<AgendaTarjetasViewModel>();
        DemoApp.Until(() => lista.AgendaTarjetas?.Any(match) == true, "card listed");
        return lista.AgendaTarjetas.First(match);
    }
}
