/*
 * Step styles for insurance contracting. Pendiente is an alias with the same value as Futuro.
 */
namespace TorteZa.Core.ViewModels
{
    public enum ContratacionSegurosDesplegablePasosEstiloStep
    {
        Futuro,
        Actual,
        Completado,
        Introduccion,
        Pendiente = Futuro
    }
}
