/*
 * Norma kinds with explicit values 0 to 5, where Ninguna is 0.
 */
namespace TorteZa.Core.ViewModels
{
    public enum Norma
    {
        Ninguna = 0,
        Norma57 = 1,
        Norma60 = 2,
        Norma60Modal1 = 3,
        Norma60Modal2 = 4,
        Norma60Modal3 = 5
    }
}
