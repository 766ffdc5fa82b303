using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Solicitud de guardar proyecto
    /// </summary>
    public class GuardarProyectoSeguroHogarRequest
    {
        /// <summary>
        /// Forma de pago a la que quiere optar
        /// </summary>
        public FormaPagoSeguroHogar FormaDePago { get; set; }

        /// <summary>
        /// Fecha de efecto del seguro
        /// </summary>
        public DateTime FechaEfecto { get; set; }

        /// <summary>
        /// Datos del asegurado principal
        /// </summary>
        public AseguradoPrincipal AseguradoPrincipal { get; set; } = default!;

        /// <summary>
        /// Datos del inmueble
        /// </summary>
        public DatosInmuebleHogar DatosInmueble { get; set; } = default!;

        /// <summary>
        /// Capitales asegurados del seguro
        /// </summary>
        public CapitalesAsegurados CapitalesAsegurados { get; set; } = default!;

        /// <summary>
        /// Lista de las coberturas opcionales
        /// </summary>
        public IEnumerable<string>? ListaCoberturasOpcionales { get; set; }

        /// <summary>
        /// Coberturas fijas
        /// </summary>
        public CoberturasFijasDto? CoberturasFijas { get; set; }

        /// <summary>
        /// Coberturas opcionales
        /// </summary>
        public CoberturasOpcionalesDto? CoberturasOpcionales { get; set; }
    }
}
