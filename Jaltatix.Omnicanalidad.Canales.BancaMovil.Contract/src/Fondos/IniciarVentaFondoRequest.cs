using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class IniciarVentaFondoRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
