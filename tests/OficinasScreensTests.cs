using Android.Gms.Maps;
using TorteZa.Core;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Tests;

/// <summary>The branches and ATMs map, opened from the menu, and a branch's detail.</summary>
public class OficinasScreensTests
{
    sealed class MapaListo : Java.Lang.Object, IOnMapReadyCallback
    {
        public GoogleMap Mapa;

        public void OnMapReady(GoogleMap googleMap) => Mapa = googleMap;
    }

    // With no position fix the map centres on the default place and shows a pin per demo branch
    // there; tapping a pin's window opens that branch.
    [Fact]
    public void ABranchPinOpensItsDetail()
    {
        DemoApp.StartDemo();
        var menu = DemoApp.Screen<MenuViewModel>();
        menu.MenuItemSelectedCommand.Execute(menu.MenuItems.First(i => i.Tipo == MenuItemEnum.OficinasCajeros));
        var oficinas = DemoApp.Screen<OficinasViewModel>();
        var listo = new MapaListo();
        DemoApp.Until(() => DemoApp.Fragments.OfType<SupportMapFragment>().Any(), "the map");
        DemoApp.Fragments.OfType<SupportMapFragment>().Single().GetMapAsync(listo);
        DemoApp.Until(() => oficinas.OfficeLocations?.Count > 0 && listo.Mapa?.Markers.Count > 0, "branch pins");
        var oficina = oficinas.OfficeLocations[0];
        var pin = listo.Mapa.Markers.Single(m => m.Title == oficina.Id);

        listo.Mapa.PerformInfoWindowClick(pin);

        Assert.Equal(oficina.Id, DemoApp.Screen<OficinaDetailViewModel>().Oficina.Id);
    }
}
