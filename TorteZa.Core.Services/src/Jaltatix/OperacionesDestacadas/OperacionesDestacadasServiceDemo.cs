/*
 * Implements IOperacionesDestacadasService with canned results. Each method first awaits the
 * inherited PreExecute, then either returns a fixed response or finishes without doing anything.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OperacionesDestacadas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using TorteZa.Core.Services.RefitInternalGenerated;
using Refit;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix.OperacionesDestacadas
{
    public class OperacionesDestacadasServiceDemo : BaseServiceDemo, IOperacionesDestacadasService
    {
        public async Task<GetOperacionesDestacadasUsuarioResponse> GetOperacionesDestacadas()
        {
            await PreExecute();
            // The response always reports that featured operations exist and lists the same four
            // TipoOperativa values in this order, whoever the caller is.
            return new GetOperacionesDestacadasUsuarioResponse { 
                TieneOperacionesDestacadas = true,
                Operaciones = new List<TipoOperativa>{ TipoOperativa.TraspasosCuentasPropias, TipoOperativa.Iban, TipoOperativa.TransferenciasCuentasTerceros, TipoOperativa.TransferenciasCuentasPropias } 
            };
           
        }

        public async Task UpdateOperacionesDestacadas([Body] UpdateOperacionesDestacadasUsuarioRequest request)
        {
            await PreExecute();
            // The request is never read and nothing is stored, so a later GetOperacionesDestacadas
            // still returns the same fixed list.
            return;
        }
    }
}
