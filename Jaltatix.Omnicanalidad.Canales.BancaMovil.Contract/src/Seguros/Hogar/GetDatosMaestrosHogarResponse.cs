using SegurValuaCommonDto = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.SegurValuaCommonDto;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Respuesta del obtener los datos maestros del seguro hogar
    /// </summary>
    public class GetDatosMaestrosHogarResponse : BaseApiResponse
    {
        /// <summary>
        /// Url del documento de artículos generales
        /// </summary>
        public string UrlDocumentoPdfCondiciones { get; set; } = default!;

        /// <summary>
        /// Url del documento de Información previa al contrato
        /// </summary>
        public string UrlDocumentoInformacionPreviaContrato { get; set; } = default!;
        
        /// <summary>
        /// Url del documento de las coberturas
        /// </summary>
        public string UrlDocumentoCoberturas { get; set; } = default!;

        /// <summary>
        /// Url del documento de las condiciones particulares, generales y especiales
        /// </summary>
        public string UrlDocumentoDocumentosCondicionesParticularesGeneralesEspeciales { get; set; } = default!;
        
        /// <summary>
        /// Texto del tratamiento de los datos personales
        /// </summary>
        public string TextoTratamientoDatosPersonales { get; set; } = default!;

        /// <summary>
        /// Texto del tratamiento de los datos personales precotizados
        /// </summary>
        public string TextoTratamientoDatosPersonalesPrecotizado { get; set; } = default!;

        /// <summary>
        /// Texto del detalle del presupuesto precotizado 
        /// </summary>
        public string TextoDetallePresupuestoPrecotizado { get; set; } = default!;

        /// <summary>
        /// Clase de datos básicos de la Provincia
        /// </summary>
        public List<ProvinciaDto> Provincias { get; set; } = default!;

        /// <summary>
        /// Lista simple de las abreviaturas del tipo de via a tomar el domicilio del inmueble
        /// </summary>
        public List<TipoVia> TiposVia { get; set; } = default!;

        /// <summary>
        /// KeyValuePair de las clases para reparar daños estéticos en el continente
        /// </summary>
        public List<System.Collections.Generic.KeyValuePair<DanyosEsteticosContinente, string>> DanyiosEsteticosContinente { get; set; } = default!;

        /// <summary>
        /// KeyValuePair de las clases para la cobertura de responsabilidad civil
        /// </summary>
        public List<System.Collections.Generic.KeyValuePair<ResponsabilidadCivil, string>> ResponsabilidadesCiviles { get; set; } = default!;

        /// <summary>
        /// KeyValuePair de las clases para la cobertura de responsabilidad civil (Perros)
        /// </summary>
        public List<System.Collections.Generic.KeyValuePair<ResponsabilidadCivilPerros, string>> ResponsabilidadesCivilesPerros { get; set; } = default!;

        /// <summary>
        /// KeyValuePair de las clases para definir la calidad de la construcción
        /// </summary>
        public List<System.Collections.Generic.KeyValuePair<SegurValuaCommonDto.TipoCalidadViviendaDto, string>> CalidadesConstruccion { get; set; } = default!;
        
        /// <summary>
        /// KeyValuePair de las clases para definir la protección de la ventana de la vivienda
        /// </summary>
        public List<System.Collections.Generic.KeyValuePair<TipoProteccionVentana, string>> ProteccionesVentana { get; set; } = default!;

        /// <summary>
        /// KeyValuePair de las clases para definir el tipo de construcción
        /// </summary>
        public List<System.Collections.Generic.KeyValuePair<TipoConstruccion, string>> TiposConstruccion { get; set; } = default!;

        /// <summary>
        /// KeyValuePair de las clases para definir el tipo de vivienda
        /// </summary>
        public List<System.Collections.Generic.KeyValuePair<SegurValuaCommonDto.TipoViviendaDto, string>> TiposVivienda { get; set; } = default!;

        /// <summary>
        /// KeyValuePair de las clases para definir el uso de la vivienda
        /// </summary>
        public List<System.Collections.Generic.KeyValuePair<SegurValuaCommonDto.UsoViviendaDto, string>> UsosVivienda { get; set; } = default!;

        /// <summary>
        /// KeyValuePair de las clases para definir la forma de pago del seguro de hogar
        /// </summary>
        public List<System.Collections.Generic.KeyValuePair<FormaPagoSeguroHogar, string>> FormasPago { get; set; } = default!;

        /// <summary>
        /// KeyValuePair de las clases para definir la ubicación del inmueble
        /// </summary>
        public List<System.Collections.Generic.KeyValuePair<SegurValuaCommonDto.UbicacionDto, string>> Ubicacion { get; set; } = default!;
    }
}
