/*
 * Ninguno is 0; the five policy situations after it take 1 to 5.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
    public enum TiposPolizaVigor
    {
        Ninguno=0,
        PolizaCyvelin,  
        PolizaOtraCia,
        PrimerSeguro,
        PolizaVencidaMasDosMeses,
        PolizaVencidaMenosDosMeses     
    }
}
