/*
 * Asynchronously returns every contact as a list of ContactoItemViewModel.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using TorteZa.Core.Services.Contacto;

namespace TorteZa.Core.Services
{
    public interface IContactoService
    {
        Task<List<ContactoItemViewModel>> GetAllContacts();
    }
}
