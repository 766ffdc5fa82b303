/*
 * Declares a Refit client for card documents: two GET calls keyed by numeroTarjeta, one returning
 * information about a document and the other the document itself, each deserialized into its own
 * response type.
 */
using System.Threading.Tasks;
using Refit;
using System.Net.Http;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas
{
    public interface ITarjetasDocumentosService
    {
        [Get("/Tarjetas/Documentos/GetInfoDocumentoIne/{numeroTarjeta}")]
        Task<GetInfoDocumentoIneTarjetaResponse> GetInfoDocumentoIne(string numeroTarjeta);

        [Get("/Tarjetas/Documentos/GetDocumentoIne/{numeroTarjeta}")]
        Task<GetDocumentoIneTarjetaResponse> GetDocumentoIne(string numeroTarjeta);
    }
}
