/*
 * Returns a personalised name and phone number, both as plain strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class BeltelinPersonalizacionGetResponse
    {
        public string Nombre { get; set; }
        public string Telefono { get; set; }
    }
}
