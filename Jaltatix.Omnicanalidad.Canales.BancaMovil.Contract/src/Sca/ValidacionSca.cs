/*
 * One submitted SCA field: its TipoCampoSca and its string value.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca
{
    public class ValidacionSca
    {
        public TipoCampoSca Tipo { get; set; }
        public string Valor { get; set; }
    }
}
