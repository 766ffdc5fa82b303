/*
 * Holds the decesos insurance data that is handed to the detalle screen.
 */
using System.Text.Encodings.Web;
using System.Text.Json;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionDecesosDetalleViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDecesosItemViewModel DatosSeguroDecesos { get; set; } 
    }
}
