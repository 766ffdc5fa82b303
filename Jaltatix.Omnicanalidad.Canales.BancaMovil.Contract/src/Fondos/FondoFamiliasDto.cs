using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// A fund family with the funds that belong to it.
    /// </summary>
    public class FondoFamiliasDto
    {
        public string Familia { get; set; }
        public IEnumerable<Fondo> FondoValores { get; set; }
    }
}
