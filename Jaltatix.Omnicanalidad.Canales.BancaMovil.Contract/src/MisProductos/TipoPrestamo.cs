/*
 * Loan kinds starting from Desconocido at -1; Comun and Personal follow ITS (2) as 3 and 4.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public enum TipoPrestamo
    {
        Desconocido = -1,
        Otros = 0,
        Automovil = 1,
        Its = 2,
        ITS = Its,
        Comun,
        Personal
    }
}
