/*
 * Licence type entry with integer Id and display name, listed by GetTiposCarnetResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System.Runtime.Serialization;

    [DataContract]
    public class TipoCarnetDto
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Nombre { get; set; }
    }
}
