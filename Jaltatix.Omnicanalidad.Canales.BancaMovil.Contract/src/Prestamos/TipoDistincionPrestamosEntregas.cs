namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    /// <summary>
    /// Normal is 0; EfectuadaEntregaTotal marks a staged loan with nothing left to draw.
    /// </summary>
    public enum TipoDistincionPrestamosEntregas
    {
        /// <summary>
        /// Normal (no prestamo por entregas)
        /// </summary>
        Normal = 0,
        /// <summary>
        /// Préstamo Con Entregas pendientes de disponer
        /// </summary>
        PorEntregas = 1,
        /// <summary>
        /// Préstamo efectuada toda la entrega (no quedan entregas pendientes de disponer)
        /// </summary>
        EfectuadaEntregaTotal = 2,
        Desembolsos = PorEntregas
    }
}
