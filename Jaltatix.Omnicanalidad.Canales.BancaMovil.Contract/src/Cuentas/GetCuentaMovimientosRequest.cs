using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Request para recuperar los movimientos de una cuenta bancaria.
    /// 
    /// 
    /// - Valida los datos de entrada.
    /// - Llama a la operación para recuperar los movimientos de la cuentaCaso de éxito: Obtiene movimientos (con y sin descripción) a partir del idTerminal, idUsuario y número de contrato seleccionado.Caso de fracaso, alguna de las llamadas no se puede realizar, error de comunicación, o no se obtienen datos de la cuenta: devuelve codigo error, idtraza, y mnemonico de traza tipo error.
    /// </summary>
    public class GetCuentaMovimientosRequest
    {
        /// <summary>
        /// Fecha de inicio.
        /// </summary>
        public DateTime? FechaInicio { get; set; }
        /// <summary>
        /// Fecha final.
        /// </summary>
        public DateTime? FechaFin { get; set; }
        /// <summary>
        /// Tipo de movimiento en la cuenta.
        /// </summary>
        public TipoMovimientoCuenta? Tipo { get; set; }
        /// <summary>
        /// Importe mínimo.
        /// </summary>
        public decimal? ImporteMinimo { get; set; }
        /// <summary>
        /// Importe máximo,
        /// </summary>
        public decimal? ImporteMaximo { get; set; }
        /// <summary>
        /// Código del concepto cuyas operaciones están siendo buscadas
        /// </summary>
        public int? CodigoConcepto { get; set; }
        /// <summary>
        /// Podíamos querer recibir páginas enteras de resultados o movimientos agrupados por otro criterio. 
        /// </summary>
        public int Pagina { get; set; }
        /// <summary>
        /// Descripción del concepto en la busqueda del texto concepto
        /// </summary>
        public string Descripcion { get; set; }
    }
}
