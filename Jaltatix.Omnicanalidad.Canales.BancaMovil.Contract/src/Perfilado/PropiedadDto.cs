/*
 * A plain pair of strings that holds a property name and its value.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{    
    public class PropiedadDto
    {
        public string Property { get; set; }

        public string Value { get; set; }       
    }
}
