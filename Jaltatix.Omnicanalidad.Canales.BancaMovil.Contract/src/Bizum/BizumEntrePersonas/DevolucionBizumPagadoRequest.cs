namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    /// <summary>
    /// Input for refunding a payment that was already made, identified by its end-to-end id and
    /// assigned reference.
    /// </summary>
    public class DevolucionBizumPagadoRequest
    {
        #region Propiedades

        public string SessionId { get; set; }

        /// <summary>
        ///  Aqui envio lo que cogia anteriormente en el   response.
        /// en el response dependiendo del valor de  la ETIQUETA “MESS”  venia de  la operacion origen [que desde la app  enviaba en nodo  IdTransacccionExtremoAExtremo] .
        /// SE cambia y será al reves.  Responsabilidad de no equivocarse  de la APP.
        /// </summary>
        public string IdTransacccionExtremoAExtremo { get; set; }

        /// <summary>
        /// Sent together with the end-to-end id so the operation being refunded can be located.
        /// </summary>
        public string ReferenciaOperacionAsignada { get; set; }

        public decimal ImporteOperacion { get; set; }

        public string NombreOrdenante { get; set; }

        public string MovilOrdenante { get; set; }

        public string IbanOrdenante { get; set; }

        /// <summary>
        /// Kept under this exact name because it is the serialized field name.
        /// </summary>
        public string IbdeBeneficiario { get; set; }

        public string NombreBeneficiario { get; set; }

        public string MovilBeneficiario { get; set; }

        #endregion
    }
}
