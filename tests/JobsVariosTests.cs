using Android.Webkit;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarruselNovedades;
using MvvmCross;
using MvvmCross.Navigation;
using TorteZa.Core;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Depositos;
using TorteZa.Droid;
using TorteZa.Droid.Views.Simuladores.WebViewHelpers;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace TorteZa.Tests;

/// <summary>
/// The jobs of simulators, becoming a client, branches and help phones, tutorials, the Beltelin
/// mode, featured operations and deposits, run from the start.
/// </summary>
public class JobsVariosTests
{
    internal static T Loaded<T>(T viewModel) where T : MvvmCross.ViewModels.MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    internal static void Menu(MenuItemEnum tipo)
    {
        var menu = DemoApp.Screen<MenuViewModel>();
        DemoApp.Until(() => menu.MenuItems?.Any(i => i.Tipo == tipo) == true, tipo + " in the menu");
        menu.MenuItemSelectedCommand.Execute(menu.MenuItems.First(i => i.Tipo == tipo));
    }

    // The pension plan's simulator, from the menu's "do your numbers", and its page.
    static (SimuladorContratacionPlanPensionesViewModel, WebView) PensionSimulator()
    {
        DemoApp.StartDemo();
        Menu(MenuItemEnum.HazTusNumetos);
        var simuladores = Loaded(DemoApp.Screen<SimularTusNumerosViewModel>());
        _ = simuladores.NavegarWebViewCommand.ExecuteAsync(simuladores.SimuladoresAhorro.Single(s => s.TipoSimulador == SimularTusNumerosItemViewModel.TipoSimuladorEnum.PlanPensiones));
        var simulador = Loaded(DemoApp.Screen<SimuladorContratacionPlanPensionesViewModel>());
        var web = DemoApp.Top.FindViewById<WebView>(Resource.Id.wv_embeded);
        return (simulador, web);
    }

    // The menu's "do your numbers" lists the savings simulators; the pension plan's page is posted
    // to the demo's process address, and the page's choice of a manager, for a user who holds
    // plans, opens an extra contribution to that manager's plan.
    [Fact]
    public void APensionSimulationOpensAnExtraContribution()
    {
        var (simulador, web) = PensionSimulator();
        Assert.Equal(simulador.Url, web.Url);

        ((SimuladoresWebMessageJSInterface)web.JavascriptInterfaces["BancaMovilInterface"]).receiveMessage("{\"simulador\":\"planes-pensiones\",\"aliasGestora\":\"PIP2\"}");

        var aportacion = DemoApp.Screen<AportacionExtraordinariaPensionesViewModel>();
        DemoApp.Until(() => aportacion.PlanPensionesSeleccionado != null, "the plan chosen");
        Assert.Equal("0360000249", aportacion.PlanPensionesSeleccionado.CodigoPlan);
    }

    // The pension plan simulator's page hands its document over in base64: a document that isn't
    // gets the generic error, and the simulator stays on screen.
    [Fact]
    public void APensionSimulationsUnreadableDocumentIsAnError()
    {
        var (simulador, web) = PensionSimulator();

        ((SimuladoresWebMessageJSInterface)web.JavascriptInterfaces["BancaMovilInterface"]).receiveMessage("{\"simulador\":\"planes-pensiones\",\"pdf\":\"no-es-base64\"}");

        Assert.Equal(simulador.GetLocalizedSharedText("ErrorGenericMessage"), DemoApp.Answer().Message);
        Assert.Same(simulador, DemoApp.Screen<SimuladorContratacionPlanPensionesViewModel>());
    }

    // A new client from the public home (with the demo's services on, which answer the onboarding;
    // leaving the demo brings the bank's back): the pending process starts afresh, the offer's
    // benefits are read, the client's data (a hyphenated email taken as it is) are signed with the
    // SMS code, the identity check passes (as the demo does), the personal data, address and
    // branch are confirmed, the work data are saved, with the month the job began, and the social
    // security consent given; with no promotion code, the declaration and every pre-contract
    // document read (not before) are signed, the access and signing keys chosen and signed, and
    // the end leads to the public home.
    [Fact]
    public void ANewClientGivesTheirDataSignsTheContractsAndChoosesTheirKeys()
    {
        var home = DemoApp.Start();
        App.InitServiciosEntornoDemo();
        _ = home.AccederNuevoClienteCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<OnBoardingWelcomeContinuarProcesoViewModel>()).ContinuarProcesoCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<OnBoardingWelcomeNuevoClienteInicioViewModel>()).EmpezarCommand.ExecuteAsync();
        var oferta = Loaded(DemoApp.Screen<OnBoardingWelcomeOfertaComercialViewModel>());
        Assert.False(oferta.ContinuarCommand.CanExecute());
        _ = oferta.VerInformacionVentajasCommand.ExecuteAsync();
        Loaded(DemoApp.Screen<EmbedWebViewModel>());
        DemoApp.Top.OnBackPressed();
        DemoApp.Until(() => oferta.ContinuarCommand.CanExecute(), "the offer read");
        oferta.ContinuarCommand.ExecuteAsync().Wait();
        _ = oferta.ContinuarCommand.ExecuteAsync();
        var requisitos = Loaded(DemoApp.Screen<OnBoardingTusDatosWelcomeViewModel>());
        DemoApp.Answer();
        _ = requisitos.ContinuarCommand.ExecuteAsync();
        var datos = Loaded(DemoApp.Screen<OnBoardingTusDatosEntradaViewModel>());
        datos.Nombre = "Macario";
        datos.Telefono = "123412341";
        datos.Email = "ana-garcia@mi-correo.es";
        datos.NumeroDocumento = "23123412V";
        datos.CondicionesAceptadas = true;
        _ = datos.ContinuarCommand.ExecuteAsync();
        var firma = Loaded(DemoApp.Screen<OnBoardingTusDatosFirmaSmsViewModel>());
        firma.ClaveSms = "123456";
        _ = firma.AceptarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<OnBoardingTusDatosConfirmacionViewModel>()).ContinuarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<OnBoardingReconocimientoWelcomeViewModel>()).ContinuarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<OnBoardingSobreMiWelcomeViewModel>()).ContinuarCommand.ExecuteAsync();
        var personales = DemoApp.Screen<OnBoardingSobreMiDatosPersonalesViewModel>();
        DemoApp.Answer();
        _ = Loaded(personales).ConfirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<OnBoardingSobreMiDomicilioViewModel>()).ConfirmarCommand.ExecuteAsync();
        var domicilio = Loaded(DemoApp.Screen<OnBoardingSobreMiEsDomicilioActualViewModel>());
        domicilio.SeleccionarSiEsViviendaHabitualCommand.Execute();
        _ = domicilio.SeleccionarFechaInicioCommand.ExecuteAsync();
        DemoApp.Until(() => DemoApp.Dialog is Android.App.DatePickerDialog, "the date picker");
        ((Android.App.DatePickerDialog)DemoApp.Dialog).OnDateSet(2020, 0, 15);
        DemoApp.Until(() => domicilio.ConfirmarFechaInicioCommand.CanExecute(), "the date");
        _ = domicilio.ConfirmarFechaInicioCommand.ExecuteAsync();
        var oficina = Loaded(DemoApp.Screen<OnBoardingSobreMiOficinaViewModel>());
        DemoApp.Until(() => oficina.ConfirmarCommand.CanExecute(), "the nearest branch");
        _ = oficina.ConfirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<OnBoardingConfirmationViewModel>()).GoToFinishCommand.ExecuteAsync();
        var laboral = Loaded(DemoApp.Screen<OnBoardingSobreMiInfoLaboralViewModel>());
        laboral.SeleccionarTipoActividadCommand.ExecuteAsync(laboral.ListadoEstadosLaborales.First(k => k.Key == 1)).Wait();
        _ = laboral.SeleccionarInicioActividadProfesionalCommand.ExecuteAsync();
        DemoApp.Until(() => DemoApp.Dialog is Android.App.DatePickerDialog, "the date picker");
        ((Android.App.DatePickerDialog)DemoApp.Dialog).OnDateSet(2016, 8, 1);
        laboral.SeleccionarSectorActividadCommand.ExecuteAsync(laboral.ListadoSectorActividad.First(k => k.Key > 0)).Wait();
        DemoApp.Until(() => laboral.ListadoSubSectorActividad?.Any(k => k.Key != "0") == true, "subsectors");
        laboral.SeleccionarSubSectorActividadCommand.ExecuteAsync(laboral.ListadoSubSectorActividad.First(k => k.Key != "0")).Wait();
        laboral.SeleccionarActividadProfesionalCommand.ExecuteAsync(laboral.ListadoActividadProfesional.First(k => k.Key > 0)).Wait();
        laboral.SeleccionarIngresoAnualCommand.ExecuteAsync(laboral.ListadoIngresosAnuales.First(k => k.Key > 0)).Wait();
        laboral.SeleccionarActividadGeneradoraCommand.ExecuteAsync(laboral.ListadoActividadGeneradoraIngresos.First(k => k.Key > 0)).Wait();
        laboral.SeleccionarProcedenciaFondosCommand.ExecuteAsync(laboral.ListadoProcedenciaFondosTalvotix.First(k => k.Key > 0)).Wait();
        laboral.NombreEmpresa = "Empresa, s.l.";
        _ = laboral.ContinuarCommand.ExecuteAsync();

        var tgss = Loaded(DemoApp.Screen<OnBoardingSobreMiConsentimientoTGSSViewModel>());
        var laborales = Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado().Result.SobreMiInformacionLaboral;
        Assert.Equal("Empresa, s.l.", laborales.NombreEmpresa);
        Assert.Equal(2016, laborales.InicioActividadProfesional?.Year);
        Assert.Equal(9, laborales.InicioActividadProfesional?.Month);
        tgss.SeleccionarAutorizarTGSSCommand.Execute(true);
        _ = tgss.ContinuarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<OnBoardingSobreMiPromocionPreguntaViewModel>()).RespuestaNoCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<OnBoardingDocumentacionWelcomeViewModel>()).ContinuarCommand.ExecuteAsync();
        DemoApp.Answer();
        var declaracion = Loaded(DemoApp.Screen<OnBoardingDocumentacionDeclaracionDatosViewModel>());
        declaracion.AbrirDocumentoDatosClienteCommand.ExecuteAsync().Wait();
        DemoApp.Top.OnBackPressed();
        _ = declaracion.ConfirmarCommand.ExecuteAsync();
        var precontractual = Loaded(DemoApp.Screen<OnBoardingDocumentacionPrecontractualViewModel>());
        Assert.False(precontractual.ConfirmarCommand.CanExecute());
        foreach (var documento in precontractual.ListadoDocumentos)
        {
            precontractual.SeleccionarDocumentoCommand.ExecuteAsync(documento).Wait();
            DemoApp.Top.OnBackPressed();
        }
        _ = precontractual.ConfirmarCommand.ExecuteAsync();
        var firmaDocumentos = Loaded(DemoApp.Screen<OnBoardingDocumentacionFirmaSmsViewModel>());
        firmaDocumentos.ClaveSms = "123456";
        _ = firmaDocumentos.FirmarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<OnBoardingDocumentacionConfirmadoViewModel>()).NavegarAEscogeTusClavesCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<OnBoardingClavesWelcomeViewModel>()).ContinuarCommand.ExecuteAsync();
        var claveApp = Loaded(DemoApp.Screen<OnBoardingClavesNuevaClaveAppViewModel>());
        claveApp.Password = claveApp.PasswordRepetir = "135790";
        _ = claveApp.ContinuarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<OnBoardingClavesGenialViewModel>()).ContinuarCommand.ExecuteAsync();
        var claveFirma = Loaded(DemoApp.Screen<OnBoardingClavesNuevaClaveFirmaViewModel>());
        claveFirma.Password = claveFirma.PasswordRepetir = "24680ab";
        _ = claveFirma.ContinuarCommand.ExecuteAsync();
        var firmaClaves = Loaded(DemoApp.Screen<OnBoardingClavesFirmaSmsViewModel>());
        firmaClaves.ClaveSms = "123456";
        _ = firmaClaves.AceptarCommand.ExecuteAsync();
        var finalizado = Loaded(DemoApp.Screen<OnBoardingFinalizadoViewModel>());
        Assert.EndsWith("790", finalizado.ClaveAcceso);
        _ = finalizado.EntrarCommand.ExecuteAsync();
        var fin = Loaded(DemoApp.Screen<OnBoardingAvisoViewModel>()).FinalizarCommand.ExecuteAsync();
        DemoApp.Until(() => fin.IsCompleted, "the end of the onboarding");
        Loaded(DemoApp.Screen<HomePublicV2ViewModel>());
    }

    // The public home's help lists the bank's phones, and a phone tapped is dialled; in the demo,
    // the branches map's list shows the demo branches, and a branch tapped opens its detail.
    [Fact]
    public void HelpPhonesDialAndTheBranchesListOpensABranch()
    {
        _ = DemoApp.Start().AccederAyudaCommand.ExecuteAsync();
        var telefonos = Loaded(DemoApp.Screen<TelefonosViewModel>());
        var telefono = telefonos.Telefonos.SelectMany(g => g).First(e => e.Accion.Tipo == TipoAccion.Phone);
        telefonos.TelefonoSelectedCommand.Execute(telefono);
        DemoApp.Until(() => File.Exists(Path.Combine(Environment.GetEnvironmentVariable("TORTEZA_APP_DIR"), "requests.log")), "the call");
        Assert.Contains("PhoneDialer.Open\t" + telefono.Accion.Valor, File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("TORTEZA_APP_DIR"), "requests.log")));

        DemoApp.StartDemo();
        Menu(MenuItemEnum.OficinasCajeros);
        var oficinas = DemoApp.Screen<OficinasViewModel>();
        DemoApp.Until(() => oficinas.OfficeLocations?.Count > 0, "branches");
        oficinas.GoToListadoOficinasCommand.Execute();
        var listado = Loaded(DemoApp.Screen<ListadoOficinasViewModel>());
        Assert.NotEmpty(listado.Oficinas);
        listado.OficinaSelectedCommand.Execute(listado.Oficinas[0]);

        Assert.Equal(listado.Oficinas[0].Id, DemoApp.Screen<OficinaDetailViewModel>().Oficina.Id);
    }

    // The branches map's filters: with every kind of place switched off they can't be applied;
    // the defaults put back, they can.
    [Fact]
    public void TheBranchesFiltersNeedAKindOfPlace()
    {
        DemoApp.StartDemo();
        Menu(MenuItemEnum.OficinasCajeros);
        DemoApp.Screen<OficinasViewModel>().ShowFiltrosCommand.Execute();
        var filtros = Loaded(DemoApp.Screen<FiltrosOficinaViewModel>());
        foreach (var filtro in filtros.Filtros)
            filtro.Seleccionado = false;
        Assert.False(filtros.ApplyFiltrosCommand.CanExecute());

        filtros.SetDefaultFiltersCommand.Execute();

        Assert.True(filtros.ApplyFiltrosCommand.CanExecute());
    }

    // The profile's "so easy" link lists the tutorial videos, and one is added to the favourites;
    // the what's-new tutorial, which the home offers outside the demo, pages the demo's news and
    // closes.
    [Fact]
    public void AVideoIsAddedToTheFavouritesAndTheTutorialCloses()
    {
        DemoApp.StartDemo();
        var home = DemoApp.Screen<HomeResumenViewModel>();
        _ = home.NavegarAPerfilUsuarioCommand.ExecuteAsync();
        var perfil = Loaded(DemoApp.Screen<PerfilUsuarioViewModel>());
        perfil.EnlaceSeleccionSelectedCommand.Execute(perfil.GroupedItems.SelectMany(g => g).Single(e => e.Accion.Valor == "app:AsiDeFacil"));
        var videos = Loaded(DemoApp.Screen<AsiDeFacilViewModel>());
        _ = videos.SelecionarFavoritoCommand.ExecuteAsync(videos.ListadoVideos.First(v => !v.Favorito));
        var agregar = Loaded(DemoApp.Screen<AsiDeFacilAgregarFavoritoViewModel>());
        _ = agregar.AñadirVideoFavorito.ExecuteAsync();
        Loaded(DemoApp.Screen<AsiDeFacilConfirmacionViewModel>());

        // As the home's "learn more" does once its carousel of news is loaded (that command is off in the demo);
        // until the home has written the news to its cache, reading them may fail.
        GetCarruselNovedadesResponse novedades = null;
        DemoApp.Until(() => (novedades = Mvx.IoCProvider.Resolve<ICarruselNovedadeManager>().GetCarruselNovedades().ContinueWith(t => t.IsFaulted ? null : t.Result).Result) != null, "the news loaded");
        _ = Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<TutorialViewModel, TutorialViewModelArgs>(
            new TutorialViewModelArgs { Type = "HomeResumen", Tutorial = home.MappingTutorialSection(novedades), Version = novedades.Version });
        var tutorial = Loaded(DemoApp.Screen<TutorialViewModel>());
        Assert.Equal(novedades.Novedades.Count(), tutorial.TotalPages);
        tutorial.CloseTutorialCommand.Execute();
        DemoApp.Until(() => DemoApp.Top is TorteZa.Droid.Views.MainView, "the tutorial closed");
    }

    // The Beltelin home, opened as the public home does for a Beltelin user, shows the user's
    // correspondence, and its help offers the trusted contact.
    [Fact]
    public void BeltelinShowsTheCorrespondenceAndTheHelp()
    {
        DemoApp.StartDemo();
        _ = Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<BeltelinMainViewModel>();
        var home = Loaded(DemoApp.Screen<BeltelinHomeResumenViewModel>());
        _ = home.VerCorrespondenciaCommand.ExecuteAsync();
        var correspondencia = Loaded(DemoApp.Screen<BeltelinBuzonCorrespondenciaViewModel>());
        Assert.NotEmpty(correspondencia.Correspondencia.SelectMany(g => g));

        _ = home.VerAyudaCommand.ExecuteAsync();
        var ayuda = Loaded(DemoApp.Screen<BeltelinAyudaViewModel>());
        _ = ayuda.EditarContactoPersonalCommand.ExecuteAsync();
        DemoApp.Screen<BeltelinContactoConfianzaViewModel>();
    }

    // The featured operations' editor, from all operations.
    static EditarOperacionesDestacadasViewModel FeaturedOperationsEditor()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().GoToOperationsViewCommand.Execute();
        var operativas = DemoApp.Screen<OperativasViewModel>();
        DemoApp.Until(() => operativas.GroupedItems != null, "operations");
        _ = operativas.EditarOperacionesDestacadasCommand.ExecuteAsync();
        return Loaded(DemoApp.Screen<EditarOperacionesDestacadasViewModel>());
    }

    // From all operations, an operation of another section is added to the featured ones; the
    // review lists it and saving confirms it.
    [Fact]
    public void AnOperationIsAddedToTheFeaturedOnes()
    {
        var editar = FeaturedOperationsEditor();
        var enlace = editar.GroupedItems[1].First(e => !e.Destacado);
        editar.AñadirEliminarEnlaceCommand.ExecuteAsync(enlace).Wait();
        _ = editar.GuardarOperacionesDestacadasCommand.ExecuteAsync();
        var detalle = Loaded(DemoApp.Screen<EditarOperacionesDestacadasDetalleViewModel>());
        Assert.Equal(enlace.Titulo, Assert.Single(detalle.OperacionesAñadidas).Titulo);
        _ = detalle.GuardarOperacionesDestacadasCommand.ExecuteAsync();

        DemoApp.Screen<EditarOperacionesDestacadasConfirmacionViewModel>();
    }

    // The featured operations hold from 2 to 11: one more added past 11, or one more removed at
    // 2, is refused with the editor's notice and the featured ones stay as they were.
    [Theory]
    [InlineData(true, 11, "MaximoOperaciones")]
    [InlineData(false, 2, "MinimoAgregarOperaciones")]
    public void TheFeaturedOperationsStayBetweenTwoAndEleven(bool añadir, int limite, string aviso)
    {
        var editar = FeaturedOperationsEditor();
        var destacadas = editar.GroupedItems[0];
        EnlaceOperacionDestacada Siguiente() => añadir ? editar.GroupedItems.Skip(1).SelectMany(g => g).First(e => !e.Destacado) : destacadas.Last();
        while (destacadas.Count() != limite)
            editar.AñadirEliminarEnlaceCommand.ExecuteAsync(Siguiente()).Wait();

        var cambio = editar.AñadirEliminarEnlaceCommand.ExecuteAsync(Siguiente());

        Assert.Equal(editar.GetLocalizedText(aviso), DemoApp.Answer().Message);
        DemoApp.Until(() => cambio.IsCompleted, "the notice answered");
        Assert.Equal(limite, destacadas.Count());
    }

    // A deposit opened from the products lists its deposits; cancelling it, past the reminder,
    // opens the cancellation.
    [Fact]
    public void ADepositOpensItsCancellation()
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().NavegarAMisProductosCommand.ExecuteAsync();
        var productos = Loaded(DemoApp.Screen<MisProductosViewModel>());
        var producto = productos.Productos.SelectMany(g => g).First(p => p.TipoProducto == "Ahorro_DEPOSITOS");
        _ = productos.SeleccionarProductoCommand.ExecuteAsync(producto);
        var depositos = Loaded(DemoApp.Screen<DepositosViewModel>());
        Assert.Equal(producto.NumeroProducto, depositos.DepositosCarruselSeleccionado.Numero);
        DemoApp.Until(() => depositos.ListadoDepositos?.Any() == true, "deposits listed");
        depositos.OperartionItemClickedCommand.Execute(depositos.Operations.Single(o => o.Titulo == "Cancelacion total"));
        DemoApp.Until(() => DemoApp.Dialog is AlertDialog, "the reminder");
        DemoApp.Answer(AlertDialog.ButtonNegative);

        DemoApp.Screen<DepositosCancelacionViewModel>();
    }
}
