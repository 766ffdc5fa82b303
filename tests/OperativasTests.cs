using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using MvvmCross;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;

namespace TorteZa.Tests;

public class OperativasTests
{
    // After the demo sign-in, the operate menu's "all operations" lists its sections, each with
    // operations that the demo's rules allow: the rules and the menu name the same operations.
    [Fact]
    public void AllOperationsListsWhatTheDemoRulesAllow()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().GoToOperationsViewCommand.Execute();
        var operativas = DemoApp.Screen<OperativasViewModel>();
        DemoApp.Until(() => operativas.GroupedItems != null, "operations");

        Assert.Equal(new[] { "Operaciones destacadas", "Operaciones de cuentas", "Operaciones de tarjetas", "Valores", "Préstamos",
            "Fondos de inversion", "Seguros", "Planes de Pensiones", "Impuestos, tasas y recibos", "Claves" },
            operativas.GroupedItems.Select(g => g.Key));
        Assert.All(operativas.GroupedItems, g => Assert.NotEmpty(g));
        Assert.Contains(operativas.GroupedItems[1], e => e.Titulo == "Transferencia");
        var reglas = Mvx.IoCProvider.Resolve<IReglasOperatividadClienteService>().ObtenerCatalogoOperativas().Result.Operativas.Select(o => o.TipoOperativa);
        Assert.All(operativas.GroupedItems.SelectMany(g => g).Where(e => e.TipoOperativa != TipoOperativa.NoDefinida),
            e => Assert.Contains(e.TipoOperativa, reglas));
    }
}
