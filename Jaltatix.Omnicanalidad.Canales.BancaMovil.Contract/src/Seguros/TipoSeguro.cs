/*
 * Insurance kinds 0 to 4, unrelated to Ramo's numbers such as 14 or 30.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
    public enum TipoSeguro
    {
        Autos = 0,
        Decesos=1,
        Dental=2,
        Hogar=3,
        Salud=4
    }
}
