using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Respuesta de la simulación del proceso de seguros de hogar
    /// </summary>
    public class SimularSeguroHogarResponse : BaseApiResponse
    {
        /// <summary>
        /// Identificador de la operación
        /// </summary>
        public Guid? IdOperacion { get; set; }
    }
}
