/*
 * Kinds of card limit to modify, with fixed values 0 to 2.
 */
namespace TorteZa.Core.ViewModels
{
    public enum ModificarTarjetaTipoLimite
    {
        MensualCredito = 0,
        DiarioCompras = 1,
        DisposicionCajero = 2
    }
}
