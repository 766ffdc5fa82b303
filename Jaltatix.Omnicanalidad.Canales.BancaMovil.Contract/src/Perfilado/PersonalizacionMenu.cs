/*
 * Menu settings: one top-menu section chosen from an enum, and an indexed list of bottom-menu
 * sections.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System.Collections.Generic;

    public class PersonalizacionMenu
    {
        public SeccionMenuSuperiorEnum MenuSuperior { get; set; }

        public IList<SeccionMenuInferior> SeccionesMenuInferior { get; set; }
    }
}
