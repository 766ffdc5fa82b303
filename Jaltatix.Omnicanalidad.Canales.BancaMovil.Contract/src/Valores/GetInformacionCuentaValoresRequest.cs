/*
 * Identifies the securities account to describe, with client identifiers (ClienteUsuario, Clalf,
 * Nici), contract and a business flag.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores
{
    public class GetInformacionCuentaValoresRequest
    {
        public string IdCuentaValor { get; set; }
        public string ClienteUsuario { get; set; }
        public string Clalf { get; set; }
        public string Nici { get; set; }
        public string Contrato { get; set; }
        public bool EsNegocio { get; set; }
    }
}
