namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    /// <summary>
    /// Alta is 0 and Anulacion is 1; the comments show their codes A and N.
    /// </summary>
    public enum TipoOperacionMovimiento
    {
        /// <summary>
        /// Alta de un movimiento con fecha diferida
        /// </summary>
        Alta, //DATO1=TIPOTRANS (A=alta)

        /// <summary>
        /// Anulación de un movimiento con fecha diferida
        /// </summary>
        Anulacion //DATO1=TIPOTRANS (N=anulacion)
    }
}
