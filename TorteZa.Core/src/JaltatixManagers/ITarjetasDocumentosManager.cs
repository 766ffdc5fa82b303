/*
 * Declares two asynchronous lookups keyed by a card number string: one returns document
 * information and the other returns the document itself.
 */
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos;

namespace TorteZa.Core.JaltatixManagers
{
    public interface ITarjetasDocumentosManager
    {
        Task<GetInfoDocumentoIneTarjetaResponse> GetInfoDocumentoIne(string numeroTarjeta);
        Task<GetDocumentoIneTarjetaResponse> GetDocumentoIne(string numeroTarjeta);
    }
}
