namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.PM.Base
{
    /// <summary>
    /// Base of the account movements; PMMovimiento adds the branch.
    /// </summary>
    public class PMMovimientoBase
    {
    }
}
