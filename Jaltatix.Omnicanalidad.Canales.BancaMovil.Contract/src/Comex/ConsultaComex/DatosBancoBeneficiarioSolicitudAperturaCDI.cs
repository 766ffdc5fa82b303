namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Datos del banco beneficiario de una operación comex Solicitud de Apertura CDI
    /// </summary>
    public class DatosBancoBeneficiarioSolicitudAperturaCDI
    {
        ///<summary>
        /// Código S.W.I.F.T.(Bidder Identifier Code)o Bank Identifier Code del banco del Beneficiario.
        /// Es un código SWIFT de 8 u 11 caracteres que identifica una entidad que pertenece a la red de SWIFT(por ejemplo, un banco)
        ///</summary>
        public string BIC { get; set; }

        ///<summary>
        /// Nombre del banco del Beneficiario
        ///</summary>
        public string Nombre { get; set; }

        ///<summary>
        /// Localidad del banco del Beneficiario
        ///</summary>
        public string Localidad { get; set; }

        ///<summary>
        /// Dirección del banco del Beneficiario
        ///</summary>
        public string Direccion { get; set; }

        ///<summary>
        /// País del banco del Beneficiario
        ///</summary>
        public string Pais { get; set; }
    }
}
