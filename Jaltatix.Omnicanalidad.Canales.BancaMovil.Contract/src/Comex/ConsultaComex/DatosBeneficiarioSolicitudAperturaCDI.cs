namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Datos del beneficiario de una operación comex Solicitud de Apertura CDI
    /// </summary>
    public class DatosBeneficiarioSolicitudAperturaCDI
    {
        ///<summary>
        /// Número de cuenta del beneficiario
        ///</summary>
        public string NumeroCuenta { get; set; }

        ///<summary>
        /// Número de cuenta en formato IBAN del beneficiario
        ///</summary>
        public string NumeroCuentaIBAN { get; set; }

        ///<summary>
        /// Nombre del beneficiario
        ///</summary>
        public string Nombre { get; set; }

        ///<summary>
        /// Localidad del beneficiario
        ///</summary>
        public string Localidad { get; set; }

        ///<summary>
        /// Dirección del beneficiario
        ///</summary>
        public string Direccion { get; set; }

        ///<summary>
        /// País del beneficiario
        ///</summary>
        public string Pais { get; set; }
    }
}
