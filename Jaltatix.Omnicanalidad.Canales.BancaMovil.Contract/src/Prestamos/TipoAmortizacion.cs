namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    /// <summary>
    /// Enumerado con las modalidades de amortizacion de un préstamo 
    /// </summary>
    public enum TipoAmortizacion
    {
        /// <summary>
        /// Values 1 and 5 to 6 are absent here, unlike TipoAmortizacionParcial.
        /// </summary>
        Ninguno = 0,
        MantenerCuotaReducirPlazo = 2,
        MantenerPlazoReducirCuota = 3,
        Otro = 4,
        Parcial
    }
}
