namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    public enum TipoTestMifid
    {
        /// <summary>
        /// SIN_DEFINIR is 0 and is the default when no test type is set.
        /// </summary>
        SIN_DEFINIR = 0,
        CONVENIENCIA = 1,
        IDONEIDAD_PERSONAS_FISICAS = 2,
        IDONEIDAD_PERSONAS_JURIDICAS = 3,
        COBERTURAS = 4,
        EXIGENCIAS_NECESIDADES = 5,
        IdoneidadPersonaFisica = IDONEIDAD_PERSONAS_FISICAS,
        IdoneidadPersonaJuridica = IDONEIDAD_PERSONAS_JURIDICAS
    }
}
