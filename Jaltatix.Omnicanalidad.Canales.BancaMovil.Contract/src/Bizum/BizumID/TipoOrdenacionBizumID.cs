namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    /// <summary>
    /// TipoOrdenacionBizumID
    /// </summary>
    public enum TipoOrdenacionBizumID
    {

        /// <summary>
        /// Ascendente: Ordena ascendentemente los usuarios por nombre.
        /// </summary>
        Ascendente,        
        
        /// <summary>
        /// Descendente: Ordena descendentemente los usuarios por nombre.
        /// </summary>
        Descendente,
        FechaAlta,
        FECHA_ALTA = FechaAlta,
    }

}
