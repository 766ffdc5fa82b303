namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// Each numeric value maps to a letter code: A is 0, S is 1, L is 2.
    /// </summary>
    public enum TipoSituacionAportacionesPeriodicasEnum
    {
        /// <summary>
        /// Se corresponde con un valor "A". Indica que la aportación está Activa.
        /// </summary>
        Activo = 0,
        /// <summary>
        /// Se corresponde con un valor "S". Indica que la aportación está suspendida temporalmente
        /// </summary>
        SuspendidoTemporal = 1,
        /// <summary>
        /// Se corresponde con un valor "L". Indica que la aportación está suspendida indefinidamente.
        /// </summary>
        SuspendidoIndefinido = 2,
        ACTIVA = Activo
    }
}
