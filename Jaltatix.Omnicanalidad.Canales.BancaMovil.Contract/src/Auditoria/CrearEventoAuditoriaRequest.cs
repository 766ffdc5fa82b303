/*
 * Audit event payload. It holds an integer event type, two account strings, business and free-text
 * data, an optional amount and units, a currency code, an operation count, and an error flag with
 * its message.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria
{
    public class CrearEventoAuditoriaRequest
    {
        #region Propiedades
        public int TipoEvento { get; set; }
        public string Cuenta1 { get; set; }
        public string Cuenta2 { get; set; }
        public string DatoAmpliadoNegocio1 { get; set; }
        public string DatoAmpliadoNegocio2 { get; set; }
        public string OtrosDatos { get; set; }
        /// <summary>
        /// Importe and Titulos are nullable, so absent values stay null, whereas TipoEvento and
        /// NumeroOperaciones default to 0.
        /// </summary>
        public decimal? Importe { get; set; }
        public string Divisa { get; set; }
        public int NumeroOperaciones { get; set; }
        public decimal? Titulos { get; set; }
        public bool Error { get; set; }
        public string ErrorMessage { get; set; }
        #endregion
    }
}
