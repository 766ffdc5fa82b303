namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    /// <summary>
    /// Categories start at 1 and run to Otros 11, so 0 is not a category.
    /// </summary>
    public enum CategoriaEnum
    {
        IncrementarAhorros = 1,
        Hijos = 2,
        Viaje = 3,
        ProyectoProfesional = 4,
        MiBoda = 5,
        SegundaResidencia = 6,
        Imprevistos = 7,
        Independizarme = 8,
        MisEstudios = 9,
        Vehiculo = 10,
        Otros = 11,
        Estudios,
        Viajes,
        Hogar,
        ANHORROS,
        CHIJOS,
        CVIAJE,
        CPROYECTO_PROF,
        C_BODA,
        CSEGUNDA_VIVIENDA,
        CIMPREVISTO,
        C_INDEPENDIZARME,
        C_ESTUDIOS,
        C_VEHICULO,
        COTROS
    }
}
