using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    /// <summary>
    /// Datos de la retirada detallada
    /// </summary>
    public class GetDetalleMovimientoRetiradaResponse : BaseApiResponse
    {
        /// <summary>
        /// Identificador de la retirada
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Nombre de la persona propietaria de la cuenta
        /// </summary>
        public string NombreUsuario { get; set; }

        /// <summary>
        /// Identificador de la meta
        /// </summary>
        public  Guid IdMeta { get; set; }

        /// <summary>
        /// Nombre de Meta
        /// </summary>
        public string  NombreMeta { get; set; }

        /// <summary>
        /// Si el movimiento es un ingreso a otra meta
        /// </summary>
        public Guid? IdMetaDestinoRetirada { get; set; }
        
        /// <summary>
        /// Pairs with the nullable IdMetaDestinoRetirada above. Read this name only when that id
        /// has a value, because a plain string cannot signal on its own that no destination goal
        /// exists.
        /// </summary>
        public string NombreMetaDestinoRetirada { get; set; }

        /// <summary>
        /// Ccc de la cuenta de metas de origen
        /// </summary>
        public string CuentaMetasOrigenCcc { get; set; }

        /// <summary>
        /// Iban de la cuenta de destino
        /// </summary>
        public string IbanCuentaDestino { get; set; }

        /// <summary>
        /// Importe de la operacion
        /// </summary>
        public decimal Importe { get; set; }

        /// <summary>
        /// Fecha de la operacion
        /// </summary>
        public DateTime FechaOperacion { get; set; }
    }
}
