/*
 * Carries the office list as a JSON string for ListadoOficinasViewModel to deserialize.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class ListadoOficinasViewModelArgs
    {
        public string listOficinas { get; set; }
    }
}
