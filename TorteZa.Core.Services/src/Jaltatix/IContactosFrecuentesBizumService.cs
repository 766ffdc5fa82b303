/*
 * Refit client contract for Bizum frequent contacts. A POST saves them from a request body, and a
 * parameterless GET reads them back.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContactosFrecuentes;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IContactosFrecuentesBizumService
    {
        [Post("/api/contactosfrecuentes/guardar")]
        Task<GuardarContactosFrecuentesBizumResponse> GuardarContactosFrecuentes([Body] GuardarContactosFrecuentesBizumRequest request);

        [Get("/api/contactosfrecuentes")]
        Task<ObtenerContactosFrecuentesBizumResponse> ObtenerContactosFrecuentes();
    }
}
