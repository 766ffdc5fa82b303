/*
 * Account validation result. It holds the IBAN and country, the entity and office codes with their
 * names, and the BIC. Two flags mark whether the country is in SEPA and whether the account is
 * valid.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ValidarCuentaResponse
    {
        public string IBAN { get; set; }
        public string Pais { get; set; }
        public string Entidad { get; set; }
        public string NombreEntidad { get; set; }
        public string Oficina { get; set; }
        public string NombreOficina { get; set; }
        public bool EsPaisSEPA { get; set; }
        public bool Valido { get; set; }
        public string BIC { get; set; }
    }
}
