/*
 * Menu action kinds, implicitly numbered starting with Inicio as 0.
 */
namespace TorteZa.Core.ViewModels
{
    public enum BeltelinMenuTipoAccion
    {
        Inicio,
        Cuentas,
        Tarjetas,
        Correspondencia,
        NuestrasActividades
    }
}
