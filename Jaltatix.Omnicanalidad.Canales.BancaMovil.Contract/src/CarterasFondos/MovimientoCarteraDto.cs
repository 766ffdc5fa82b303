using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos
{
    /// <summary>
    /// One movement in the list of portfolio movements. NumeroEvento is a non-nullable int, so a
    /// missing value reads as 0.
    /// </summary>
    public class MovimientoCarteraDto
    {
        /// <summary>
        /// Se devuelve la fecha en la que se solicita la operación.
        /// </summary>
        public DateTime? FechaOperacion { get; set; }

        /// <summary>
        /// Número de evento para la cuenta de carteras.
        /// </summary>
        public int NumeroEvento { get; set; }

        /// <summary>
        /// Indica las siguientes operaciones posibles
        /// APORTACIONES
        /// APORTACIÓN INICIAL
        /// Liquidación obligatoria por depositar
        /// REEMBOLSO
        /// Liquidación obligatoria por entregar
        /// TRASPASOS
        /// Liquidación obligatoria por depositar
        /// Liquidación obligatoria por entregar
        /// COMISIONES DE GESTIÓN
        /// COMISIONES DE DEPOSITARIO
        /// RETROCESIONES
        /// AMORTIZACIÓN FONDO
        /// </summary>
        public string TipoOperacion { get; set; }

        /// <summary>
        /// Indica el detalle del Tipo de operación de la forma siguiente:
        /// Aportaciones: “Aportación Inicial”, “Aportaciones”, “Liquidación obligatoria por depositar”
        /// Reembolsos: “Reembolsos”, “Liquidación obligatoria por entregar”
        /// Comisiones de gestión: “Comisiones de gestión”
        /// Comisiones de depositario: “Comisiones de depositario”
        /// Retrocesiones: “Retrocesiones
        /// Traspasos: “Traspasos” *
        /// Amortizaciones: “Amortización Fondo”
        /// "Liquidación obligatoria por depositar"=
        /// "Depósitos Integración"
        /// "Liquidación obligatoria por entregar" =
        /// "Retiradas Integración"
        /// </summary>
        public string DescripcionOperacion { get; set; }

        /// <summary>
        /// Número de cuenta de Talvotix con formato: OOOO-0000-C-NNNNNNNNNN (sin guiones). El formato está formado por:
        /// O: número de oficina de 4 dígitos en tamaño.
        /// c: dígito de entidad y sucursal y NNNNNNNNNN: campo numérico de longitud.
        /// </summary>
        public string CuentaContrapartida { get; set; }

        /// <summary>
        /// Indica la situación de la operación:
        /// Sin indicador= Ejecutada
        /// Relacionado= Pendiente
        /// Liquidación obligatoria por depositar=
        /// Depósitos Integración
        /// Liquidación obligatoria por entregar=
        /// Retiradas Integración
        /// "Reemb.Pend. Conversión" Pendiente de ejecución, por traspaso asociado.
        /// "Aport.Pend. Conversión" Pendiente de ejecución, por traspaso asociado
        /// </summary>
        public string SituacionOperacion { get; set; }

        /// <summary>
        /// Contiene la descripción detallada del tipo de operación.
        /// </summary>
        public string DescripcionSituacionOperacion { get; set; }

        /// <summary>
        /// Indica la fecha en que se liquida la operación
        /// </summary>
        public DateTime? FechaLiquidacion { get; set; }

        /// <summary>
        /// Indica el monto (en euros) de la operación.
        /// </summary>
        public decimal? Importe { get; set; }

        /// <summary>
        /// Indica si el movimiento está retrocedido o no S= Si N=No
        /// </summary>
        public string IndicadorRetrocesion { get; set; }
    }
}
