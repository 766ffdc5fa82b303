/*
 * Refit client that reads a file's details by the Guid idOperacion, which Refit formats into the
 * route.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Ficheros;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IFicherosService
    {
        [Get("/api/ficheros/{idOperacion}/detalles-by-idOperacion")]
        Task<GetDetalleFicheroByIdOperacionResponse> GetDetalleFichero([AliasAs("idOperacion")] Guid idOperacion);
    }
}
