/*
 * Declares one asynchronous lookup that returns a file's detail for a given operation Guid.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Ficheros;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Ficheros
{
    public interface IFicherosManager
    {
        Task<GetDetalleFicheroByIdOperacionResponse> GetDetalleFichero(Guid idOperacion);
    }
}
