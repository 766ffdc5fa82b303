/*
 * Holds several funeral insurance responses in one file: the signing outcome, an empty signing
 * response, the receipt download, the priced quote with its errors, and the list of saved
 * simulations. All of them except the signing outcome extend BaseApiResponse.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos
{
    public class FinalizarSeguroDecesosResponse
    {
        public EstadoFirmaSeguroDecesos EstadoFirma { get; set; }
        public string Mensaje { get; set; } = default!;
        public string Titulo { get; set; } = default!;
    }
    public class FirmarPrecontratoSeguroDecesosResponse:BaseApiResponse
    {
    }
    public class GetJustificanteSeguroDecesosResponse : BaseApiResponse
    {
        public byte[] Justificante { get; set; } = default!;
        public string Nombre { get; set; } = default!;

    }
    public class GetModalidadSeguroDecesosResponse : BaseApiResponse
    {
        public decimal PrimaTotalSeguro { get; set; }
        public decimal ImporteOperacion { get; set; } = default!;
        public FormasPagoSeguroDecesos FormaDePago { get; set; } = default!;
        public decimal PrimaTotalPorPago { get; set; } = default!;
        public decimal ImpuestosPrimerPago { get; set; } = default!;
        public DateTime? FechaDelPrimerPago { get; set; }
        public IEnumerable<decimal>? CapitalAccidenteAsegurado { get; set; }
        public decimal CapitalAsegurado { get; set; } = default!;

        /// <summary>
        /// Starts as an empty sequence instead of null, so callers can enumerate the errors without
        /// a null check when none are set.
        /// </summary>
        public IEnumerable<ErrorBaseSeguroDecesos> Errores { get; set; } = Enumerable.Empty<ErrorBaseSeguroDecesos>();
    }
    public class GetSimulacionesSeguroDecesosResponse : BaseApiResponse
    {
        /// <summary>
        /// Nullable, so an absent list of simulations may arrive as null rather than empty.
        /// </summary>
        public IEnumerable<DatosBasicosSimulacionSeguroDecesos>? Simulaciones { get; set; }
    }
}
