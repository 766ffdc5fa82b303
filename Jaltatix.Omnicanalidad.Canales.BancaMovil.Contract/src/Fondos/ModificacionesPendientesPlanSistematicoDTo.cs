/*
 * Pending plan modification with a periodicity, amount, growth type and quota increase. All are
 * non-nullable, so unset values take the type defaults.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class ModificacionesPendientesPlanSistematicoDTo
    {
        public TipoPeriodicidadFondos Periodicidad { get; set; }
        public decimal Importe { get; set; }
        public TipoAumentoCuotaFondos Crecimiento { get; set; }
        public decimal AumentoCuota { get; set; }
    }
}
