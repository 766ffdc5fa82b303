using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class IniciarAnulacionTraspasoExternoFondoRequest
    {
        public Guid IdOperacion { get; set; }
        public string NombreCreador { get; set; }
        public TipoTraspasoExterno TipoTraspaso { get; set; }
    }
}
