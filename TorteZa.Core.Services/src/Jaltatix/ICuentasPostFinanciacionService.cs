/*
 * Refit client that reads the detail of one post-financed movement, with the Guid idOperacion
 * rendered into the route placeholder.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion.PostFinanciacion;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface ICuentasPostFinanciacionService
    {
        [Get("/api/cuentas/PostFinanciacion/movimientos/postfinanciacion/{idOperacion}")]
        Task<GetDetalleMovimientoPostFinanciacionResponse> GetDetalleMovimientoPostFinanciado([AliasAs("idOperacion")] Guid idOperacion);
    }
}
