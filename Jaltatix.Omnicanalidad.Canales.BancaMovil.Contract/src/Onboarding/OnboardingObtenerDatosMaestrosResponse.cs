using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    /// <summary>
    /// Each list holds code and description pairs as KeyValuePair, with Key as the code.
    /// </summary>
    public class OnboardingObtenerDatosMaestrosResponse
    {
        /// <summary>
        /// Actividad profesional del cliente: LOV 420
        /// MC_CODIGO, MC_DESCRIPCION
        /// </summary>
        public IEnumerable<KeyValuePair<String, String>> TipoActividad { get; set; }

        /// <summary>
        /// Sector de Actividad en el que trabaja/está contratada la persona: LOV_406
        /// MC_CODIGO, MC_DESCRIPCION
        /// </summary>
        public IEnumerable<KeyValuePair<String, String>> SectorActividad { get; set; }

        /// <summary>
        /// Cuál es el nivel de ingresos anual actual del cliente: LOV 421
        /// MC_CODIGO, MC_DESCRIPCION
        /// </summary>
        public IEnumerable<KeyValuePair<String, String>> IngresosAnuales { get; set; }

        /// <summary>
        /// Actividad bien remunerada a la que se dedica actualmente el cliente: LOV 422
        /// MC_CODIGO, MC_DESCRIPCION
        /// </summary>
        public IEnumerable<KeyValuePair<String, String>> ActividadGeneraIngresos { get; set; }

        /// <summary>
        /// Procedencia de los fondos: LOV 423
        /// MC_CODIGO, MC_DESCRIPCION
        /// </summary>
        public IEnumerable<KeyValuePair<String, String>> ProcedenciaFondos { get; set; }

        /// <summary>
        /// Provincia: Tabla INTME304
        /// COIN_CODAPLI, COIN_CODPROV
        /// </summary>
        public IEnumerable<KeyValuePair<String, String>> Provincia { get; set; }

        /// <summary>
        /// Países: Tabla METO_CATA_PAIS
        /// MC_CODIGO, MC_DESCRIPCION
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, string>> Paises { get; set; }
    }
}
