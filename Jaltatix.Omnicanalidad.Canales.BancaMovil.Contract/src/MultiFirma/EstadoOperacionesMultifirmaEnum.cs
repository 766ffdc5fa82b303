/*
 * Four outcome codes, 0-3, for a set of operations.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    public enum EstadoOperacionesMultifirmaEnum
    {
        TodasOK = 0,
        TodasNOK = 1,
        OperPendientes = 2,
        OperOKyNOK = 3
    }
}
