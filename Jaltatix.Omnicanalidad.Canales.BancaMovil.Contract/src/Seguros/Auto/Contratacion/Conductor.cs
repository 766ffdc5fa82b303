using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    /// <summary>
    /// Contiene los datos de los conductores adicionales del vehículo.
    /// </summary>
    [DataContract]
    public class Conductor : Persona
    {
    }
}
