namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.BancaLibreSecciones.Base
{
    /// <summary>
    /// An entry of a submenu, the last menu level.
    /// </summary>
    public interface ISubmenuItem
    {
    }
}
