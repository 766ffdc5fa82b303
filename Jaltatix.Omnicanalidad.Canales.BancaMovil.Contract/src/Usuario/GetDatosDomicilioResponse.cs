/*
 * Returns a customer address both as the single Direccion string and split into street type,
 * street, number, portal, stair, floor and door, plus postal code, town, province and country.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class GetDatosDomicilioResponse
    {
        public string Calle { get; set; }
        public string CodigoPostal { get; set; }
        public string Direccion { get; set; }
        public string Localidad { get; set; }
        public string Provincia { get; set; }
        public string Pais { get; set; }
        public string TipoVia { get; set; }
        /// <summary>
        /// The only number, and nullable, so a missing street number is null rather than zero.
        /// </summary>
        public int? Numero { get; set; }
        public string Portal { get; set; }
        public string Escalera { get; set; }
        public string Piso { get; set; }
        public string Puerta { get; set; }
    }
}
