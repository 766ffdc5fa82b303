using TorteZa.Core.ViewModels;
namespace TorteZa.Tests;
public class ProbeJ46
{
    [Theory]
    [InlineData("app:MisDatos")]
    [InlineData("app:ContratosUsuario")]
    [InlineData("app:ConsentimientosTGSS")]
    [InlineData("app:ConfiguracionGeneralLimitesYCanales")]
    [InlineData("app:ConfiguracionGeneralModoDiscreto")]
    public void Probe(string link)
    {
        DemoApp.StartDemo();
        _ = DemoApp.Screen<HomeResumenViewModel>().NavegarAPerfilUsuarioCommand.ExecuteAsync();
        var perfil = DemoApp.Screen<PerfilUsuarioViewModel>();
        DemoApp.Until(() => perfil.InitializeTask.Task.IsCompleted, "p");
        var e = perfil.GroupedItems.SelectMany(g => g).Single(e => e.Accion.Valor == link);
        perfil.EnlaceSeleccionSelectedCommand.Execute(e);
        Thread.Sleep(3000);
        Assert.Fail($"{link}: {DemoApp.Top?.GetType().Name} [{string.Join(", ", DemoApp.Fragments.Select(f => f.GetType().Name))}], dialog: {(DemoApp.Dialog as AndroidX.AppCompat.App.AlertDialog)?.Message ?? DemoApp.Dialog?.GetType().Name}");
    }
}
