using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class GetJustificanteRequest
    {
        public Guid IdOperacion { get; set; }
        public string Cuenta { get; set; }
        public TipoAccionFondo Accion { get; set; }
        public TipoOperacionFondos TipoOperacion { get; set; }
    }
}
