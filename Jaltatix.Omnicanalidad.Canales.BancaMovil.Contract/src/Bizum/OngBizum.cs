/*
 * One Ong entry: a full name plus two alias fields, all plain strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class OngBizum
    {
        public string NombreCompletoOng { get; set; }
        public string AliasNombreOng { get; set; }
        public string AliasOng { get; set; }
    }
}
