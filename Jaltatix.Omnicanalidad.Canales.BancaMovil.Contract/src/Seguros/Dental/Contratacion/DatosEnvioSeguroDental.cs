using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    /// <summary>
    /// Postal address where the dental policy documents are sent; the same data as for health.
    /// </summary>
    public class DatosEnvioSeguroDental : DatosEnvioSalud
    {
    }
}
