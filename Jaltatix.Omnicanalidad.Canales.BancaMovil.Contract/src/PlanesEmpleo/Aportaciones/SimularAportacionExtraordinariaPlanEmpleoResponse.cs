using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Aportaciones
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class SimularAportacionExtraordinariaPlanEmpleoResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
        public DateTime FechaOperacion { get; set; }
        public DateTime FechaValor { get; set; }
    }
}
