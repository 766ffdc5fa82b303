using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContactosFrecuentes;
using TorteZa.Core.ViewModels.Bizum;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Contacts are stored on the server, so the saved list is the same across the user's sessions.
    /// </summary>
    public interface IContactosFrecuentesBizumManager
    {
        /// <summary>
        /// Guarda una lista de contactos que se han utilizado para operar con Bizum.
        /// </summary>
        /// <param name="destinatarios">Lista de <see cref="BizumDestinatarioViewModel"/></param>
        /// <returns><see cref="GuardarContactosFrecuentesBizumResponse"/></returns>
        Task<GuardarContactosFrecuentesBizumResponse> GuardarContactosFrecuentes(List<BizumDestinatarioViewModel> destinatarios);

        /// <summary>
        /// Obtiene la lista de contactos guardados por el usuario para operar con Bizum.
        /// </summary>
        /// <returns><see cref="ObtenerContactosFrecuentesBizumResponse"/></returns>
        Task<ObtenerContactosFrecuentesBizumResponse> ObtenerContactosFrecuentes();
    }
}
