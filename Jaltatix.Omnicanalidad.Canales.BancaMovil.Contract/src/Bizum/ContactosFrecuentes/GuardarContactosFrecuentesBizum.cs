/*
 * Input shape for a contact to save: name and phone, without the identifier or the timestamps.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContactosFrecuentes
{
    public class GuardarContactosFrecuentesBizum
    {
        public string Nombre { get; set; }

        public string Telefono { get; set; }
    }
}
