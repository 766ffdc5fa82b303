namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    /// <summary>
    /// Descripción del enumerado que indica si una comision es de compensación o de comisión.
    /// </summary>
    public enum IndicadorComisionOCompensacion
    {
        /// <summary>
        /// La comisión no  tiene un código informado.
        /// </summary>
        NoInformado = 0,
        /// <summary>
        /// Comisión
        /// </summary>
        Comision = 1,
        /// <summary>
        /// Compensación
        /// </summary>
        Compensacion = 2,
        GeneraCompensacion = Compensacion
    }
}
