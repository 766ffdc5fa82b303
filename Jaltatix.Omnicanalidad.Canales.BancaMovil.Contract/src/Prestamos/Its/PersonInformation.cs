/*
 * Person reference with a NIF and a name, both nullable strings; PrestamoIts uses it for borrowers
 * and guarantors.
 */
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Its
{
    public class PersonInformation
    {
        [DataMember(Name = "Nif")]
        public string? Nif { get; set; }

        [DataMember(Name = "Nombre")]
        public string? Nombre { get; set; }
    }
}
