/*
 * Four increase kinds; IPC takes the next implicit value after Constante, 3.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public enum TipoAumentoCuotaPlanesEnum
    {
        Porcentual = 0, //""PORCENT"",
        Fijo = 1, //""FIJO"",
        Constante = 2, //""CONSTANT"",
        IPC
    }
}
