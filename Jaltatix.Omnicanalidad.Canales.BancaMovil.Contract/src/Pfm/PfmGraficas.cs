namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Tipo de gráficas disponibles en Mis Finanzas
    /// </summary>
    public enum PfmGraficas
    {
        /// <summary>
        /// Gráfico que muestra los ingresos y gastos del usuario por meses
        /// </summary>
        IngresosGastos,
        /// <summary>
        /// Gráfico que muestra los ingresos del usuario por meses, dividido por categoría
        /// </summary>
        IngresosPorCategoria,
        /// <summary>
        /// Gráfico que muestra los gastos del usuario por meses, dividido por categoría
        /// </summary>
        GastosPorCategoria,
        /// <summary>
        /// Gráfico que muestra por categoría, la distribución porcentual del gasto del último mes
        /// </summary>
        DistribucionGastoMes,
        /// <summary>
        /// Gráfico que muestra por categoría, la distribución porcentual del gasto de la última semana
        /// </summary>
        DistribucionGastoSemana,
        /// <summary>
        /// Gráfico que muestra por categoría, la distribución porcentual del gasto de los últimos 12 meses
        /// </summary>
        DistribucionGastoAño,
        /// <summary>
        /// Gráfico que muestra los comercios en los que más ha gastado el usuario en el último mes
        /// </summary>
        RankingGastos,
        /// <summary>
        /// Gráfico que muestra los ingresos y gastos del último mes comparándolo con los 4 meses anteriores
        /// </summary>
        Comparativa,
        /// <summary>
        /// Gráfico que muestra por categoría, los gastos del último mes comparándolos con los 4 meses anteriores
        /// </summary>
        ComparativaCategorias
    }
}
