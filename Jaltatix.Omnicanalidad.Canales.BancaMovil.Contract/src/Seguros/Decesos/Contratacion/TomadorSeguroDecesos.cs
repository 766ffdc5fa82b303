using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion
{
    /// <summary>
    /// Policyholder of a funeral policy; it carries the same data as the health policyholder.
    /// </summary>
    public class TomadorSeguroDecesos : TomadorSeguroSalud
    {
    }
}
