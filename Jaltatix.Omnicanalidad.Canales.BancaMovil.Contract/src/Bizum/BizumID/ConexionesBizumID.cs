/*
 * One connection entry; its date appears both as a preformatted string and as a nullable DateTime
 * that may be absent.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    using System;

    public class ConexionesBizumID
    {
        public string FechaConexion { get; set; }
        public DateTime? FechaConexionHistorial { get; set; }
        public ConexionType TipoConexion { get; set; }
        public EstadoConexionType EstadoConexion { get; set; }
    }
}
