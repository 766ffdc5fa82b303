/*
 * EstaRegistrado gives the registration flag and Informacion gives its product, IBAN and Pan;
 * nothing here makes the two agree.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus
{
    public class GetEstadoRegistroUsuarioEuro6000PlusResponse : BaseApiResponse
    {
        public bool EstaRegistrado { get; set; }

        public InformacionRegistroUsuario Informacion { get; set; }
    }
}
