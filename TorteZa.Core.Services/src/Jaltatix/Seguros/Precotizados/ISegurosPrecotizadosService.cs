/*
 * Declares a Refit client with a single parameterless GET that returns the offer response type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Precotizados;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Seguros.Precotizados;

public interface ISegurosPrecotizadosService
{
    #region GET

    [Get("/api/ContratacionSegurosPrecotizados/hogar/consultar-oferta")]
    Task<ConsultarOfertaPrecotizadosHogarResponse> ConsultarOfertaPrecotizadoHogar();

    #endregion
}
