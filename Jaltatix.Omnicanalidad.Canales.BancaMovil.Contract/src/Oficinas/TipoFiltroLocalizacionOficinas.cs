namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Oficinas
{
    /// <summary>
    /// Todas is the implicit zero value, so an unset filter shows both branches and ATMs.
    /// </summary>
    public enum TipoFiltroLocalizacionOficinas
    {
        // Cajeros y Oficinas
        Todas,

        // Solo les Oficinas
        Oficinas,

        // Solo los Cajeros
        Cajeros,
        Predeterminado = Todas,
        Personal = Oficinas
    }
}
