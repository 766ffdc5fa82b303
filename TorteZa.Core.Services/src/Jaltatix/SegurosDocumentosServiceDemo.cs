/*
 * Returns canned insurance-document data for demo mode, with no backend call. Each method awaits
 * the inherited PreExecute before finishing, and the generate method builds its response from a
 * fixed name and the Base64 demo file, marked as not rejected.
 */
using TorteZa.Core.Models;

#region

using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Refit;
using TipoSeguro = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.TipoSeguro;

#endregion

namespace TorteZa.Core.Services.Jaltatix
{
    public class SegurosDocumentosServiceDemo : BaseServiceDemo, ISegurosDocumentosService
    {
        /// <summary>
        /// The request is ignored, and only PreExecute runs.
        /// </summary>
        public async Task FirmarProvisionalDocumentosSeguroRiesgo([Body] FirmarProvisionalDocumentosSeguroRiesgoRequest request)
        {
            await PreExecute();
        }

        public async Task<GenerarProvisionalDocumentoPrecontractualSeguroRiesgoResponse>
            GenerarProvisionalDocumentoPrecontractualSeguroRiesgo(TipoSeguro tipoSeguro)
        {
            // The Base64 constant is decoded on every call, before PreExecute runs.
            var response = new GenerarProvisionalDocumentoPrecontractualSeguroRiesgoResponse
            {
                NombreDocumento = "DEMO_DocumentoSegurosRiesgo",
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Rejected = false,
                RejectedMessage = string.Empty
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
