/*
 * Exposes a single parameterless query for the pre-quoted home insurance offer.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Precotizados;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Seguros
{
    public interface ISegurosPrecotizadosManager
    {
        Task<ConsultarOfertaPrecotizadosHogarResponse> ConsultarOfertaPrecotizadoHogar();
    }
}
