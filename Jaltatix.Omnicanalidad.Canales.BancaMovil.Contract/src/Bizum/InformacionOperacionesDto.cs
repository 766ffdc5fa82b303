using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// One Bizum operation as listed. AccionesOperacion has no initializer and can be null.
    /// </summary>
    public class InformacionOperacionesDto 
    {
        public decimal ImporteOperacion { get; set; }

        /// <summary>
        /// Referencia unica asignada a la operacion
        /// </summary>
        public string ReferenciaOperacionAsignada { get; set; }

        /// <summary>
        /// Identificador del envio extremo a extremo (E2E)
        /// Si no se trata de un envio tiene resulta vacio
        /// </summary>
        public string IdTransaccionExtremoAExtremo { get; set; }

        /// <summary>
        /// Identificador de la Transacción de Pago en la entidad
        /// </summary>
        public string IdTransaccion { get; set; }

        /// <summary>
        /// Estado de la operación
        /// </summary>
        public EstadoConsultasOperaciones EstadoConsultaOperaciones { get; set; }

        /// <summary>
        /// Listados de acciones disponibles para cada operación
        /// </summary>
        public List<AccionOperacion> AccionesOperacion { get; set; }

        /// <summary>
        /// Tipo de origen del pago
        /// </summary>
        public PagoType TipoPago { get; set; }

        /// <summary>
        /// Tipo de operación en la que se ha utilizado redsys
        /// </summary>
        public IdentificacionTipoOperacion IdentificacionTipoOperacion { get; set; }

        /// <summary>
        /// referencia única asignada a la operación por la entidad
        /// </summary>
        public string ReferenciaUnicaAsignadaEntidad { get; set; }

        /// <summary>
        /// Referencia asignada al mandato por Bizum 
        /// </summary>
        public string ReferenciaMandatoMitAsignadoPorBizum { get; set; }

        /// <summary>
        /// Referencia asignada al mandato
        /// </summary>
        public string ReferenciaTipoCofMIT { get; set; }

        /// <summary>
        /// Coding scheme for the ordering party, with no documentation of its own.
        /// </summary>
        public string DescripcionCortaEsquemaCodificacionOrdenante { get; set; }

        /// <summary>
        /// Alias del pagador
        /// </summary>
        public string AliasOrdenante { get; set; }

        /// <summary>
        /// Número de móvil del pagador
        /// </summary>
        public string NumeroMovilOrdenante { get; set; }

        /// <summary>
        /// Dirección de email del pagador
        /// </summary>
        public string DireccionEmailOrdenante { get; set; }

        /// <summary>
        /// The ordering party's identifier at the bank.
        /// </summary>
        public string IdentificacionOrdenanteBanco { get; set; }

        /// <summary>
        ///  Número de IBAN del ordenante 
        /// </summary>
        public string IbanOrdenante { get; set; }

        /// <summary>
        /// Codigo BIC del banco del pagador
        /// </summary>
        public string InstitucionFinancieraOrdenante { get; set; }

        /// <summary>
        /// Codigo BIC del banco del beneficiario
        /// </summary>
        public string InstitucionFinancieraBeneficiario { get; set; }

        /// <summary>
        /// The two beneficiary fields that follow mirror the ordering party's identifier and coding
        /// scheme.
        /// </summary>
        public string IdentificadorBeneficiarioBanco { get; set; }

        public string DescripcionCortaEsquemaCodificacion { get; set; }

        /// <summary>
        /// Alias del beneficiario
        /// </summary>
        public string AliasBeneficiario { get; set; }

        /// <summary>
        /// Móvil del beneficiario
        /// </summary>
        public string NumeroMovilBeneficiario { get; set; }

        /// <summary>
        /// Email del beneficiario
        /// </summary>
        public string EmailBeneficiario { get; set; }

        /// <summary>
        /// Otro tipo de contacto del ordenante
        /// </summary>
        public string OtroTipoContactoOrdenante { get; set; }

        /// <summary>
        /// Otro tipo de contacto del beneficiario
        /// </summary>
        public string OtroTipoContactoBeneficiario { get; set; }

        /// <summary>
        /// Número de IBAN del beneficiario
        /// </summary>
        public string IbanBeneficiario { get; set; }

        /// <summary>
        /// Concepto de la operación indicado por el usuario
        /// </summary>
        public string InformacionAdicionalOperacion { get; set; }

        /// <summary>
        /// Mensaje para enviar al usuario o mensaje de aceptación de la operación
        /// </summary>
        public string ConceptoNormalizado { get; set; }

        /// <summary>
        /// Fecha y hora del momento en que el usuario es notificado de la
        /// operación. Se expresa en formato ISO 8601
        /// </summary>
        public DateTime? FechaHoraAsignacionEstadoUsuario { get; set; }

        /// <summary>
        /// Timestamp con la fecha y hora en la que se ha dado de alta la
        /// operación en users(formato ISO 8601)
        /// </summary>
        public DateTime? FechaHoraAltaOperacion { get; set; }

        /// <summary>
        /// Fichero de foto del usuario debtor.
        /// </summary>
        public string IdentificadorFotoUsuarioDebtor { get; set; }

        /// <summary>
        /// Fichero de foto del usuario acreedor.
        /// </summary>
        public string IdentificadorFotoUsuarioCreditor { get; set; }

        /// <summary>
        /// Nos indica si existen datos informados en cualquier otro campo de la operación para que la aplicación pueda mostrar  contenido 
        /// </summary>
        public bool ExisteContenidoAdicionalEnOperacion { get; set; }
        /// <summary>
        /// Sort key kept as a string rather than a date, so it sorts as text.
        /// </summary>
        public string FechaOrdenacion { get; set; }
    }
}
