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

    // The devices screen (the profile's entry, which the demo's rules leave out), on a phone with no
    // FIDO authenticator: no device is listed and none can be added.
    [Fact]
    public void DevicesScreenListsNoDeviceWithoutAnAuthenticator()
    {
        DemoApp.StartDemo();

        var dispositivos = (GestionDispositivosListadoViewModel)Mvx.IoCProvider.Resolve<IMvxViewModelLoader>().LoadViewModel(typeof(GestionDispositivosListadoViewModel));
        DemoApp.Until(() => dispositivos.InitializeTask.Task.IsCompleted, "devices");

        Assert.Empty(dispositivos.Dispositivos);
        Assert.False(dispositivos.HayDispositivos);
        Assert.False(dispositivos.AnadirDispositivoCommand.CanExecute(null));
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
