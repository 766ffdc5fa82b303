/*
 * Declares a download that returns raw bytes for a given URL and cookie value.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.SGV;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public interface ISgvDocumentService
{
    Task<byte[]> DescargarDocumentoSgv(string url, string cookieValue);


}
