/*
 * N, C and E are 0 to 2; CLIENTE and Participe take 3 and 4.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public enum TipoParticipeEnum
    {
        N = 0,
        C = 1,
        E = 2,
        CLIENTE,
        Participe
    }
}
