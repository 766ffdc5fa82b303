using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    /// <summary>
    /// An operation that belongs to no batch. Its id is a string, unlike the Guid used in
    /// OperacionesDto. Importe is nullable, so an operation can have no amount, and the origin,
    /// destination and payer accounts apply only to some kinds of operation.
    /// </summary>
    public class OperacionSinLoteDto
    {

        #region Propiedades

        /// <summary>
        /// Id de la operacion
        /// </summary>
        public string IdOperacion { get; set; }

        /// <summary>
        /// Tipo de operacion
        /// </summary>
        public string TipoOperacion { get; set; }

        /// <summary>
        /// Nombre de la operacion.
        /// PILOTO: Agrupacion 'TipoOperacionFirma' IGIC. Solo los nombres de Modelo "CrearOperacionX" se unifican todos en "CrearOperacionX"
        /// </summary>
        public string LabelTipoOperacion { get; set; }
        /// <summary>
        /// Fecha de creación
        /// </summary>
        public DateTime FechaCreacion { get; set; }

        /// <summary>
        /// Cuenta origen en el caso de traspasos
        /// </summary>
        public string ProductoOrigen { get; set; }

        /// <summary>
        /// Cuenta destino en el caso de traspasos
        /// </summary>
        public string ProductoDestino { get; set; }

        /// <summary>
        /// Cuenta cargo en el caso de operaciones individuales pendientes
        /// </summary>
        public string Ordenante { get; set; }

        /// <summary>
        /// Importe
        /// </summary>
        public decimal? Importe { get; set; }

        /// <summary>
        /// Moneda
        /// </summary>
        public string Moneda { get; set; }

        /// <summary>
        /// En Multifirmas va a venir infromado por el Contrato del Sspto
        /// </summary>
        public string NombreBeneficiario { get; set; }

        /// <summary>
        /// Concepto
        /// </summary>
        public string Concepto { get; set; }
        #endregion Propiedades
    }
}
