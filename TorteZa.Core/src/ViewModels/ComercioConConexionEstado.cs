/*
 * States of a connected merchant: added or revoked.
 */
namespace TorteZa.Core.ViewModels
{
    public enum ComercioConConexionEstado
    {
        Añadido,
        Revocado
    }
}
