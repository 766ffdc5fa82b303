using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    /// <summary>
    /// Datos de una operación
    /// </summary>
    public class OperacionFirmaBaseDto
    {
        #region Propiedades

        /// <summary>
        /// Id de la operacion
        /// </summary>
        public string OperacionId { get; set; }

        /// <summary>
        /// Identificador de firma para el Core
        /// </summary>
        public string IdFirma { get; set; }

        /// <summary>
        /// Fecha de creación de la operación
        /// </summary>
        public DateTime FechaOperacion { get; set; }

        /// <summary>
        /// Tipo de operacion
        /// </summary>
        public string TipoOperacion { get; set; }

        /// <summary>
        /// Importe
        /// </summary>
        public decimal? Importe { get; set; }

        /// <summary>
        /// Moneda
        /// </summary>
        public string Moneda { get; set; }

        /// <summary>
        /// Concepto
        /// </summary>
        public string Concepto { get; set; }

        /// <summary>
        /// Estado
        /// </summary>
        public EstadoFirmaCore EstadoFirma { get; set; }

        /// <summary>
        /// Fecha de caducidad
        /// </summary>
        public DateTime? FechaCaducidad { get; set; }

        /// <summary>
        /// Indica si el cliente que hace la llamada está pendiente de realizar la firma, aplica en operaciones individuales pendientes y en multifirma cuyo estado de firma es pendiente
        /// </summary>
        public bool EsUsuarioPendienteFirma { get; set; }

        /// <summary>
        /// En Multifirmas va a venir infromado por el Contrato del Sspto
        /// </summary>
        public string NombreBeneficiario { get; set; }

        /// <summary>
        /// Producto origen en el caso de traspasos
        /// </summary>
        public string ProductoOrigen { get; set; }

        /// <summary>
        /// Producto destino en el caso de traspasos
        /// </summary>
        public string ProductoDestino { get; set; }

        /// <summary>
        /// Producto cargo en el caso de operaciones individuales pendientes
        /// </summary>
        public string Ordenante { get; set; }
        #endregion Propiedades
    }
}
