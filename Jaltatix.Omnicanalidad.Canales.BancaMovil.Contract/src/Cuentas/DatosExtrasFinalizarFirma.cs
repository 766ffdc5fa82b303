namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Datos extras a enviar al finalizar la orden de firma.
    /// </summary>
    public class DatosExtrasFinalizarFirma
    {
        /// <summary>
        /// Identificador del certificado.
        /// </summary>
        public string IdCertificado { get; set; }
    }
}
