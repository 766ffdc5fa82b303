using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using MvvmCross;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.BizumComun;

namespace TorteZa.Tests;

public class BizumMovimientosTests
{
    // A Bizum movement that offers rejecting or annulling is rejected or annulled (not refused as
    // an action the movement does not admit), after the demo sign-in and the Bizum sign-in.
    [Theory]
    [InlineData(AccionOperacion.Rechazar)]
    [InlineData(AccionOperacion.Anular)]
    public async Task AMovementIsRejectedOrAnnulledByTheActionItOffers(AccionOperacion accion)
    {
        DemoApp.StartDemo();
        Assert.True(await Mvx.IoCProvider.Resolve<IGestionUsuarioManager>().TryInicioSesionBizum());
        var movimiento = (await Mvx.IoCProvider.Resolve<IBizumComunManager>().ConsultarOperacionesBizum()).First(m => m.Acciones.Contains(accion));

        var response = await Mvx.IoCProvider.Resolve<IBizumEntreParticularesManager>().AnularSolicitudPagoBizum(movimiento, accion);

        Assert.True(response.Resultado);
    }
}
