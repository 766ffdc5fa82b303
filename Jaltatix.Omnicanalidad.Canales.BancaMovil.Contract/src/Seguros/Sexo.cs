/*
 * Hombre is 0 and Mujer 1, the reverse of TipoSexo's order.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
    public enum Sexo
    {
        Hombre =0,
        Mujer=1
    }
}
