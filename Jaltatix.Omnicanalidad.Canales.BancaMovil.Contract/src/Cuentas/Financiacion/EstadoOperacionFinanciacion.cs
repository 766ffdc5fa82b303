/*
 * Financing operation states; value 3 is skipped between ValidacionFinanciacion (2) and
 * FirmaPendiente (4).
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion
{
    public enum EstadoOperacionFinanciacion
    {
        Iniciada = 0,
        NoAutorizada = 1,
        ValidacionFinanciacion = 2,
        FirmaPendiente = 4,
        Procesando = 5,
        FirmaCancelada = 6,
        Finalizada = 7,
        ErrorFinanciacion = 8,
        Eliminada = 9,
        Caducada = 10,
        /// <summary>
        /// The implicit members after Caducada (10) run from 11 to 14.
        /// </summary>
        LiquidadaTotal,
        Procesada,
        FinErroneoConexion,
        Rechazada
    }
}
