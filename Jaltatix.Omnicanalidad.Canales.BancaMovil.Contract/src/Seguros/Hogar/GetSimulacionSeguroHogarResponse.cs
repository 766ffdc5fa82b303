using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Respuesta de la consulta de una simulación
    /// </summary>
    public class GetSimulacionSeguroHogarResponse : BaseApiResponse
    {
        /// <summary>
        /// Nombre del proyecto que se indica en la simulación
        /// </summary>
        public string? NombreProyecto { get; set; }

        /// <summary>
        /// Datos básicos de la modalidad de un seguro de hogar
        /// </summary>
        public ModalidadDto? Modalidad { get; set; }

        /// <summary>
        /// Datos de la vivienda de un seguro de hogar
        /// </summary>
        public DatosInmuebleHogar DatosVivienda { get; set; } = default!;

        /// <summary>
        /// Capitales asegurados de un seguro de hogar
        /// </summary>
        public CapitalesAsegurados CapitalesAsegurados { get; set; } = default!;

        /// <summary>
        /// Información sobre las coberturas (son siempre iguales)
        /// </summary>
        public IEnumerable<string>? ListaCoberturas { get; set; }

        /// <summary>
        /// Coberturas fijas (siempre van a ser estas, siempre existen)
        /// </summary>
        public CoberturasFijasDto? CoberturasFijas { get; set; }

        /// <summary>
        /// Coberturas opcionales
        /// </summary>
        public CoberturasOpcionalesDto? CoberturasOpcionales { get; set; }
    }
}
