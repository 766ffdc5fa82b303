namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// Enumeracion de las distintos estados en los que puede estar un contrato de familia.
    /// </summary>
    public enum EstadoContratoFamilia
    {
        /// <summary>
        /// Se puede administrar
        /// </summary>
        PermiteAdministrar = 1,

        /// <summary>
        /// Alguien quiere modificar el cupo y tengo que dar mi aprobacion
        /// </summary>
        PendienteCambios = 2
    }
}
