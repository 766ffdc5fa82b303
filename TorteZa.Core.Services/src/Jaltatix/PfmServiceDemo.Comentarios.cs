/*
 * In the demo PFM service, deleting or editing a transaction comment is refused: each method
 * awaits PreExecute, then throws a BackendException carrying a DemoNotSupportedResult.
 */
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using TorteZa.Core.Models;

namespace TorteZa.Core.Services.Jaltatix
{
    public partial class PfmServiceDemo : BaseServiceDemo, IPfmService
    {
        #region Public methods

        public async Task<TransaccionComentarioEliminarResponse> EliminarComentario(TransaccionComentarioEliminarRequest request)
        {
            await PreExecute();
            // The request is never read, and the caller never gets a response object.
            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task<TransaccionComentarioModificarResponse> ModificarComentario(TransaccionComentarioModificarRequest request)
        {
            await PreExecute();
            throw new BackendException(new DemoNotSupportedResult());
        }

        #endregion
    }
}
