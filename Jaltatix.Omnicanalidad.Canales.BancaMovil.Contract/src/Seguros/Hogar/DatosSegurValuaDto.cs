namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Datos básicos de la vivienda del estimador VALUA
    /// </summary>
    public class DatosSegurValuaDto
    {
        /// <summary>
        /// Referencia catastral del inmueble
        /// </summary>
        public string? ReferenciaCatastral { get; set; }

        /// <summary>
        /// Tipo de via del inmueble
        /// </summary>
        public string? TipoVia { get; set; }

        /// <summary>
        /// Nombre de la vía del inmueble
        /// </summary>
        public string? NombreVia { get; set; }

        /// <summary>
        /// Número de la vivienda
        /// </summary>
        public string? Numero { get; set; }

        /// <summary>
        /// Resto de domicilio de la vivienda
        /// </summary>
        public string? RestoDomicilio { get; set; }

        /// <summary>
        /// Código postal del inmueble
        /// </summary>
        public string? CodigoPostal { get; set; }

        /// <summary>
        /// Localidad del inmueble
        /// </summary>
        public string? Localidad { get; set; }

        /// <summary>
        /// Provincia del inmueble
        /// </summary>
        public string? Provincia { get; set; }

        /// <summary>
        /// Precio del metro cuadrado de la zona
        /// </summary>
        public string? Altura { get; set; }

        /// <summary>
        /// Indica si en la vivienda se han realizado reformas
        /// </summary>
        public string? Reforma { get; set; }

        /// <summary>
        /// Tipo de vivienda
        /// </summary>
        public string? TipoVivienda { get; set; }

        /// <summary>
        /// Número de baños de la vivienda
        /// </summary>
        public string? NumeroBanyos { get; set; }

        /// <summary>
        /// Referencia catastral, incluído unicamente para imprimir en Geiser
        /// </summary>
        public string? ReferenciaCatastralPre { get; set; }

        /// <summary>
        /// Preguntas enseñadas durante cots no consultable por campaña
        /// </summary>
        public string? Pre4756 { get; set; }

        /// <summary>
        /// Preguntas enseñadas durante cots no consultable por campaña y descrita a partir del id en los DatosMaestros
        /// </summary>
        public string? CboPre4757 { get; set; }

        /// <summary>
        /// Preguntas enseñadas durante cots no consultable por campaña
        /// </summary>
        public string? Pre4758 { get; set; }

        /// <summary>
        /// Preguntas enseñadas durante cots no consultable por campaña
        /// </summary>
        public string? Pre4759 { get; set; }

        /// <summary>
        /// Preguntas enseñadas durante cots no consultable por campaña y descrita a partir del id en los DatosMaestros
        /// </summary>
        public string? CboPre4761 { get; set; }

        /// <summary>
        /// Preguntas enseñadas durante cots no consultable por campaña
        /// </summary>
        public string? Pr4756 { get; set; }

        /// <summary>
        /// Preguntas enseñadas durante cots no consultable por campaña y descrita a partir del id en los DatosMaestros
        /// </summary>
        public string? CboPr4757 { get; set; }

        /// <summary>
        /// Preguntas enseñadas durante cots no consultable por campaña
        /// </summary>
        public string? Pr4758 { get; set; }

        /// <summary>
        /// Preguntas enseñadas durante cots no consultable por campaña y descrita a partir del id en los DatosMaestros
        /// </summary>
        public string? Pr4759 { get; set; }

        /// <summary>
        /// Preguntas enseñadas durante cots no consultable por campaña
        /// </summary>
        public string? PTerror { get; set; }

        /// <summary>
        /// Referencia catastral de SegurValua
        /// </summary>
        public string? ReferenciaCatastralSegurValua { get; set; }

        /// <summary>
        /// Callejero INE de SegurValua
        /// </summary>
        public string? SeccionCensalIneSegurValua { get; set; }

        /// <summary>
        /// Código municipio INE de SegurValua
        /// </summary>
        public string? CodigoMunicipioIneSegurValua { get; set; }

        /// <summary>
        /// Habitantes Municipio/Buffer INE de SegurValua
        /// </summary>
        public string? HabitantesMunicipioIneSegurValua { get; set; }

        /// <summary>
        /// Coordenada geográfica X de SegurValua
        /// </summary>
        public string? CoordenadaXSegurValua { get; set; }

        /// <summary>
        /// Coordenada geográfica Y de SegurValua
        /// </summary>
        public string? CoordenadaYSegurValua { get; set; }

        /// <summary>
        /// Tipo de coordenada de SegurValua
        /// </summary>
        public string? TipoCoordenadaSegurValua { get; set; }

        /// <summary>
        /// Tipo de inmueble de SegurValua
        /// </summary>
        public string? TipoInmuebleSegurValua { get; set; }

        /// <summary>
        /// Tipo vivienda unifamiliar o edificio de SegurValua
        /// </summary>
        public string? TipoViviendaUnifamiliarSegurValua { get; set; }

        /// <summary>
        /// Superficie construida del inmueble en m2 de SegurValua
        /// </summary>
        public string? SuperficieConstruidaSegurValua { get; set; }

        /// <summary>
        /// Superficie superficie parcela donde se asienta el inmueble en m2 de SegurValua
        /// </summary>
        public string? SuperficieParcelaSegurValua { get; set; }

        /// <summary>
        /// Número de baños del inmueble de SegurValua
        /// </summary>
        public string? NumeroBanyosSegurValua { get; set; }

        /// <summary>
        /// Año de construcción del inmueble de SegurValua
        /// </summary>
        public string? AnyoConstruccionSegurValua { get; set; }

        /// <summary>
        /// Categoría de vivienda del inmueble de SegurValua
        /// </summary>
        public string? CategoriaViviendaSegurValua { get; set; }

        /// <summary>
        /// Intensidad de reforma del inmueble de SegurValua
        /// </summary>
        public string? IntensidadReformaSegurValua { get; set; }

        /// <summary>
        /// Año de la última reforma del inmueble de SegurValua
        /// </summary>
        public string? AnyoUltimaReformaSegurValua { get; set; }

        /// <summary>
        /// Dispone de ascensor el inmueble de SegurValua
        /// </summary>
        public string? AscensorSegurValua { get; set; }

        /// <summary>
        /// Es atico  el inmueble de SegurValua
        /// </summary>
        public string? AticoSegurValua { get; set; }

        /// <summary>
        /// Es duplex el inmueble de SegurValua
        /// </summary>
        public string? DuplexSegurValua { get; set; }

        /// <summary>
        /// Es último piso del inmueble de SegurValua
        /// </summary>
        public string? UltimoPisoSegurValua { get; set; }

        /// <summary>
        /// Dispone de garaje bajo rasante el inmueble de SegurValua
        /// </summary>
        public string? GarajeBajoRasanteSegurValua { get; set; }

        /// <summary>
        /// Dispone de piscina el inmueble de SegurValua
        /// </summary>
        public string? PiscinaSegurValua { get; set; }

        /// <summary>
        /// Dispone de jardin el inmueble de SegurValua
        /// </summary>
        public string? JardinSegurValua { get; set; }

        /// <summary>
        /// Dispone de instalaciones deportivas el inmueble de SegurValua
        /// </summary>
        public string? InstalacionesDeportivasSegurValua { get; set; }

        /// <summary>
        /// Valor unitario de la vivienda de SegurValua
        /// </summary>
        public string? ValorUnitarioViviendaSegurValua { get; set; }

        /// <summary>
        /// Valor total de la vivienda de SegurValua
        /// </summary>
        public string? ValorTotalViviendaSegurValua { get; set; }

        /// <summary>
        /// Nivel económico municipal del inmueble de SegurValua
        /// </summary>
        public string? NivelEconomicoMunicipalSegurValua { get; set; }

        /// <summary>
        /// Nivel económico municipal municipal del inmueble ajustado por la renta de SegurValua
        /// </summary>
        public string? NivelEconomicoMunicipalAjustadoSegurValua { get; set; }

        /// <summary>
        /// Rango renta municipal del inmueble de SegurValua
        /// </summary>
        public string? RangoRentaMunicipalSegurValua { get; set; }

        /// <summary>
        /// Nivel económico nacional del inmueble de SegurValua
        /// </summary>
        public string? NivelEconomicoNacionalSegurValua { get; set; }

        /// <summary>
        /// Nivel económico nacional del inmueble ajustado por la renta de SegurValua
        /// </summary>
        public string? NivelEconomicoNacionalAjustadoSegurValua { get; set; }

        /// <summary>
        /// Índice de colindancia del inmueble de SegurValua
        /// </summary>
        public string? ColindanciaSegurValua { get; set; }

        /// <summary>
        /// Estudios realizados del inmueble de SegurValua
        /// </summary>
        public string? EstudiosSeuperioresSegurValua { get; set; }

        /// <summary>
        /// Número de hijos que conviven del inmueble de SegurValua
        /// </summary>
        public string? HijosConvivientesSegurValua { get; set; }

        /// <summary>
        /// Índice de viento agresivo del inmueble de SegurValua
        /// </summary>
        public string? VientoAgresivoSegurValua { get; set; }

        /// <summary>
        /// Índice de viento promedio del inmueble de SegurValua
        /// </summary>
        public string? VientoPromedioSegurValua { get; set; }

        /// <summary>
        /// Índice de viento suave del inmueble de SegurValua
        /// </summary>
        public string? VientoSuaveSegurValua { get; set; }

        /// <summary>
        /// Índice de lluvia agresiva del inmueble de SegurValua
        /// </summary>
        public string? LluviaAgresivaSegurValua { get; set; }

        /// <summary>
        /// Índice de lluvia promedio del inmueble de SegurValua
        /// </summary>
        public string? LluviaPromedioSegurValua { get; set; }

        /// <summary>
        /// Índice de lluvia suave del inmueble de SegurValua
        /// </summary>
        public string? LluviaSuaveSegurValua { get; set; }

        /// <summary>
        /// Índice de temperaturas agresiva del inmueble de SegurValua
        /// </summary>
        public string? TemperaturaAgresivaSegurValua { get; set; }

        /// <summary>
        /// Índice de temperaturas promedio del inmueble de SegurValua
        /// </summary>
        public string? TemperaturaPromedioSegurValua { get; set; }

        /// <summary>
        ///  Índice de  temperaturas suave del inmueble de SegurValua
        /// </summary>
        public string? TemperaturaSuaveSegurValua { get; set; }

        /// <summary>
        /// Tipo de núcleo familiar del inmueble de SegurValua
        /// </summary>
        public string? TipoNucleoFamiliarSegurValua { get; set; }

        /// <summary>
        /// Esta habitado habitualmente el inmueble de SegurValua
        /// </summary>
        public string? ViviendaHabitualSegurValua { get; set; }

        /// <summary>
        /// Capital asegurable del continente aplicando el factor total de ajustes del 100% sobre el valor del continente del inmueble de SegurValua
        /// </summary>
        public string? CapitalAsegurableContinenteTotalSegurValua { get; set; }

        /// <summary>
        /// Capital asegurable del continente aplicando el factor total de ajuste del 100% sobre el valor del continente el inmueble de SegurValua
        /// </summary>
        public string? CapitalAsegurableContinenteEurosM2SegurValua { get; set; }

        /// <summary>
        /// Capital asegurable del contenido aplicaidno el factor total de ajuste del 100% sobre el valor del contenido el inmueble de SegurValua
        /// </summary>
        public string? CapitalAsegurableContenidoSegurValua { get; set; }

        /// <summary>
        /// Riesgo de inundación costera del inmueble de SegurValua
        /// </summary>
        public string? RiesgoInundacionCosteraSegurValua { get; set; }

        /// <summary>
        /// Riesgo de inundación fluvial del inmueble de SegurValua
        /// </summary>
        public string? RiesgoInundacionFluvialSegurValua { get; set; }

        /// <summary>
        /// Riesgo sísmico del inmueble de SegurValua
        /// </summary>
        public string? RiesgoSismicoSegurValua { get; set; }

        /// <summary>
        /// Intersecta con LDD o PMT el inmueble de SegurValua
        /// </summary>
        public string? IntersectaLDDPMTSegurValua { get; set; }

        /// <summary>
        /// Proximidad de LDD o PMT el inmueble de SegurValua
        /// </summary>
        public string? ProximidadLDDPMTSegurValua { get; set; }

        /// <summary>
        /// Distancia al hospital el inmueble de SegurValua
        /// </summary>
        public string? DistanciaHospitalSegurValua { get; set; }

        /// <summary>
        /// Distancia a urgencias el inmueble de SegurValua
        /// </summary>
        public string? DistanciaUrgenciasSegurValua { get; set; }

        /// <summary>
        /// Proximidad a zonas verdes el inmueble de SegurValua
        /// </summary>
        public string? ProximidadZonasVerdesSegurValua { get; set; }

        /// <summary>
        /// Tipo de dato de SegurValua(Nuevo/Antiguo)
        /// </summary>
        public string? TipoDatoSegurValua { get; set; }
    }
}
