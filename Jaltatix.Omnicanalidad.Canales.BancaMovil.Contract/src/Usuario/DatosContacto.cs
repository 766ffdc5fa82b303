/*
 * Holds a customer's identity, postal address, phone, email, photo and a nested DatosExtendidos
 * object, all settable, with no logic.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    /// <summary>
    /// Contact data of the customer.
    /// </summary>
    public class DatosContacto
    {
        public string Nif { get; set; }
        public string Clalf { get; set; }
        public string Nombre { get; set; }
        public string Apellidos { get; set; }
        public string Direccion { get; set; }
        public string CodigoPostal { get; set; }
        public string Localidad { get; set; }
        public string Provincia { get; set; }
        public string Pais { get; set; }
        public string Telefono { get; set; }
        public string Email { get; set; }
        public string Foto { get; set; }
        /// <summary>
        /// Not initialised, so it stays null unless the extended data is assigned.
        /// </summary>
        public DatosExtendidos DatosExtendidos { get; set; }
    }
}
