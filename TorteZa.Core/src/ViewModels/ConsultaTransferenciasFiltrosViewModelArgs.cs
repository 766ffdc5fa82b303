/*
 * Plain data holders for the transfer query filters: one filter option's type and text, and a flag
 * to hide traspasos.
 */
namespace TorteZa.Core.ViewModels
{
    using TorteZa.Core.Models;

    public class ConsultaTransferenciasFiltroItemViewModel
    {
        public ConsultaTransferenciasFiltroTipo Tipo { get; set; }
        public string Texto { get; set; }
    }
    public class ConsultaTransferenciasFiltrosViewModelArgs
    {
        public bool OcultarTraspaso { get; set; }
    }
}
