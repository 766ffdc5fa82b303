using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    /// <summary>
    /// Policyholder of a dental policy; it carries the same data as the health policyholder.
    /// </summary>
    public class TomadorSeguroDental : TomadorSeguroSalud
    {
    }
}
