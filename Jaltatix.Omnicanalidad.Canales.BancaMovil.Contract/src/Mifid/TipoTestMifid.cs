/*
 * Test kinds 0-5, where each of 1-5 also has a second spelling.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    public enum TipoTestMifid
    {
        SIN_DEFINIR = 0,
        CONVENIENCIA = 1,
        Conveniencia = CONVENIENCIA,
        IDONEIDAD_PERSONAS_FISICAS = 2,
        IDONEIDAD_PERSONAS_JURIDICAS = 3,
        COBERTURAS = 4,
        Coberturas = COBERTURAS,
        EXIGENCIAS_NECESIDADES = 5,
        ExigenciasNecesidades = EXIGENCIAS_NECESIDADES,
        /// <summary>
        /// These two aliases sit last but equal 2 and 3; they are not new values.
        /// </summary>
        IdoneidadPersonaFisica = IDONEIDAD_PERSONAS_FISICAS,
        IdoneidadPersonaJuridica = IDONEIDAD_PERSONAS_JURIDICAS
    }
}
