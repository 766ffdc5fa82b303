/*
 * Refit client with one GET that fetches the detail of a configure-authorization direct-debit
 * operation, with its Guid placed in the route through AliasAs.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.ConfigurarAutorizacion;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Domiciliaciones;

public interface IDomiciliacionesConfigurarAutorizacionService
{
    [Get("/api/domiciliaciones/configurar-autorizacion/{idOperacion}/detalle")]
    Task<GetDetalleOperacionConfigurarAutorizacionDomiciliacionResponse> GetDetalleOperacionConfigurarAutorizacion([AliasAs("idOperacion")] Guid idOperacion);
}
