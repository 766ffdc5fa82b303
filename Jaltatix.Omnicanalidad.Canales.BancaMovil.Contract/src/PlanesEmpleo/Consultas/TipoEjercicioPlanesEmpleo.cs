namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    /// <summary>
    /// The values are year counts, matching TipoEjercicioResponseEnum; 99 stands for the whole
    /// plan.
    /// </summary>
    public enum TipoEjercicioPlanesEmpleo
    {
        /// <summary>
        /// Códigos de valores disposición total Disposición en forma de capital
        /// </summary>
        EjercicioInicial = 0,
        UltimoEjercicio = 1,
        Ultimos3Ejercicios = 3,
        Ultimos5Ejercicios = 5,
        Ultimos10Ejercicios = 10,
        Ultimos15Ejercicio = 15,
        /// <summary>
        /// 99 is a sentinel rather than a year count.
        /// </summary>
        InicioPlan = 99

    }
}
