/*
 * Menu entry identifiers with implicit values from 0, so inserting or reordering members shifts
 * their numbers.
 */
namespace TorteZa.Core.ViewModels
{
    public enum MenuItemEnum
    {
        MisFinanzas,
        MiGestor,
        HazTusNumetos,
        Bizum,
        ContratarPrestamo,
        Contacto,
        OficinasCajeros,
        Accesibilidad,
        TodasOperaciones,
        HazteClienteOnlineIbd,
    }
}
