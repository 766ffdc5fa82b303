/*
 * Submenu contract: IMenuBase closed over ISubmenuItem, with no members of its own.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.BancaLibreSecciones.Base;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.BancaLibreSecciones
{
    public interface ISubmenu : IMenuBase<ISubmenuItem>
    {
    }
}
