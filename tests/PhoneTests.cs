using MvvmCross;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.ViewModels;
using TorteZa.Core;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;

namespace TorteZa.Tests;

/// <summary>
/// Jobs that rest on what the phone answers: its own item layouts, its FIDO authenticator (none
/// here) and its other apps (none here).
/// </summary>
public class PhoneTests
{
    // The operability settings (the profile's entry, which the demo's rules leave out) list the
    // product types in their spinner, a row of the phone's own item layout for each.
    [Fact]
    public void OperabilitySettingsListTheProductTypes()
    {
        DemoApp.StartDemo();

        DemoApp.Screen<HomeResumenViewModel>().Navigate("GestionOperabilidad", TipoAccion.InternalPage, "app:ConfiguracionGeneralGestionOperabilidad");

        var ajustes = DemoApp.Screen<ConfiguracionGeneralGestionOperabilidadViewModel>();
        var view = DemoApp.Fragments.OfType<ConfiguracionGeneralGestionOperabilidadView>().Single();
        var spinner = view.View.FindViewById<MvxSpinner>(TorteZa.Droid.Resource.Id.spListadoTiposProductos);
        DemoApp.Until(() => ajustes.ListadoTiposProductos?.Count > 0 && spinner.ChildCount == ajustes.ListadoTiposProductos.Count, "product types in the spinner");
    }

    // The devices screen (the profile's entry, a link by the list's view model name), on a phone with no
    // FIDO authenticator: no device is listed and none can be added.
    [Fact]
    public void DevicesScreenListsNoDeviceWithoutAnAuthenticator()
    {
        DemoApp.StartDemo();

        DemoApp.Screen<HomeResumenViewModel>().Navigate("GestionDispositivosListado", TipoAccion.InternalPage, "app:GestionDispositivosListadoViewModel");
        var dispositivos = Loaded(DemoApp.Screen<GestionDispositivosListadoViewModel>());

        Assert.Empty(dispositivos.Dispositivos);
        Assert.False(dispositivos.HayDispositivos);
        Assert.False(dispositivos.AnadirDispositivoCommand.CanExecute(null));
    }

    // Adding this phone as a trusted device from its welcome (the home offers it only to a
    // remembered user with room for another device, which a phone without an authenticator never
    // has; opened by its link): the information read, step 2 goes on to the question whether this
    // phone is the one, whose yes tells that no user is remembered, as the demo remembers none.
    [Fact]
    public void AddingThisPhoneGoesOnToItsQuestion()
    {
        var welcome = AddDeviceWelcome();
        Assert.False(welcome.ContinuarCommand.CanExecute());
        welcome.SeleccionarAceptacionCommand.ExecuteAsync().Wait();
        DemoApp.Top.OnBackPressed();
        _ = welcome.ContinuarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<GestionDispositivosAgregarDispositivoContinuarViewModel>()).ContinuarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<GestionDispositivosAgregarDispositivoViewModel>()).ResponderSiCommand.ExecuteAsync();

        Assert.StartsWith("No hay ningún usuario recordado", DemoApp.Answer().Message);
    }

    // The add-device welcome closed asks whether the user is sure: no goes back to the welcome, yes
    // leaves the steps.
    [Fact]
    public void ClosingTheAddDeviceWelcomeAsksFirst()
    {
        var welcome = AddDeviceWelcome();
        _ = welcome.CerrarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<GestionDispositivosAgregarDispositivoEstasSeguroViewModel>()).ResponderNoCommand.ExecuteAsync();
        DemoApp.Until(() => DemoApp.Fragments.Last() is GestionDispositivosAgregarDispositivoWelcomeView, "the welcome again");

        _ = welcome.CerrarCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<GestionDispositivosAgregarDispositivoEstasSeguroViewModel>()).ResponderSiCommand.ExecuteAsync();
        DemoApp.Until(() => !DemoApp.Fragments.OfType<GestionDispositivosAgregarDispositivoWelcomeView>().Any(), "the steps left");
    }

    static GestionDispositivosAgregarDispositivoWelcomeViewModel AddDeviceWelcome()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().Navigate("AgregarDispositivo", TipoAccion.InternalPage, "app:GestionDispositivosAgregarDispositivoWelcome");
        return Loaded(DemoApp.Screen<GestionDispositivosAgregarDispositivoWelcomeViewModel>());
    }

    static T Loaded<T>(T viewModel) where T : MvxViewModel
    {
        DemoApp.Until(() => viewModel.InitializeTask?.Task.IsCompleted == true, typeof(T).Name + " loaded");
        return viewModel;
    }

    // The TalvotixPay entry, on a phone without the payment app: no sign-in there, so the user
    // stays signed in here, on the main screen.
    [Fact]
    public async Task TalvotixPayEntryKeepsTheUserHereWithoutTheApp()
    {
        var main = DemoApp.StartDemo();

        Assert.False(await Mvx.IoCProvider.Resolve<ITalvotixPayAppService>().TryOpenAppAndLogIn());
        Assert.NotNull(App.Usuario);
        Assert.Same(main, DemoApp.Screen<MainViewModel>());
    }
}
