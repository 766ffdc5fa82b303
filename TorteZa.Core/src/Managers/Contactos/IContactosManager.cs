using System.Collections.Generic;
using System.Threading.Tasks;

using TorteZa.Core.Models;
using TorteZa.Core.Services.Contacto;
using TorteZa.Core.ViewModels.Bizum;

namespace TorteZa.Core.Managers.Contactos;

/// <summary>
/// Contract for reading device contacts and keeping the Bizum frequent contacts in the local
/// database.
/// </summary>
public interface IContactosManager
{
    /// <summary>
    /// Obtiene la lista de contactos del dispositivo, con el formato común de teléfonos (9 dígitos)
    /// Controlar nulos
    /// </summary>
    /// <returns>Listado de contactos del dispositivo</returns>
    Task<List<ContactoItemViewModel>> GetAllContacts();

    /// <summary>
    /// Obtiene los contactos frecuentes en Bizum, los que están en la base de datos local
    /// </summary>
    /// <returns>Listado de contactos</returns>
    Task<List<ContactoItemViewModel>> GetContactosFrecuentesBizum();

    /// <summary>
    /// Añade la nueva lista de destinatarios a la base de datos local como frecuente
    /// </summary>
    Task AnadirAFrecuentesBizum(IList<BizumDestinatarioViewModel> destinatarios);

    /// <summary>
    /// Formatea el número de teléfono al formato legible habitual en la app (ej: +34 666 77 88 99)
    /// </summary>
    string FormatearNumeroTelefono(string telefono);
}
