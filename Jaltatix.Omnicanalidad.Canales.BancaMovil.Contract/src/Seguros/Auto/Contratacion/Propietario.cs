using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    /// <summary>
    /// Contiene los datos del propietario del vehículo.
    /// </summary>
    [DataContract]
    public class Propietario : Persona
    {
    }
}
