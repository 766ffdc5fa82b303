/*
 * Update requirement levels 0 to 2, each with a second name; for example, OK equals NoNecesario.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    public enum RequiereActualizarEnum
    {
        NoNecesario = 0,
        OK = NoNecesario,
        Recomendable = 1,
        Recomendada = Recomendable,
        Obligatorio = 2,
        Obligatoria = Obligatorio
    }
}
