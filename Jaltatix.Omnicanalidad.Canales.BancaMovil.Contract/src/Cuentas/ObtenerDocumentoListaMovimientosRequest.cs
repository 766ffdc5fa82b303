using Newtonsoft.Json;
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Request para recuperar el documento de los movimientos de una cuenta bancaria específica.
    /// 
    /// - Valida los datos de entrada.
    /// - Recupera el listado de los movimientos
    /// - Genera el documento.
    /// </summary>
    public class ObtenerDocumentoListaMovimientosRequest
    {
        /// <summary>
        /// Formato en el cual se recibira el documento
        /// </summary>
        public TipoDocumento TipoDocumento { get; set; }

        /// <summary>
        /// CCC code of the account whose movements go into the document.
        /// </summary>
        public string CuentaCcc { get; set; }

        /// <summary>
        /// Fecha de inicio.
        /// </summary>
        public DateTime? FechaInicio { get; set; }

        /// <summary>
        /// Fecha final.
        /// </summary>
        public DateTime? FechaFin { get; set; }

        /// <summary>
        /// Importe mínimo.
        /// </summary>
        public decimal? ImporteMin { get; set; }

        /// <summary>
        /// Importe máximo,
        /// </summary>
        public decimal? ImporteMax { get; set; }

        /// <summary>
        /// Código del concepto cuyas operaciones están siendo buscadas
        /// </summary>
        public int? ConceptoId { get; set; }

        /// <summary>
        /// Descripción del concepto en la busqueda del texto concepto
        /// </summary>
        public string DescripcionConcepto { get; set; }

        /// <summary>
        /// Tipo de movimiento en la cuenta.
        /// </summary>
        public TipoMovimientoDocumentoCuenta TipoMovimiento { get; set; }


    }
}
