namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    /// <summary>
    /// Estado de la petición de operacion
    /// </summary>
    public enum StatusPeticion
    {
        /// <summary>
        /// Declared out of order; Rejected is 0, so an unset status reads as rejected.
        /// </summary>
        Error = 2,
        Completed = 1,
        Rejected = 0,
        OK = Completed
    }
}
