/*
 * Response carrying the ParametrosOperacion limits that apply to deposits.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class GetParametrosIngresoCorreosCashResponse : BaseApiResponse
    {
        public ParametrosOperacion ParametrosIngreso { get; set; }

    }
}
