/*
 * Holds the customer's identity, person type, dates, sex and postal and contact data as settable
 * properties with no logic.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    /// <summary>
    /// Personal and contact data of the logged-in customer.
    /// </summary>
    public class DatosUsuario
    {
        public string Nif { get; set; }
        public string Clalf { get; set; }
        public string Nombre { get; set; }
        public string Apellidos { get; set; }
        public bool PersonaFisica { get; set; }
        /// <summary>
        /// Both dates are nullable and nothing here picks one by PersonaFisica, so either, both or
        /// neither may be set.
        /// </summary>
        public DateTime? FechaNacimiento { get; set; }
        public DateTime? FechaConstitucion { get; set; }
        /// <summary>
        /// A non-nullable enum, so an unset value reads as its zero member.
        /// </summary>
        public Sexo Sexo { get; set; }
        public string Direccion { get; set; }
        public string CodigoPostal { get; set; }
        public string Localidad { get; set; }
        public string Provincia { get; set; }
        public string Pais { get; set; }
        public string Telefono { get; set; }
        public string Email { get; set; }
    }
}
