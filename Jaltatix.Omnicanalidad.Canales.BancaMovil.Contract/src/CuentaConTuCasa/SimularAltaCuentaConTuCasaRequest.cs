/*
 * Request holding only the creator's name for the simulation.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa
{
    public class SimularAltaCuentaConTuCasaRequest
    {
        public string NombreCreador { get; set; }
    }
}
