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
}
