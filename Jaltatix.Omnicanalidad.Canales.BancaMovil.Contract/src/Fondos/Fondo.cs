using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Fund data shown to the client, covering fees, risk and performance.
    /// </summary>
    public class Fondo
    {
        /// <summary>
        /// Clave valor que identifica unicamente un fondo
        /// </summary>
        public string ClaveValor { get; set; }

        /// <summary>
        /// Código isin de identificación del fondo
        /// </summary>
        public string CodigoISIN { get; set; }

        /// <summary>
        /// Nombre del fondo
        /// </summary>
        public string Nombre { get; set; }
        /// <summary>
        /// Tipo de fondo
        /// </summary>
        public string TipoFondo { get; set; }

        // propiedad derivada del tipo de fondo que indica si es un fondo de talvotix para campañas
        public bool EsFondoTalvotix { get; set; }
        /// <summary>
        /// Tipo de gestor
        /// </summary>
        public string TipoGestora { get; set; }
        /// <summary>
        /// Nivel de riesgo del fondo
        /// </summary>
        public string NivelRiesgo { get; set; }
        /// <summary>
        /// Familia del fondo
        /// M: es de mercado monetario
        /// R: es de renta fija
        /// V : es de renta variable
        /// G : es de garantía
        /// IIC : colectiva mixta de tipo inmobiliario
        /// </summary>
        public string Familia { get; set; }
        /// <summary>
        /// Display text for the Familia code.
        /// </summary>
        public string DescripcionFamilia { get; set; }
        /// <summary>
        /// El campo volatilidad puede ser 1, 2, 3. (Ejemplo ICA COMPENSADO: 2).
        /// El 2 significa que el fondo es un fondo garantizado, cuando la garantía es resuelta 
        /// puede pasar a ser de cualquier riesgo, por lo que su volatividad será mayor de la garantizada hasta finalización de la restructuración.
        /// </summary>
        public decimal? Volatilidad { get; set; }
        /// <summary>
        /// Nos indica la fecha (en caso de que exista) que el fondo modificó su política de inversión
        /// </summary>
        public DateTime? FechaCambioPoliticaInversion { get; set; }
        /// <summary>
        /// Este campo es el nombre del fondo talvotix para fondos cuya comercializadora es talvotix, en caso de que sea otra comercializadora estará en blanco
        /// </summary>
        public string NombreFondoCatalogo { get; set; }
        /// <summary>
        /// Esto codificación se usa junto a la volatilidad, es la letra
        /// </summary>
        public string CodificacionFamiliaCatalogo { get; set; }
        /// <summary>
        /// Comisión de suscripcion del fondo
        /// </summary>
        public decimal ComisionSuscripcion { get; set; }
        /// <summary>
        /// Fecha desde de exención de comisión de suscripción, si esta existe sobre la comisión de suscripción dejará de aplciarse desde la fecha indicada
        /// </summary>
        public DateTime? FechaDesdeExencionDeComisionSuscripcion { get; set; }
        /// <summary>
        /// Fecha hasta de exención de comisión de suscripción, si existe hasta que fecha no se aplicará la comisión de suscripción.
        /// </summary>
        public DateTime? FechaHastaExencionDeComisionSuscripcion { get; set; }
        /// <summary>
        /// Comisión de reembolso
        /// </summary>
        public decimal? ComisionReembolso { get; set; }
        /// <summary>
        /// Para fondos acogidos a Beta Patrimonio
        /// </summary>
        public IEnumerable<TramoComisionRembolso> TramosComisionRembolso { get; set; }
        /// <summary>
        /// Fecha desde de exención de comisión de reembolso, si esta existe sobre la comisión de reembolso dejará de aplciarse desde la fecha indicada
        /// </summary>
        public DateTime? FechaDesdeExencionDeComisionReembolso { get; set; }
        /// <summary>
        /// Fecha hasta de exención de comisión de reembolso, si existe hasta que fecha no se aplicará la comisión de reembolso
        /// </summary>
        public DateTime? FechaHastaExencionDeComisionReembolso { get; set; }
        /// <summary>
        /// ComisionCustodia es un (1.35) y (7.50) para los fondos Talvotix.
        /// Para los demás fondos, la Comisión de Custodia es de  (0) Esta comisión es anual y se cobra semestralmente.
        /// </summary>
        public decimal ComisionCustodia { get; set; }
        /// <summary>
        /// Datos del fondo referentes a la valoración actual
        /// </summary>
        public FondosDatosGenerales DatosGenerales { get; set; }
        /// <summary>
        /// Datos historicos de los fondos
        /// </summary>
        public FondosDatosHistoricos DatosHistoricos { get; set; }
        /// <summary>
        /// Datos de rentabilidad actual del fondo
        /// </summary>
        public FondosDatosActual DatosRentabilidadActual { get; set; }
        /// <summary>
        /// Politica de inversión que ayuda porque en algunos campos ayuda a mostrar 
        /// por ejemplo cuando el TooltipInformacion es **indicar si hay horizonte corto de inversión** 
        /// Ese tooltip se usa por ejemplo en el campo de volatilidad.
        /// </summary>
        public PoliticaInversion TooltipInformacion { get; set; }
        /// <summary>
        /// indica si el fondo está comercializado por talvotix
        /// </summary>
        public string IndicadorAsg { get; set; }
        /// <summary>
        /// Indica si el fondo está comercializado por talvotix, se hace una mapeo desde el campo indicadorAsg, donde S- > true, N -> false
        /// </summary>
        public bool EsAsg { get; set; }
        /// <summary>
        /// Indica si el fondo tiene una volatilidad inferior de 3 años
        /// </summary>
        public bool? VolatilidadInferior3Anios { get; set; }
        /// <summary>
        /// Indica si el fondo es sostenible o no, el fondo puede tener el valor y ser sostenible o venir con datos y no ser sostenible o venir null
        /// </summary>
        public bool? Sostenible { get; set; }
        /// <summary>
        /// Tiempo del contrato
        /// </summary>
        public decimal? HorizonteTemporal { get; set; }
        /// <summary>
        /// Porcentaje al que asciende para cada fondo el importe de estos gastos en relación con la inversión total, aunque efectivamente se han soportado durante el año.
        /// </summary>
        public decimal? PorcentajeCostesRecurrentes { get; set; }
        /// <summary>
        /// Excepciones de los fondos contratables
        /// </summary>
        public bool? ContratableOnline { get; set; }
    }
}
