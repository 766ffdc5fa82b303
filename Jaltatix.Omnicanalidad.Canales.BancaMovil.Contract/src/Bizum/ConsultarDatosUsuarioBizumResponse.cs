/*
 * User-data answer combining identity and contact fields, an IBAN, a conditions version, alias and
 * bank-account lists, error code and text, and a notification flag. Resultado uses
 * EstadoOperacionSolicitudPago from the BizumEntrePersonas namespace, while document type, query
 * state and MotivoBaja come as typed enums.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Models.ConsultaDatosUsuario;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class ConsultarDatosUsuarioBizumResponse : BaseApiResponse
    {
        public EstadoOperacionSolicitudPago Resultado { get; set; }
        public string NombreUsuario { get; set; }
        public string ApellidosUsuario { get; set; }
        public string Nick { get; set; }
        public string Dni { get; set; }
        public DocumentoIdentidadTipo TipoDocumento { get; set; }
        public EstadoConsultaUsuarios EstadoConsulta { get; set; }
        public MotivoBaja MotivoBaja { get; set; }
        public string Movil { get; set; }
        public string Email { get; set; }
        public string Iban { get; set; }
        public string Pin { get; set; }
        public string VersionCondiciones { get; set; }
        /// <summary>
        /// Both lists are reference types with no initializer, so they are null unless the service
        /// sets them; do not assume an empty list.
        /// </summary>
        public List<AliasBizum> Alias { get; set; }
        public List<CuentasBancariasUsuario> CuentasBancarias { get; set; }
        public string CodigoError { get; set; }
        public string TextoError { get; set; }
        public bool TieneNotificacionActivaBizumMovil { get; set; }
    }
}
