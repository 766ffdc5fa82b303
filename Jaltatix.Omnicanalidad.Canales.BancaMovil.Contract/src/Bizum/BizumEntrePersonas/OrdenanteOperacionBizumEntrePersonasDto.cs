/*
 * Payer data for a person-to-person operation: tax id, name, phone, email, information text and
 * IBAN, all plain strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    public class OrdenanteOperacionBizumEntrePersonasDto
    {
        public string Nif { get; set; }

        public string Nombre { get; set; }

        public string Movil { get; set; }

        public string Email { get; set; }

        public string Informacion { get; set; }

        public string Iban { get; set; }

    }
}
