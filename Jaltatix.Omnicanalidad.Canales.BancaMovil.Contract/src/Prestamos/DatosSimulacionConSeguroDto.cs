/*
 * Extends the simulation data with an insurance contract block under Seguro.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class DatosSimulacionConSeguroDto : DatosSimulacionDto
    {
        public DatosContractualesDto Seguro { get; set; }
    }
}
