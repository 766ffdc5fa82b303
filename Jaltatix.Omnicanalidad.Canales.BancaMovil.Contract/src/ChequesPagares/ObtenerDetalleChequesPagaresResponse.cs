using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ChequesPagares
{
    /// <summary>
    /// Response carrying the detail of one cheque and promissory-note operation, built on
    /// BaseApiResponse.
    /// </summary>
    public class ObtenerDetalleChequesPagaresResponse :BaseApiResponse
    {
        /// <summary>
        /// Identificador de la operación Cheques y pagares
        /// </summary>
        public Guid IdOperacion { get; set; }

        /// <summary>
        /// Persona que crea la orden
        /// </summary>
        public string NombreCreador { get; set; }

        /// <summary>
        /// Persona que firma la orden
        /// </summary>
        public string Ordenante { get; set; }

        /// <summary>
        /// Fecha en la que se dio de alta la orden
        /// </summary>
        public DateTime? FechaOrden { get; set; }

        /// <summary>
        /// Ultima fecha de procesamiento de la orden maestro
        /// En la operativa de cheques y pagarés corresponde con la última fecha de firma
        /// </summary>
        public DateTime? FechaOperacion { get; set; }

        /// <summary>
        /// Fecha en la que se firmo la orden
        /// </summary>
        public DateTime? FechaFirma { get; set; }

        /// <summary>
        /// Numero de firmas ya aceptadas
        /// </summary>
        public int FirmasAceptadas { get; set; }

        /// <summary>
        /// Signature data of the signers; a single DatosFirma object rather than a collection, and
        /// null when the signature block is absent.
        /// </summary>
        public DatosFirma Firmantes { get; set; }

        /// <summary>
        /// Estado de la orden maestro
        /// </summary>
        public EstadoOperacionChequesPagares Estado { get; set; }

        /// <summary>
        /// Cuenta sobre la que se esta realizando la operacion
        /// </summary>
        public string Cuenta { get; set; }

        /// <summary>
        /// Nombre de la operación.
        /// </summary>
        public string TipoOperacion { get; set; }

        /// <summary>
        /// Numero de documentos
        /// </summary>
        public int NumeroDocumentos { get; set; }

        /// <summary>
        /// Numeración del primer documento de la operación.
        /// </summary>
        public string NumeracionInicial { get; set; }

        /// <summary>
        /// Numeración del último documento de la operación.
        /// </summary>
        public string NumeracionFinal { get; set; }
        #region DocumentoReciente        

        /// <summary>
        /// The four properties in this region describe the most recent identity document; all are
        /// plain strings or a nullable date, so any of them may be missing.
        /// </summary>
        public string CodigoIdentificacion { get; set; }

        public string TipoDocumento { get; set; }

        public string Titular { get; set; }

        /// <summary>
        /// Null when the document has no expiry date or it was not sent.
        /// </summary>
        public DateTime? FechaCaducidad { get; set; }
        #endregion

        

    }
}
