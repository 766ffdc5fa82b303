using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Aportaciones
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class IniciarAportacionExtraordinariaPlanEmpleoRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
