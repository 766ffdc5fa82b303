/*
 * Base response whose Rejected flag and RejectedMessage let derived responses report a refused
 * call.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    public class BaseApiResponse
    {
        public bool Rejected { get; set; }
        public string RejectedMessage { get; set; }
    }
}
