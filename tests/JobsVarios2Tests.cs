using MvvmCross;
using MvvmCross.Navigation;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using static TorteZa.Tests.JobsVariosTests;

namespace TorteZa.Tests;

/// <summary>
/// More jobs of help phones, the Beltelin mode and tutorials, run from the start.
/// </summary>
public class JobsVarios2Tests
{
    // The demo menu's contact lists the bank's phones, as the demo configuration gives them.
    [Fact]
    public void TheMenusContactListsThePhones()
    {
        DemoApp.StartDemo();
        Menu(MenuItemEnum.Contacto);

        Assert.Contains(Loaded(DemoApp.Screen<TelefonosViewModel>()).Telefonos.SelectMany(g => g), e => e.Accion.Tipo == TipoAccion.Phone);
    }

    // The Beltelin home, opened as the public home does for a Beltelin user: an account's
    // movements open the account's detail, and a card's movements open the card's detail.
    [Fact]
    public void BeltelinOpensAnAccountsAndACardsDetail()
    {
        DemoApp.StartDemo();
        _ = Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<BeltelinMainViewModel>();
        var home = Loaded(DemoApp.Screen<BeltelinHomeResumenViewModel>());
        _ = home.VerCuentasCommand.ExecuteAsync();
        var cuenta = Loaded(DemoApp.Screen<BeltelinCuentasViewModel>()).Cuentas[0];
        _ = cuenta.TarjetaSeleccionadaCommand.ExecuteAsync(cuenta.ProductoFavorito);
        _ = Loaded(DemoApp.Screen<BeltelinCuentaMovimientosViewModel>()).VerDetalleCommand.ExecuteAsync();
        Assert.False(string.IsNullOrEmpty(Loaded(DemoApp.Screen<BeltelinCuentaDetailViewModel>()).IBAN));

        _ = home.VerTarjetasCommand.ExecuteAsync();
        var tarjeta = Loaded(DemoApp.Screen<BeltelinTarjetasViewModel>()).Tarjetas.First(t => t.Numero == "5555555555555555");
        _ = tarjeta.TarjetaSeleccionadaCommand.ExecuteAsync(tarjeta.ProductoFavorito);
        _ = Loaded(DemoApp.Screen<BeltelinTarjetaMovimientosViewModel>()).VerDetalleCommand.ExecuteAsync();
        Assert.False(string.IsNullOrEmpty(Loaded(DemoApp.Screen<BeltelinTarjetaDetailViewModel>()).NombreTitular));
    }

    // The Beltelin help's trusted contact (Beltelin opened as the public home does for a Beltelin
    // user): a phone that is not a phone number (too short) is refused with the phone's error
    // and not saved.
    [Fact]
    public void BeltelinRefusesATrustedContactsWrongPhone()
    {
        DemoApp.StartDemo();
        _ = Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<BeltelinMainViewModel>();
        _ = Loaded(DemoApp.Screen<BeltelinHomeResumenViewModel>()).VerAyudaCommand.ExecuteAsync();
        _ = Loaded(DemoApp.Screen<BeltelinAyudaViewModel>()).EditarContactoPersonalCommand.ExecuteAsync();
        var contacto = Loaded(DemoApp.Screen<BeltelinContactoConfianzaViewModel>());
        var antes = TorteZa.Core.App.Usuario.Perfil.Configuracion.Beltelin.Telefono;
        contacto.Telefono = "12345";

        contacto.GuardarCommand.ExecuteAsync().Wait();

        Assert.Equal(contacto.GetLocalizedText("TelefonoError"), contacto.TelefonoError);
        Assert.Equal(antes, TorteZa.Core.App.Usuario.Perfil.Configuracion.Beltelin.Telefono);
        Assert.Same(contacto, DemoApp.Screen<BeltelinContactoConfianzaViewModel>());
    }

    // The profile's "so easy" videos: one plays; filtered by the favourites, the list holds only
    // favourites, and the filter removed gives back every video.
    [Fact]
    public void AVideoPlaysAndTheVideosAreFilteredByTheFavourites()
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().NavegarAPerfilUsuarioCommand.ExecuteAsync();
        var perfil = Loaded(DemoApp.Screen<PerfilUsuarioViewModel>());
        perfil.EnlaceSeleccionSelectedCommand.Execute(perfil.GroupedItems.SelectMany(g => g).Single(e => e.Accion.Valor == "app:AsiDeFacil"));
        var videos = Loaded(DemoApp.Screen<AsiDeFacilViewModel>());
        var todos = videos.ListadoVideos;
        _ = videos.SeleccionarVideoCommand.ExecuteAsync(todos[0]);
        Assert.False(string.IsNullOrEmpty(Loaded(DemoApp.Screen<AsiDeFacilVideoViewModel>()).UrlVideo));
        DemoApp.Top.OnBackPressed();

        var filtrar = videos.FiltrarVideosCommand.ExecuteAsync();
        var filtros = Loaded(DemoApp.Screen<AsiDeFacilFiltrosViewModel>());
        filtros.SeleccionarFavoritoCommand.Execute();
        filtros.ApplyFiltrosCommand.Execute();
        DemoApp.Until(() => filtrar.IsCompleted, "the filter applied");
        Assert.Equal(todos.Count(v => v.Favorito), videos.ListadoVideos.Count);
        Assert.All(videos.ListadoVideos, v => Assert.True(v.Favorito));
        videos.EliminarFiltroCommand.ExecuteAsync(videos.FiltrosAplicados.Single()).Wait();
        Assert.Equal(todos, videos.ListadoVideos);
    }

    // Becoming an online banking client, opened as the menu does for an online user (the demo's
    // user is not one): the demo's user already holds the contract, so saying yes leads to the
    // existing user's screen, which tells how to recover the keys.
    [Fact]
    public void AUserWhoHoldsTheContractIsToldToRecoverTheKeys()
    {
        DemoApp.StartDemo();
        _ = Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<AltaTalvotixDirectoWelcomeViewModel, BaseViewModelArgs>(new BaseViewModelArgs { Flat = new PropiedadesFlat() });
        _ = Loaded(DemoApp.Screen<AltaTalvotixDirectoWelcomeViewModel>()).ResponderSiCommand.ExecuteAsync();
        var existente = Loaded(DemoApp.Screen<AltaTalvotixDirectoUsuarioExistenteViewModel>());
        _ = existente.RecordarDatosCommand.ExecuteAsync();

        Assert.Equal(existente.GetLocalizedSharedText("RecuperaTusClaves"), DemoApp.Answer().Message);
    }
}
