namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    /// <summary>
    /// Tipo de amortizacion parcial de un prestamo
    /// </summary>
    public enum TipoAmortizacionParcial
    {
        /// <summary>
        /// Starts at 1 with the same numbers as TipoAmortizacionServiceEnum, which allows a direct
        /// cast.
        /// </summary>
        PagarSoloIntereses = 1,
        MantenerCuotaReducirPlazo = 2,
        MantenerPlazoReducirCuota = 3,
        CuotaSegura = 4,
        MantenerCuotaAdelantoAnteriorReducirPlazo = 5,
        MantenerPlazoAdelantoReducirCuota = 6,
    }
}
