using System;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Precotizados
{
    /// <summary>
    /// Response de la consulta del precotizado de hogar
    /// </summary>
    public class ConsultarOfertaPrecotizadosHogarResponse : BaseApiResponse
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
        public DatosInmuebleHogar? DatosVivienda { get; set; }

        /// <summary>
        /// Capitales asegurados de un seguro de hogar
        /// </summary>
        public CapitalesAsegurados? CapitalesAsegurados { get; set; }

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

        /// <summary>
        /// Nombre del asegurado
        /// </summary>
        public string? NombreAsegurado { get; set; }

        /// <summary>
        /// Primer apellido el asegurado
        /// </summary>
        public string? Apellido1Asegurado { get; set; }

        /// <summary>
        /// Segundo apellido el asegurado
        /// </summary>
        public string? Apellido2Asegurado { get; set; }

        /// <summary>
        /// DNI del asegurado
        /// </summary>
        public string? NifAsegurado { get; set; }

        /// <summary>
        /// Fecha de nacimiento del asegurado
        /// </summary>
        public DateTime? FechaNacimientoAsegurado { get; set; }

        /// <summary>
        /// Sexo del asegurado
        /// </summary>
        public Sexo? Sexo { get; set; }

        /// <summary>
        /// Número de teléfono del asegurado
        /// </summary>
        public string? TelefonoAsegurado { get; set; }

        /// <summary>
        /// Si la vivienda es Urbano o Rural dependiendo del Capital Asegurado
        /// </summary>
        public bool NucleoUrbano { get; set; }

        /// <summary>
        /// Plain bool, not nullable: if the payload leaves it out, Newtonsoft.Json keeps the
        /// default false, so "not sent" and "false" look the same to the client, as with
        /// NucleoUrbano and AccidentesCorporales.
        /// </summary>
        public bool AmpliacionDanyoMaterial { get; set; }

        /// <summary>
        /// Accidentes corporales del asegurado
        /// </summary>
        public bool AccidentesCorporales { get; set; }

        /// <summary>
        /// Fecha de contratación del seguro
        /// </summary>
        public DateTime? FechaContratacion { get; set; }

        /// <summary>
        ///Si es precotizado o no
        /// </summary>
        public bool EsPrecotizado { get; set; }

        /// <summary>
        /// Numero de presupuesto del precotizado
        /// </summary>
        public string? NumeroPresupuesto { get; set; }

        /// <summary>
        ///NumeroTelefono mostrado en el resumen
        /// </summary>
        public string? NumTelefono { get; set; }

        /// <summary>
        ///Email del asegurado mostrado en el resumen
        /// </summary>
        public string? Email { get; set; }
    }
}
