/*
 * Account entry for a profile: number, IBAN, alias, prefix and bank key as strings, plus an
 * integer Orden.
 */
namespace TorteZa.Core.Models
{
    public class CuentaPerfil
    {
        public string Numero { get; set; }
        public string IBAN { get; set; }
        public int Orden { get; set; }
        public string Alias { get; set; }
        public string Prefijo { get; set; }
        public string BancoKey { get; set; }
    }
}
