using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.SeguridadSocial
{
    /// <summary>
    /// Detail of a Social Security payment cancellation. It matches the payment detail type plus
    /// NombreCreador.
    /// </summary>
    public class GetDetalleAnulacionPagoSeguridadSocialImpuestoResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }

        public DateTime? FechaCreacion { get; set; }

        public string Descripcion { get; set; }

        public string Ordenante { get; set; }

        public decimal Importe { get; set; }

        public string Emisora { get; set; }

        public string Referencia { get; set; }

        public string Identificacion { get; set; }

        public string CuentaCargo { get; set; }

        public string Nrc { get; set; }

        /// <summary>
        /// Datos referentes a la firma de la operación.
        /// </summary>
        public DatosFirma DatosFirma { get; set; }

        /// <summary>
        /// Estado de la operación original.
        /// </summary>
        public EstadoOperacionConsultaImpuestoEnum Estado { get; set; }

        /// <summary>
        /// Mensaje de error al obtener los detalles si la llamada ha fallado
        /// </summary>
        public string MensajeError { get; set; }

        /// <summary>
        /// En caso de tener que firmar la operación de anulación aquí tendremos la fecha máxima en la que podrá hacerlo.
        /// </summary>
        public DateTime? FechaCaducidad { get; set; }

        /// <summary>
        /// El nombre del dispositivo del cliente está nulo porque no lo tenemos
        /// </summary>
        public string NombreCreador { get; set; }

    }
}
