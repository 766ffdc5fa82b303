/*
 * Numbers goal categories from 1 to 11, plus Hogar, and gives most values one or two alias names
 * that compare equal to the main member.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    /// <summary>
    /// Categories start at 1 and run to Otros 11, so 0 is not a category.
    /// </summary>
    public enum CategoriaEnum
    {
        IncrementarAhorros = 1,
        ANHORROS = IncrementarAhorros,
        Hijos = 2,
        CHIJOS = Hijos,
        Viaje = 3,
        Viajes = Viaje,
        CVIAJE = Viaje,
        ProyectoProfesional = 4,
        CPROYECTO_PROF = ProyectoProfesional,
        MiBoda = 5,
        C_BODA = MiBoda,
        SegundaResidencia = 6,
        CSEGUNDA_VIVIENDA = SegundaResidencia,
        Imprevistos = 7,
        CIMPREVISTO = Imprevistos,
        Independizarme = 8,
        C_INDEPENDIZARME = Independizarme,
        MisEstudios = 9,
        Estudios = MisEstudios,
        C_ESTUDIOS = MisEstudios,
        Vehiculo = 10,
        C_VEHICULO = Vehiculo,
        Otros = 11,
        COTROS = Otros,
        Otra = Otros,
        /// <summary>
        /// Hogar has no explicit number, so it takes the previous member's value plus one: Otra is
        /// 11, so Hogar is 12.
        /// </summary>
        Hogar
    }
}
