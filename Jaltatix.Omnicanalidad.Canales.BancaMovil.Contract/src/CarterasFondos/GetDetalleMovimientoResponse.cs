using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos
{
    /// <summary>
    /// Detail of one portfolio event together with its movements. CarteraModelo is an int here, so
    /// a code such as '030' loses its leading zero, unlike the CarteraModelo enum used elsewhere.
    /// MovimientosOperacion starts as an empty list and is never null by default.
    /// GananciaPatrimonial is a non-nullable decimal and reads 0 when absent.
    /// </summary>
    public class GetDetalleMovimientoResponse : BaseApiResponse
    {
        /// <summary>
        /// Código de cuenta
        /// Código de cuenta con formato: OOOO-0000-C-NNNNNNNNNN (sin guiones).
        /// OOOO=Código de oficina que abrió la cuenta.
        /// A partir del 01/01/2016 siempre será 3059
        /// C=Dígito de control
        /// NNNNNNNNNN=Número de cuenta
        /// </summary>
        public string CuentaCartera { get; set; }

        /// <summary>
        /// Código de Cartera Modelo
        /// Para Cartera Modelo “300” se indica Cartera No Válida.
        /// </summary>
        public int CarteraModelo { get; set; }

        /// <summary>
        /// Descripción de la cartera modelo para la cuenta que se consulta
        /// </summary>
        public string DescripcionCarteraModelo { get; set; }

        /// <summary>
        /// Fecha de solicitud de la operación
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
        /// Campo que difiere del anterior en que se va a mostrar la contrapartida de la operación si esta es Efectivo, Cartera de Modelo, CCC,
        /// Fondos Externos
        /// Efectivo= Device = 9999
        /// CCC = Device = 8888
        /// Fondos = Device = 4000
        /// Carteras = Device = 2000
        /// </summary>
        public string TipoCuentaContrapartida { get; set; }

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
        /// Indica las operaciones asociadas al número de evento consultado
        /// </summary>
        public IEnumerable<MovimientoOperacionDto> MovimientosOperacion { get; set; } = new List<MovimientoOperacionDto>();

        /// <summary>
        /// Indica el monto (en euros) de la operación.
        /// </summary>
        public decimal? Importe { get; set; }

        /// <summary>
        /// Gastos deducidos al reembolso (importe positivo ó negativo);
        /// </summary>
        public decimal? Gastos { get; set; }

        /// <summary>
        /// Indica la cuantía de la retención fiscal suma de los importes indicados para todos los movimientos que componen la operación
        /// </summary>
        public decimal? Retencion { get; set; }

        /// <summary>
        /// Indica la fecha en que se liquida la operación
        /// </summary>
        public DateTime? FechaLiquidacion { get; set; }

        /// <summary>
        /// Valor de compra en euros del título seleccionado.
        /// </summary>
        public decimal? ValorAdquisicion { get; set; }

        /// <summary>
        /// Ganancia o pérdida patrimonial asociada al movimiento
        /// </summary>
        public decimal GananciaPatrimonial { get; set; }

        /// <summary>
        /// Fecha de solicitud para un valor igual o posterior a 1 de enero de 1900. Para fechas inferiores se mostrará en blanco.
        /// </summary>
        public DateTime? FechaSolicitud { get; set; }

        /// <summary>
        /// Hora de realización de la operación para un valor igual o posterior a formato HH:MM. Para fechas inferiores se mostrará en
        /// blanco.
        /// </summary>
        public string HoraSolicitud { get; set; }

        /// <summary>
        /// Canal por el que se opera entre 060 y 069, Operaciones realizadas internamente.
        /// Canales por los que pueden llegar las órdenes:
        /// 001: Oficina.
        /// 010: Tesorería y Mercado Monetario.
        /// 020: Mercado bursátil.
        /// 030: Banca Inversión
        /// 040: Depositaria.
        /// 050-059: Banca a distancia.
        /// 060-069: Comercialización. Operaciones realizadas internamente.
        /// 070: Extranet
        /// </summary>
        public string CanalOrden { get; set; }

        /// <summary>
        /// Código de Cartera Modelo origen en caso de traspaso de carteras de modelos.
        /// </summary>
        public string CarteraModeloOrigen { get; set; }

        /// <summary>
        /// Descripción de la cartera modelo no valida origen.
        /// </summary>
        public string NombreCarteraOrigen { get; set; }

        /// <summary>
        /// Código de Cartera Modelo del destino para el traspaso de carteras de modelos,
        /// </summary>
        public string CarteraModeloDestino { get; set; }

        /// <summary>
        /// Descripción de la cartera modelo no valida destino.
        /// </summary>
        public string NombreCarteraDestino { get; set; }
    }
}
