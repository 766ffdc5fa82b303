using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas
{
    /// <summary>
    /// Response del servicio de simulación de alta de cuenta.
    /// </summary> 
    public class SimularAltaCuentaMetasResponse : BaseApiResponse
    {
        /// <summary>
        /// Guid used by the later steps of the goals account opening.
        /// </summary>
        public Guid IdOperacion { get; set; }
    }
}
