using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    /// <summary>
    /// A general goal movement. Its id is a string, unlike the long and Guid ids used by the other
    /// movement responses.
    /// </summary>
    public class MovimientoMeta
    {
        /// <summary>
        /// Id del movimiento
        /// </summary>
        public string IdMovimiento { get; set; }

        /// <summary>
        /// Tipo del movimiento
        /// </summary>
        public string TipoMovimiento { get; set; }

        /// <summary>
        /// Free text shown as the origin of the movement. It is not tied to any code or enum.
        /// </summary>
        public string TextoProcedenciaMovimiento { get; set; }

        /// <summary>
        /// Importe del movimiento
        /// </summary>
        public decimal Importe { get; set; }

        /// <summary>
        /// This is a non-nullable enum, so an omitted value deserialises to the enum's default
        /// member.
        /// </summary>
        public TipoMetodoAhorro TipoMetodoAhorro { get; set; }

        /// <summary>
        /// Plain string code with no format checked here.
        /// </summary>
        public string CodigoProductoAsociado { get; set; }

        /// <summary>
        /// fecha del movimiento
        /// </summary>
        public DateTime FechaMovimiento { get; set; }
    }
}
