namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Datos del pagadero de cajas de una operación comex Solicitud de Apertura CDI
    /// </summary>
    public class DatosPagaderoCajasSolicitudAperturaCDI
    {
        ///<summary>
        /// El valor del tipo del pagadero
        ///</summary>
        public TipoPagaderoSolicitudAperturaCDI? TipoPagadero { get; set; }

        ///<summary>
        /// Código S.W.I.F.T.(Bidder Identifier Code)o Bank Identifier Code del banco avisador.
        /// Es un código SWIFT de 8 u 11 caracteres que identifica una entidad que pertenece a la red de SWIFT(por ejemplo, un banco)
        ///</summary>
        public string CodigoBicAvisador { get; set; }

        ///<summary>
        /// Nombre del banco avisador
        ///</summary>
        public string NombreAvisador { get; set; }

        ///<summary>
        /// Dirección del banco avisadorr
        ///</summary>
        public string DireccionAvisador { get; set; }

        ///<summary>
        /// Localidad del banco avisador
        ///</summary>
        public string LocalidadAvisador { get; set; }

        ///<summary>
        /// País del banco avisador
        ///</summary>
        public string PaisAvisador { get; set; }

        ///<summary>
        /// País del otro banco
        ///</summary>
        public string PaisOtroBanco { get; set; }
    }
}
