using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using TorteZa.Core.Helpers;
using TorteZa.Core.ViewModels;

namespace TorteZa.Tests;

/// <summary>
/// Savings goals and my finances. The demo's rules leave out the goals account's operation
/// (ContratarProductos_CuentaMetas), so my products answers its goals account with "service not
/// available" and my finances hides its goals tab: the goal jobs open my finances on that tab as my
/// products does once the rule allows it, and go on from there as a user would.
/// </summary>
public class JobsMetasFinanzasTests
{
    static T Loaded<T>(T viewModel) where T : MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    // My finances on its goals tab, as my products opens it for the goals account.
    static MisFinanzasViewModel Metas()
    {
        DemoApp.StartDemo();
        _ = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>().Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(new MisFinanzasViewModelArgs { TabMetaSeleccionado = true });
        var finanzas = Loaded(DemoApp.Screen<MisFinanzasViewModel>());
        Assert.True(finanzas.MetaTabSeleccionado);
        return finanzas;
    }

    // Picks the day on the date picker showing.
    static void PickDate(DateTime dia)
    {
        DemoApp.Until(() => DemoApp.Dialog is Android.App.DatePickerDialog, "date picker");
        ((Android.App.DatePickerDialog)DemoApp.Dialog).OnDateSet(dia.Year, dia.Month - 1, dia.Day);
    }

    // The dashboard of the demo's goal of that place in the tab (the first is active, the second paused).
    static DashboardMetaViewModel Dashboard(int meta)
    {
        var finanzas = Metas();
        _ = finanzas.SeleccionarMetaCommand.ExecuteAsync(finanzas.Metas[meta]);
        return Loaded(DemoApp.Screen<DashboardMetaViewModel>());
    }

    // Signs with the signing key once the signing screen has started the operation, and returns
    // the screen that ends it.
    static TEnd Firmar<TFirma, TEnd>(Func<TFirma, FirmaIdentidadViewModel> control, Func<TFirma, IMvxAsyncCommand> firmar)
        where TFirma : MvxViewModel where TEnd : MvxViewModel
    {
        var firma = Loaded(DemoApp.Screen<TFirma>());
        DemoApp.Until(() => control(firma) != null, "signing control");
        control(firma).ClaveFirma = "1234";
        _ = firmar(firma).ExecuteAsync();
        return Loaded(DemoApp.Screen<TEnd>());
    }

    // A new goal from the goals tab: its name, category, target and date (a target of letters
    // can't go on), saved by a periodic transfer from a picked account, reviewed, signed, confirmed
    // and summed up.
    [Fact]
    public void ANewGoalSavedByAPeriodicTransferIsSignedAndSummedUp()
    {
        _ = Metas().CrearMetaCommand.ExecuteAsync();
        var crear = Loaded(DemoApp.Screen<CrearMetaViewModel>());
        crear.NombreObjetivo = "Moto";
        crear.SeleccionarCategoriaCommand.Execute(crear.Categorias[0]);
        _ = crear.SeleccionarFechaObjetivoCommand.ExecuteAsync();
        PickDate(DateTime.Today.AddYears(1));
        DemoApp.Until(() => crear.FechaObjetivo != null, "target date");
        crear.ImporteAhorro = "tres mil";
        Assert.False(crear.AceptarObjetivoCommand.CanExecute());
        crear.ImporteAhorro = "3000";
        crear.AceptarObjetivoCommand.Execute();
        crear.SeleccionarMetodoAhorroCommand.Execute();
        _ = crear.ContinuarCommand.ExecuteAsync();

        var pasos = Loaded(DemoApp.Screen<CrearMetaAhorroPeriodicoPasosViewModel>());
        pasos.SeleccionarCuentaCommand.Execute(pasos.Cuentas[0]);
        pasos.SiguientePaso1Command.Execute();
        pasos.SeleccionarCuentaMetaCommand.Execute();
        pasos.SiguientePaso2Command.Execute();
        pasos.SeleccionarPeriodicidadCommand.Execute(pasos.Periodicidades[0]);
        _ = pasos.SeleccionarFechaInicioCommand.ExecuteAsync();
        PickDate(DateTime.Today.AddDays(2));
        DemoApp.Until(() => !string.IsNullOrEmpty(pasos.FechaInicioStr), "start date");
        pasos.Importe = "50";
        _ = pasos.ConfigurarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<CrearMetaAhorroPeriodicoDetalleViewModel>()).ConfirmarCommand.ExecuteAsync();

        var confirmacion = Firmar<CrearMetaAhorroPeriodicoFirmaViewModel, CrearMetaAhorroPeriodicoConfirmacionViewModel>(f => f.Firma, f => f.FirmarCommand);
        _ = confirmacion.VerResumenCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<CrearMetaAhorroPeriodicoResumenViewModel>());
    }

    // The dashboard's extra contribution: an account picked, an amount above its balance refused,
    // one within it reviewed, signed, confirmed and summed up.
    [Fact]
    public void AnExtraContributionToAGoalIsSignedAndSummedUp()
    {
        _ = Dashboard(0).AportacionExtraordinariaMetasCommand.ExecuteAsync();
        var aportacion = Loaded(DemoApp.Screen<AportacionExtraordinariaMetaViewModel>());
        aportacion.SeleccionarCuentaCommand.Execute(aportacion.Cuentas[0]);
        aportacion.Importe = "99999999";
        Assert.False(aportacion.AportacionExtraordinariaCommand.CanExecute());
        aportacion.Importe = "10";
        _ = aportacion.AportacionExtraordinariaCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<AportacionExtraordinariaMetaDetalleViewModel>()).AportacionExtraordinariaCommand.ExecuteAsync();

        var confirmacion = Firmar<AportacionExtraordinariaMetaFirmaViewModel, AportacionExtraordinariaMetaConfirmacionViewModel>(f => f.Firma, f => f.FirmarCommand);
        // The confirmation takes the flow's frame, in place of the signing step.
        Assert.IsType<TorteZa.Droid.Views.AportacionExtraordinariaMetaConfirmacionView>(((AndroidX.Fragment.App.FragmentActivity)DemoApp.Top).SupportFragmentManager.FindFragmentById(TorteZa.Droid.Resource.Id.content_frame));
        _ = confirmacion.VerResumenCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<AportacionExtraordinariaMetaResumenViewModel>());
    }

    // The dashboard's extra withdrawal into a picked account, reviewed, signed and confirmed.
    [Fact]
    public void AnExtraWithdrawalFromAGoalIsSigned()
    {
        _ = Dashboard(0).RetiradaExtraordinariaMetasCommand.ExecuteAsync();
        var retirada = Loaded(DemoApp.Screen<RetiradaExtraordinariaMetaViewModel>());
        retirada.SeleccionarCuentaCommand.Execute(retirada.Cuentas[0]);
        retirada.Importe = "10";
        _ = retirada.RetiradaExtraordinariaCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<RetiradaExtraordinariaMetaDetalleViewModel>()).RetiradaExtraordinariaCommand.ExecuteAsync();

        Firmar<RetiradaExtraordinariaMetaFirmaViewModel, RetiradaExtraordinariaMetaConfirmacionViewModel>(f => f.Firma, f => f.FirmarCommand);
    }

    // An active goal offers pause and a paused one resume; each, accepted on its notice, is
    // reviewed, signed and confirmed.
    [Fact]
    public void AnActiveGoalIsPausedAndAPausedOneResumed()
    {
        var activa = Dashboard(0);
        Assert.Contains(activa.Operations, o => o.Accion.Texto == "PausarMeta");
        _ = activa.PausarMetasCommand.ExecuteAsync();
        DemoApp.Answer();
        _ = Loaded(DemoApp.Screen<PausarMetaDetalleViewModel>()).ConfirmarCommand.ExecuteAsync();
        Firmar<PausarMetaFirmaViewModel, PausarMetaConfirmacionViewModel>(f => f.Firma, f => f.FirmarCommand);

        var pausada = Dashboard(1);
        Assert.Contains(pausada.Operations, o => o.Accion.Texto == "ReanudarMeta");
        _ = pausada.ReanudarMetasCommand.ExecuteAsync();
        DemoApp.Answer();
        _ = Loaded(DemoApp.Screen<ReanudarMetaDetalleViewModel>()).ConfirmarCommand.ExecuteAsync();
        Firmar<ReanudarMetaFirmaViewModel, ReanudarMetaConfirmacionViewModel>(f => f.Firma, f => f.FirmarCommand);
    }

    // Deleting a goal with savings: the account its savings go to is picked, the deletion
    // reviewed, signed, confirmed and summed up.
    [Fact]
    public void AGoalWithSavingsIsDeletedIntoAPickedAccount()
    {
        _ = Dashboard(0).EliminarMetasCommand.ExecuteAsync();
        var eliminar = Loaded(DemoApp.Screen<EliminarMetaViewModel>());
        Assert.False(eliminar.FirmarCommand.CanExecute());
        eliminar.SeleccionarCuentaCommand.Execute(eliminar.Cuentas[0]);
        eliminar.SiguientePaso1Command.Execute();
        _ = eliminar.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<EliminarMetaDetalleViewModel>()).ConfirmarCommand.ExecuteAsync();

        var confirmacion = Firmar<EliminarMetaFirmaViewModel, EliminarMetaConfirmacionViewModel>(f => f.Firma, f => f.FirmarCommand);
        _ = confirmacion.VerResumenCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<EliminarMetaResumenViewModel>());
    }

    // Moving savings from the dashboard's goal to another: more than the goal has saved is
    // refused, also when typed after a smaller amount was confirmed; a smaller amount is
    // reviewed, signed and confirmed.
    [Fact]
    public void SavingsAreMovedToAnotherGoal()
    {
        _ = Dashboard(0).TraspasoMetaViewModelCommand.ExecuteAsync();
        var traspaso = Loaded(DemoApp.Screen<TraspasoMetaViewModel>());
        traspaso.SeleccionarMetaDestino.Execute(traspaso.MetasDestino[0]);
        traspaso.SiguienteMetaDestinoCommand.Execute();
        traspaso.Importe = "99999999";
        Assert.False(traspaso.SiguienteImporteCommand.CanExecute());
        traspaso.Importe = "10";
        traspaso.SiguienteImporteCommand.Execute();
        traspaso.Importe = "99999999";
        Assert.False(traspaso.TraspasarCommand.CanExecute());
        traspaso.Importe = "10";
        traspaso.SiguienteImporteCommand.Execute();
        _ = traspaso.TraspasarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<TraspasoMetaDetalleViewModel>()).TraspasarCommand.ExecuteAsync();

        Firmar<TraspasoMetaFirmaViewModel, TraspasoMetaConfirmacionViewModel>(f => f.Firma, f => f.FirmarCommand);
    }

    // The goals account's unassigned balance is assigned to a picked goal, reviewed, signed and
    // confirmed.
    [Fact]
    public void TheUnassignedBalanceIsAssignedToAGoal()
    {
        var finanzas = Metas();
        Assert.True(finanzas.CardSaldoSinAsignarVisible);
        _ = finanzas.AsignarImporteAMeta.ExecuteAsync();
        var asignar = Loaded(DemoApp.Screen<AsignarIngresoMetaViewModel>());
        Assert.False(asignar.AsignarImporteCommand.CanExecute());
        asignar.SeleccionarMetaDestino.Execute(asignar.MetasDestino[0]);
        _ = asignar.AsignarImporteCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<AsignarIngresoMetaDetalleViewModel>()).ConfirmarCommand.ExecuteAsync();

        Firmar<AsignarIngresoMetaFirmaViewModel, AsignarIngresoMetaConfirmacionViewModel>(f => f.Firma, f => f.FirmarCommand);
    }

    // A goal's periodic transfer opens filled in; a new amount is reviewed, signed, confirmed and
    // summed up.
    [Fact]
    public void AGoalsPeriodicSavingIsChanged()
    {
        var dashboard = Dashboard(0);
        _ = dashboard.EditarMetodoAhorroCommand.ExecuteAsync(dashboard.MetodosDeAhorros.Single(m => m.Tipo == TipoMetodoAhorro.TransferenciaPeriodica));
        var modificar = Loaded(DemoApp.Screen<ModificarMetodoAhorroPeriodicoViewModel>());
        Assert.False(modificar.ActualizarCommand.CanExecute());
        modificar.Importe = "75";
        _ = modificar.ActualizarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<ModificarMetodoAhorroPeriodicoDetalleViewModel>()).ConfirmarCommand.ExecuteAsync();

        var confirmacion = Firmar<ModificarMetodoAhorroPeriodicoFirmaViewModel, ModificarMetodoAhorroPeriodicoConfirmacionViewModel>(f => f.Firma, f => f.FirmarCommand);
        _ = confirmacion.VerResumenCommand.ExecuteAsync();

        Loaded(DemoApp.Screen<ModificarMetodoAhorroPeriodicoResumenViewModel>());
    }

    // A goal's percentage saving opens with its source account picked; a new start date keeps
    // its percentage of 1.25, and a limit typed with a point reads as a decimal.
    [Fact]
    public void AGoalsPercentageSavingOpensWithItsSourceAccount()
    {
        var dashboard = Dashboard(0);
        _ = dashboard.EditarMetodoAhorroCommand.ExecuteAsync(dashboard.MetodosDeAhorros.Single(m => m.Tipo == TipoMetodoAhorro.AhorroPorcentualIngreso));
        var modificar = Loaded(DemoApp.Screen<ModificarMetodoAhorroPorcentajeViewModel>());

        Assert.Equal("ES9811111111110111111111", modificar.CuentaSeleccionada?.Iban);
        Assert.True(modificar.CuentaSeleccionada.IsSelected);
        Assert.False(modificar.ActualizarCommand.CanExecute());

        _ = modificar.SeleccionarFechaInicioCommand.ExecuteAsync();
        PickDate(DateTime.Today.AddDays(2));
        DemoApp.Until(() => modificar.FechaInicio?.Date == DateTime.Today.AddDays(2), "start date");
        _ = modificar.ActualizarCommand.ExecuteAsync();
        Assert.Equal($"{1.25M} %", Loaded(DemoApp.Screen<ModificarMetodoAhorroPorcentajeDetalleViewModel>()).Porcentaje);

        DemoApp.Top.OnBackPressed();
        modificar.Limite = "1500.5";
        _ = modificar.ActualizarCommand.ExecuteAsync();
        Assert.Equal(1500.5, Loaded(DemoApp.Screen<ModificarMetodoAhorroPorcentajeDetalleViewModel>()).Limite.AmountValue);
    }

    // A goal with three saving methods lets each be deleted: its periodic transfer, accepted on
    // the notice, is signed and confirmed.
    [Fact]
    public void AGoalsPeriodicSavingIsDeleted()
    {
        var dashboard = Dashboard(0);
        var periodica = dashboard.MetodosDeAhorros.Single(m => m.Tipo == TipoMetodoAhorro.TransferenciaPeriodica);
        Assert.True(periodica.EliminarVisible);
        _ = dashboard.EliminarMetodoAhorroCommand.ExecuteAsync(periodica);
        DemoApp.Answer();

        Firmar<EliminarMetodoAhorroPeriodicoFirmaViewModel, EliminarMetodoAhorroPeriodicoConfirmacionViewModel>(f => f.Firma, f => f.FirmarCommand);
    }
    // My finances' reports: their state, each one loaded.
    static void ReportsLoaded(MisFinanzasViewModel finanzas)
    {
        DemoApp.Until(() => finanzas.InformeRankingGastos != null, "reports");
        Assert.All(new InformeFinanzasBaseViewModel[] { finanzas.InformeIngresosGastos, finanzas.InformeFinanzasPorCategoria, finanzas.InformeFinanzasPorDistribucion, finanzas.InformeRankingGastos },
            informe => Assert.False(informe.HasErrors, informe.GetType().Name));
    }

    // My finances' sign-up from the side menu, up to its reports' settings.
    static MisFinanzasConfiguracionInformesOnboardingViewModel SignUpSettingsFromTheMenu()
    {
        var menu = DemoApp.Screen<MenuViewModel>();
        menu.MenuItemSelectedCommand.Execute(menu.MenuItems.Single(i => i.Tipo == MenuItemEnum.MisFinanzas));
        Loaded(DemoApp.Screen<MisFinanzasBienvenidoViewModel>()).EmpezarCommand.Execute();
        return Loaded(DemoApp.Screen<MisFinanzasConfiguracionInformesOnboardingViewModel>());
    }

    // The sign-up's terms, opened as the settings open them with the period they show and no
    // product changed, accepted once ticked, and its confirmation.
    static void TermsAcceptedAndConfirmed(MisFinanzasConfiguracionInformesOnboardingViewModel informes)
    {
        _ = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>().Navigate<MisFinanzasCondicionesUsoViewModel, MisFinanzasCondicionesUsoViewModelArgs>(new MisFinanzasCondicionesUsoViewModelArgs
        {
            CuentasModificadas = new List<TorteZa.Core.Models.PFMProducto>(),
            TarjetasModificadas = new List<TorteZa.Core.Models.PFMProducto>(),
            PeriodicidadFinanzas = new TorteZa.Core.Models.PeriodicidadFinanzas(informes.PeriodicidadSeleccionada, informes.RangoFechaInicio, informes.RangoFechaFin)
        });
        var condiciones = Loaded(DemoApp.Screen<MisFinanzasCondicionesUsoViewModel>());
        Assert.False(condiciones.AceptarCommand.CanExecute());
        condiciones.AceptarCondicionesCommand.Execute();
        condiciones.AceptarCommand.Execute();
        Loaded(DemoApp.Screen<MisFinanzasConfirmacionOnboardingViewModel>()).ConfirmarCommand.Execute();
    }

    // My finances' sign-up from the side menu: the welcome, the reports' settings (none of the
    // demo's finance products joins an account or card of the user, so its confirm stays off, and
    // the terms open as it opens them, with the period it shows and no product changed), the terms
    // accepted once ticked, the confirmation, and my finances with its reports.
    [Fact]
    public void MyFinancesSignUpEndsOnItsReports()
    {
        DemoApp.StartDemo();
        var pfm = TorteZa.Core.App.Usuario.Perfil.Configuracion.Pfm.Finanzas;
        var (version, fecha) = (pfm.CondicionesAceptadasVersion, pfm.CondicionesAceptadasFecha);
        try
        {
            var informes = SignUpSettingsFromTheMenu();
            Assert.Empty(informes.Cuentas.Concat(informes.Tarjetas));
            Assert.False(informes.ConfirmarCommand.CanExecute());

            TermsAcceptedAndConfirmed(informes);

            ReportsLoaded(Loaded(DemoApp.Screen<MisFinanzasViewModel>()));
            Assert.False(pfm.FinanzasNecesitaAceptarCondiciones());
        }
        finally
        {
            // The demo keeps its profile for the whole run: its terms are due again for the other tests.
            (pfm.CondicionesAceptadasVersion, pfm.CondicionesAceptadasFecha) = (version, fecha);
        }
    }

    // My finances' sign-up with a range of dates as its period: the range and its two days picked
    // in the reports' settings, the terms opened as the sign-up above opens them, and my finances
    // shows that range with the days picked.
    [Fact]
    public void MyFinancesSignUpKeepsItsRangeOfDates()
    {
        DemoApp.StartDemo();
        var pfm = TorteZa.Core.App.Usuario.Perfil.Configuracion.Pfm.Finanzas;
        var (version, fecha) = (pfm.CondicionesAceptadasVersion, pfm.CondicionesAceptadasFecha);
        var (periodicidad, inicio, fin) = (pfm.Filtro.Periodicidad, pfm.Filtro.FechaInicio, pfm.Filtro.FechaFin);
        try
        {
            var informes = SignUpSettingsFromTheMenu();
            var (desde, hasta) = (DateTime.Today.AddDays(-20), DateTime.Today.AddDays(-5));
            informes.SeleccionarPeriodicidadRangoFechasCommand.Execute();
            _ = informes.SeleccionarFechaDesdeCommand.ExecuteAsync();
            PickDate(desde);
            DemoApp.Until(() => informes.FechaDesde == desde, "start of the range");
            _ = informes.SeleccionarFechaHastaCommand.ExecuteAsync();
            PickDate(hasta);
            DemoApp.Until(() => informes.FechaHasta == hasta, "end of the range");
            Assert.False(informes.ConfirmarCommand.CanExecute());

            TermsAcceptedAndConfirmed(informes);

            var finanzas = Loaded(DemoApp.Screen<MisFinanzasViewModel>());
            DemoApp.Until(() => finanzas.Periodicidad == TorteZa.Core.Models.TipoPeriodicidad.RangoFechas, "range of dates as period");
            Assert.Equal((desde, hasta), (finanzas.PeriodicidadFechaInicio.Date, finanzas.PeriodicidadFechaFin.Date));
        }
        finally
        {
            // The demo keeps its profile for the whole run: its terms and period as they were for the other tests.
            (pfm.CondicionesAceptadasVersion, pfm.CondicionesAceptadasFecha) = (version, fecha);
            (pfm.Filtro.Periodicidad, pfm.Filtro.FechaInicio, pfm.Filtro.FechaFin) = (periodicidad, inicio, fin);
        }
    }

    // My finances, as its sign-up's end opens it: a category of its report opens that category's
    // detail, and a merchant of its ranking that merchant's spending, its movements listed.
    [Fact]
    public void MyFinancesReportsOpenTheirCategoryAndMerchant()
    {
        DemoApp.StartDemo();
        _ = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>().Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(new MisFinanzasViewModelArgs());
        var finanzas = Loaded(DemoApp.Screen<MisFinanzasViewModel>());
        ReportsLoaded(finanzas);

        var categoria = finanzas.InformeFinanzasPorCategoria.Serie.Valores.First();
        finanzas.SeleccionarCategoriaCommand.Execute(categoria);
        Assert.Equal(categoria.CategoriaId, Loaded(DemoApp.Screen<MisFinanzasDetalleCategoriaViewModel>()).CategoriaId);
        DemoApp.Top.OnBackPressed();
        Assert.Same(finanzas, DemoApp.Screen<MisFinanzasViewModel>());

        finanzas.SeleccionarComercioInformeRankingGastosCommand.Execute(finanzas.InformeRankingGastos.Serie.Valores.First());
        var comercio = Loaded(DemoApp.Screen<MisFinanzasDetalleGastosConMovimientosViewModel>());
        DemoApp.Until(() => comercio.Transacciones != null || DemoApp.Dialog is AndroidX.AppCompat.App.AlertDialog, "the merchant's movements");
        // An error is answered, so that the screen's loading, which waits for it, ends with the test.
        var error = (DemoApp.Dialog as AndroidX.AppCompat.App.AlertDialog)?.Message;
        if (error != null)
            DemoApp.Answer();
        Assert.Null(error);
    }
    // Without a finance session (a failed finance sign-in leaves none), my finances opened as my
    // products opens it shows each report with the finance access error instead of data.
    [Fact]
    public void MyFinancesWithoutAFinanceSessionTellsEachReportsError()
    {
        DemoApp.StartDemo();
        TorteZa.Core.App.Usuario.PfmInfo = null;
        _ = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>().Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(new MisFinanzasViewModelArgs());
        var finanzas = Loaded(DemoApp.Screen<MisFinanzasViewModel>());
        DemoApp.Until(() => finanzas.InformeRankingGastos != null, "reports");

        Assert.All(new InformeFinanzasBaseViewModel[] { finanzas.InformeIngresosGastos, finanzas.InformeFinanzasPorCategoria, finanzas.InformeFinanzasPorDistribucion, finanzas.InformeRankingGastos },
            informe => Assert.True(informe.HasErrors, informe.GetType().Name));
    }

    // My finances' income and spending compared between two months picked (both needed).
    [Fact]
    public void MyFinancesComparesTwoMonths()
    {
        DemoApp.StartDemo();
        _ = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>().Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(new MisFinanzasViewModelArgs());
        var finanzas = Loaded(DemoApp.Screen<MisFinanzasViewModel>());
        finanzas.CompararIngresosGastosCommand.Execute();
        var selector = Loaded(DemoApp.Screen<MisFinanzasComparativaSelectorViewModel>()).SelectorMensual;
        selector.SeleccionarPrimerPeriodoYearCommand.Execute(selector.PrimerPeriodoYearsCollection.Last());
        selector.SeleccionarPrimerPeriodoMonthCommand.Execute(selector.PrimerPeriodoMonthsCollection.First());
        selector.SeleccionarSegundoPeriodoYearCommand.Execute(selector.SegundoPeriodoYearsCollection.Last());
        Assert.False(DemoApp.Screen<MisFinanzasComparativaSelectorViewModel>().ContinuarCommand.CanExecute());
        selector.SeleccionarSegundoPeriodoMonthCommand.Execute(selector.SegundoPeriodoMonthsCollection.Skip(1).First());
        DemoApp.Screen<MisFinanzasComparativaSelectorViewModel>().ContinuarCommand.Execute();
        Loaded(DemoApp.Screen<MisFinanzasComparativaViewModel>());
    }
}
