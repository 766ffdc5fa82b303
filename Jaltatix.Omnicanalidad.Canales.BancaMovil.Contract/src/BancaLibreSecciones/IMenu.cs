/*
 * Menu contract: IMenuBase closed over ISubmenu, plus one read-write flag,
 * ConservarSubmenuSeleccionado.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.BancaLibreSecciones.Base;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.BancaLibreSecciones
{
    public interface IMenu : IMenuBase<ISubmenu>
    {
        bool ConservarSubmenuSeleccionado { get; set; }
    }
}
