/*
 * Fund account states where Operativa and its alias are 0, which is also the default.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum EstadosAltaCuentaFondoEnum
    {
        NoOperativa = 1,
        Operativa = 0,
        AltaCuentaFondoRealizada = Operativa
    }
}
