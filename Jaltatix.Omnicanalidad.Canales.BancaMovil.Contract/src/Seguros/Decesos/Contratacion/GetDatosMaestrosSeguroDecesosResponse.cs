/*
 * Master data for the funeral insurance flow: legal and consent texts, links to the pre-contract,
 * particular conditions and coverage documents, and lookup lists of provinces, street types and
 * payment methods.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion
{
    public class GetDatosMaestrosSeguroDecesosResponse : BaseApiResponse
    {
        public string TextoCondicionesLegalesSeguroDecesos { get; set; } = default!;
        public string TextoDetallePresupuestoSimulacionSeguroDecesos{ get; set; } = default!;
        public string TextoTratamientoDatosPersonalesPublicidad { get; set; } = default!;
        public string UrlDocumentoInformacionPreviaContrato { get; set; } = default!;
        public string UrlDocumentoPdfCondicionesParticulares { get; set; } = default!;
        public string UrlDocumentoCoberturasSeguroDecesos { get; set; } = default!;
        public List<ProvinciaDto> Provincias { get; set; } = default!;
        public List<TipoVia> TiposVia { get; set; } = default!;
        /// <summary>
        /// Pairs each payment method value with its display text; a list keeps the order they are
        /// sent in and allows repeated keys.
        /// </summary>
        public List<KeyValuePair<FormasPagoSeguroDecesos, string>> FormasPago { get; set; } = default!;
    }
}
