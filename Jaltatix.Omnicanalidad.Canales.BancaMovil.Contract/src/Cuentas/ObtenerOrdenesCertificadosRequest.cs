using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Request para obtener las ordenes de certificados.
    /// 
    /// - Valida los datos de entrada.
    /// - Obtiene las ordenes del usuario aplicando los criterios de búsqueda.
    /// </summary>
    public class ObtenerOrdenesCertificadosRequest
    {
        /// <summary>
        /// 
        /// </summary>
        /// <value>Página que se quiere consultar, la página que se pide debe ser >= 1</value>
        /// <example>
        /// 1
        /// </example>
        [Range(1, int.MaxValue)]
        public int Pagina { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Número de registros que formarán parte de la página, rango permitido: de 1 a 1000</value>
        /// <example>
        /// 10
        /// </example>
        public int RegistrosPagina { get; set; } = 10;

        /// <summary>
        /// 
        /// </summary>
        /// <value>Códigos de tipo de certificado a filtrar</value>
        /// <example>
        /// ["SALDO"]
        /// </example>
        public IEnumerable<TipoCertificadoEnum> TipoCertificado { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Códigos de estado de certificado a filtrar</value>
        /// <example>
        /// ["OPERACION_ERRONEA"]
        /// </example>
        public IEnumerable<EstadosOperacionCertificadosDto> Estados { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Listado de cuentas en las que se quieren filtrar las ordenes.Deben ser en formato IBAN completo</value>
        public IEnumerable<string> CuentaCargo { get; set; }

        /// <summary>
        /// Fecha desde desde la que hacer la búsqueda de las ordenes. Se tendrá en cuenta el campo Fecha modificación.
        /// </summary>
        /// <value>2020-03-12T00:00:00.000+01:00</value>
        /// <example>
        /// ["2020-03-12T00:00:00.000+01:00"]
        /// </example>
        public DateTime? FechaDesde { get; set; }

        /// <summary>
        /// Fecha hasta hasta la que hacer la búsqueda de las ordenes. Se tendrá en cuenta el campo Fecha modificación.
        /// </summary>
        /// <value>2020-03-13T00:00:00.000+01:00</value>
        /// <example>
        /// ["2020-03-13T00:00:00.000+01:00"]
        /// </example>
        public DateTime? FechaHasta { get; set; }
    }
}
