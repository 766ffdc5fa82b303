/*
 * Personal, address and contact fields plus an account list. The list property listadoCuentas
 * starts in lowercase, so a serializer that keeps member names writes it that way.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia
{
    public class ObtenerDatosPayUsuarioContratoMenoresResponse : BaseApiResponse
    {
        public string Nif { get; set; }
        public string Nombre { get; set; }
        public string Apellidos { get; set; }
        public string CodigoPostal { get; set; }
        public string Localidad { get; set; }
        public string Provincia { get; set; }
        public string Pais { get; set; }
        public string Telefono { get; set; }
        public string Email { get; set; }
        public List<CuentasUsuarioPay> listadoCuentas { get; set; }
    }

    /// <summary>
    /// Per-account entry with CCC and IBAN numbers, an alias and the independent flags
    /// EsConsultable and EsOperable, both false by default.
    /// </summary>
    public class CuentasUsuarioPay
    {
        public string NumeroCuentaCCC { get; set; }
        public string NumeroCuentaIBAN { get; set; }
        public string Alias { get; set; }
        public bool EsConsultable { get; set; }
        public bool EsOperable { get; set; }
    }
}
