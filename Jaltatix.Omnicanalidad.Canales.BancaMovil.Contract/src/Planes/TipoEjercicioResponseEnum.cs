/*
 * Period selectors whose numbers equal the count in each Ultimos name (1, 3, 5, 10, 15), with 0
 * and 99 as fixed markers and aliases sharing each value.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
  
    public enum TipoEjercicioResponseEnum
    {
        /// <summary>
        /// Códigos de valores disposición total Disposición en forma de capital
        /// </summary>
        EjercicioInicial= 0,
        EnCurso = EjercicioInicial,
        UltimoEjercicio=1,
        A1AÑO = UltimoEjercicio,
        Ultimos3Ejercicios=3,
        CALENDARIO_3A = Ultimos3Ejercicios,
        Ultimos5Ejercicios=5,
        CALENDARIO_5A = Ultimos5Ejercicios,
        Ultimos10Ejercicios=10,
        CALENDARIO_10A = Ultimos10Ejercicios,
        Ultimos15Ejercicio=15,
        Ultimos15Ejercicios = Ultimos15Ejercicio,
        CALENDARIO = Ultimos15Ejercicio,
        InicioPlan=99,
        ACUMULADA = InicioPlan,
        /// <summary>
        /// Vigente follows the alias ACUMULADA (99), so it is 100; UltimosEjerciciosEnPeriodo and
        /// ACTUAL follow as 101 and 102.
        /// </summary>
        Vigente,
        UltimosEjerciciosEnPeriodo,
        ACTUAL
    }
}
