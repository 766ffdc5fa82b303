using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    /// <summary>
    /// Datos de una operación
    /// </summary>
    public class OperacionesDto
    {
        #region Propiedades

        /// <summary>
        /// Id de la operacion
        /// </summary>
        public Guid IdOperacion { get; set; }

        /// <summary>
        /// Fecha de creacion de la fila
        /// </summary>
        public DateTime FechaCreacion { get; set; }

        /// <summary>
        /// Tipo de operacion
        /// PILOTO: Agrupacion IGIC. Solo los nombres de Modelo "CrearOperacionX" se unifican todos en "CrearOperacionX"
        /// </summary>
        public string TipoOperacionFirma { get; set; }

        /// <summary>
        /// Nombre de la operacion.
        /// PILOTO: Agrupacion 'TipoOperacionFirma' IGIC. Solo los nombres de Modelo "CrearOperacionX" se unifican todos en "CrearOperacionX"
        /// </summary>
        public string LabelTipoOperacion { get; set; }

        /// <summary>
        /// Producto con el que se operara
        /// </summary>
        public string Ordenante { get; set; }

        /// <summary>
        /// Cuenta origen con la que se operara
        /// </summary>
        public string ProductoOrigen { get; set; }

        /// <summary>
        /// Cuenta destino donde se operara
        /// </summary>
        public string ProductoDestino { get; set; }

        /// <summary>
        /// Importe de la operacion
        /// </summary>
        public decimal Importe { get; set; }

        /// <summary>
        /// Moneda del importe
        /// </summary>
        public string Moneda { get; set; }

        /// <summary>
        /// Fecha en la que se ejecuto la operacion
        /// </summary>
        public DateTime? FechaEjecucion { get; set; }

        /// <summary>
        /// Estado en el que se encuentra la operacion: Siempre será OK o Ko
        /// </summary>
        public EstadoEjecucionEnum Estado { get; set; }

        /// <summary>
        /// Descripcion de error de la operacion
        /// </summary>
        public string MensajeError { get; set; }
        #endregion Propiedades
    }
}
