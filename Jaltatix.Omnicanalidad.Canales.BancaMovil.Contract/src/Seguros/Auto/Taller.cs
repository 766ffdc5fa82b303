/*
 * Describes one workshop: its identity, address, phone, the insurance lines it serves, an optional
 * deactivation date and optional map coordinates.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto
{
    public class Taller
    {
        public int Id { get; set; } = default!;
        public string Documento { get; set; } = default!;
        public string Nombre { get; set; } = default!;
        public int IdDomicilio { get; set; } = default!;
        public string Domicilio { get; set; } = default!;
        public string NumDomicilio { get; set; } = default!;
        public string RestoDomicilio { get; set; } = default!;
        public string CodPostal { get; set; } = default!;
        public string Poblacion { get; set; } = default!;
        public string Provincia { get; set; } = default!;
        public string Telefono { get; set; } = default!;
        /// <summary>
        /// These four flags mark the insurance lines the workshop covers: glass, bodywork,
        /// verification and mechanical warranty. Each one defaults to false.
        /// </summary>
        public bool SeguroLunas { get; set; } = default!;
        public bool SeguroChapa { get; set; } = default!;
        public bool SeguroVerificador { get; set; } = default!;
        public bool SeguroGarantiaMecanica { get; set; } = default!;
        public string Contador { get; set; } = default!;
        public string TipoDomicilio { get; set; } = default!;
        public DateTime? FechaBaja { get; set; } = default!;
        /// <summary>
        /// Nullable doubles here, while the workshop requests send PuntoX and PuntoY as strings;
        /// null means no position is known.
        /// </summary>
        public double? PuntoX { get; set; } = default!;
        public double? PuntoY { get; set; } = default!;
    }
}
