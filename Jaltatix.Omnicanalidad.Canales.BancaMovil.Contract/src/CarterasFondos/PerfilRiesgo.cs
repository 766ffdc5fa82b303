namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos
{
    /// <summary>
    /// Perfiles de riesgo del cliente
    /// </summary>
    public enum PerfilRiesgo
    {
        /// <summary>
        /// Values run from 1 to 6 in order of increasing risk, and 0 matches no profile.
        /// </summary>
        MuyConservador = 1,
        Conservador = 2,
        Equilibrado = 3,
        Moderado = 4,
        Decidido = 5,
        Audaz = 6
    }
}
