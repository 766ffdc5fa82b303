using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class ObtenerOrdenesPlanesEmpleoRequest
    {
        public string Cuenta { get; set; }
        public int Pagina { get; set; }
        public int RegistrosPagina { get; set; }
        public List<string> PlanesSeleccionados { get; set; }
    }
}
