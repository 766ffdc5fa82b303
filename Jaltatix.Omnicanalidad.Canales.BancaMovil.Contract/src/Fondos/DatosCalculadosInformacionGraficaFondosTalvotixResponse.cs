/*
 * Response for fund charts that carries three lists on top of BaseApiResponse: Talvotix and
 * third-party funds, sectors, and countries.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class DatosCalculadosInformacionGraficaFondosTalvotixResponse : BaseApiResponse
    {
        public List<GraficaFondosTalvotixYTerceros> FondosTalvotixYTerceros { get; set; }
        public List<SectorFondo> Sectores { get; set; }
        public List<PaisFondo> Paises { get; set; }
    }
}
