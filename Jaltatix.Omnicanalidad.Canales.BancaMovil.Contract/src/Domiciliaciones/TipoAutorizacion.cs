/*
 * Authorisation kinds 1-4; Especifica aliases Concreta at 2.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public enum TipoAutorizacion
    {
        Generica = 1,
        Concreta = 2,
        Especifica = Concreta,
        SinAutorizar = 3,
        Vacio = 4
    }
}
