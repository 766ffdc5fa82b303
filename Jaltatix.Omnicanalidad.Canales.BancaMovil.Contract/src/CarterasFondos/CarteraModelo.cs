namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos
{
    /// <summary>
    /// Carteras modelo de fondos
    /// </summary>
    public enum CarteraModelo
    {
        /// <summary>
        /// Value 3 is not assigned, and numbering starts at 1, so 0 matches no portfolio.
        /// </summary>
        Dinamica = 1,
        Crecimiento = 2,
        Evolucion = 4,
        Equilibrada2 = 5,
        Conservadora = 6,
        Modelo4
    }
}
