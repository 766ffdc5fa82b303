using System.Collections.Generic;
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class GetOrdenesFondosRequest
    {
        public int Pagina { get; set; }
        public List<string> Cuentas { get; set; }
        public List<string> Fondos { get; set; }
    }
}
