/*
 * Simulation error kinds with explicit values 0 to 5. Amigable, value 0, is what an unset field
 * holds.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    public enum TipoErrorSimulacion
    {
        Amigable = 0,
        FaltaDocumentos = 1,
        ErrorContratoMarco = 2,
        ErrorTestMifid = 3,
        ErrorPublicoObjetivo = 4,
        ErrorTitularPaisNoCooperante = 5
    }
}
