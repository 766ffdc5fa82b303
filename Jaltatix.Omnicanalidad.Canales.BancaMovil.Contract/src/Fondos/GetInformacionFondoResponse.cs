/*
 * Descriptive data about one fund: manager, depositary, CNMV registration, Morningstar ratings,
 * size, minimum term and investment, fees, risk level and key dates. It also carries breakdowns by
 * sector, holding, country, continent, fixed income and returns. It extends BaseApiResponse and
 * holds no logic.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetInformacionFondoResponse: BaseApiResponse
    {
        public string Gestora { get; set; }
        public string Depositario { get; set; }
        public DateTime? CnmvFechaInscripcion { get; set; }
        /// <summary>
        /// CNMV and Morningstar values are nullable ints, so any of them can be absent.
        /// </summary>
        public int? CnmvNumero { get; set; }
        public int? MorningStarRating { get; set; }
        /// <summary>
        /// Patrimonio, the minimum investment fields and the fees are strings rather than numbers.
        /// </summary>
        public string Patrimonio { get; set; }
        /// <summary>
        /// The minimum term is split into a unit text and a nullable decimal measure.
        /// </summary>
        public string PlazoMinimoInversionUnidad { get; set; }
        public decimal? PlazoMinimoInversionMedida { get; set; }
        public string InversionMinima { get; set; }
        public string InversionMinimaMantener { get; set; }
        public string LiquidezReembolso { get; set; }
        public int? MorningStarSostenibilidad { get; set; }
        /// <summary>
        /// Moneda starts as EUR unless a caller sets it; every other member starts at its type
        /// default.
        /// </summary>
        public string Moneda { get; set; } = $"EUR";
        public string ComisionGestion { get; set; }
        public string ComisionDepositaria { get; set; }
        public int? CnmvNivelRiesgo { get; set; }
        public DateTime? FechaConstitucion { get; set; }
        public DateTime? FechaPrimerValorLiquidativo { get; set; }
        public IEnumerable<DateTime> FechasCambioPolitica { get; set; }
        public IEnumerable<ComisionReembolsoFondo> ComisionReembolso { get; set; }
        public IEnumerable<ComisionSuscripcionFondo> ComisionSuscripcion { get; set; }
        public IEnumerable<SectorFondo> Sectores { get; set; }
        public IEnumerable<ValoresFondo> Valores { get; set; }
        public IEnumerable<PaisFondo> Paises { get; set; }
        public IEnumerable<ContinenteFondo> Continentes { get; set; }
        public IEnumerable<RentaFijaFondo> RentaFija { get; set; }
        public IEnumerable<RentabilidadInformacionFondo> Rentabilidades { get; set; }
    }
}
