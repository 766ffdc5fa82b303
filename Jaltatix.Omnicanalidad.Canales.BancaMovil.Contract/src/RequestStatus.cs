/*
 * Status values: Completed is 0, Rejected is 1 and Error is 2, with ok as an alias of Completed.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    public enum RequestStatus
    {
        Completed,

        Rejected,

        Error,
        ok = Completed
    }
}
