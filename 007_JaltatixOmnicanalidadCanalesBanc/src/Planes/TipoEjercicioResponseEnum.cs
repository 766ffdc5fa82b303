namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
  
    /// <summary>
    /// Except for InicioPlan, each value is the number of years covered, for example 5 means the
    /// last five.
    /// </summary>
    public enum TipoEjercicioResponseEnum
    {
        /// <summary>
        /// Códigos de valores disposición total Disposición en forma de capital
        /// </summary>
        EjercicioInicial= 0,
        UltimoEjercicio=1,
        /// <summary>
        /// There is no 2 or 4; values are year counts, not a sequence.
        /// </summary>
        Ultimos3Ejercicios=3,
        Ultimos5Ejercicios=5,
        Ultimos10Ejercicios=10,
        Ultimos15Ejercicio=15,
        /// <summary>
        /// 99 is a sentinel for the whole life of the plan, not a year count.
        /// </summary>
        InicioPlan=99,
        Vigente,
        UltimosEjerciciosEnPeriodo,
        A1AÑO = UltimoEjercicio,
        ACUMULADA = InicioPlan,
        CALENDARIO = Ultimos15Ejercicio,
        CALENDARIO_10A = Ultimos10Ejercicios,
        CALENDARIO_5A = Ultimos5Ejercicios,
        CALENDARIO_3A = Ultimos3Ejercicios,
        ACTUAL = EjercicioInicial,
        EnCurso = EjercicioInicial
    }
}
