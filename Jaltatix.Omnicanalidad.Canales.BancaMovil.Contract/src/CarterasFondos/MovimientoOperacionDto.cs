using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos
{
    /// <summary>
    /// One movement inside a portfolio operation. The int fields default to 0 when absent, and
    /// NumeroEventoMaximo is only filled when the request sent event 0 and movement 0.
    /// </summary>
    public class MovimientoOperacionDto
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
        /// Número de evento
        /// Se devolverá el número de evento del movimiento que se quiera consultar.
        /// </summary>
        public int NumeroEvento { get; set; }

        /// <summary>
        /// Número de movimiento
        /// Se devolverá el número de movimiento del movimiento que se quiera consultar.
        /// </summary>
        public int NumeroMovimiento { get; set; }

        /// <summary>
        /// Número máximo de evento.
        /// Identifica en cada cuenta de carteras el último evento realizado independientemente de su estado y no el último evento de ejecutado,
        /// este dato solo se devolverá cuando en la petición se indique la cuenta y el NEvento=0 y NMovimiento=0
        /// </summary>
        public int NumeroEventoMaximo { get; set; }

        /// <summary>
        /// Fecha valor de la operación.
        /// </summary>
        public DateTime? FechaValor { get; set; }

        /// <summary>
        /// Indica la finalidad del movimiento:
        /// TrSusc=Traspasos Suscripción
        /// TrReemb=Traspaso Reembolso
        /// Lq Oblig Depositar=Liquidación obligatoria por depositar
        /// Lq Oblig Entregar=Liquidación obligatoria por entregar
        /// Comisiones=Comisiones devengadas calculadas por Talvotix cliente.
        /// AmFondo=Amortización Fondo
        /// Retrocesiones=Retrocesiones devengadas calculadas por Talvotix cliente.
        /// Aportaciones=Aportaciones iniciales y periódicas de los clientes
        /// Reembolsos=Reembolsos iniciales y periódicas de los clientes
        /// </summary>
        public string TipoMovimiento { get; set; }

        /// <summary>
        /// Descripción del tipo de operación
        /// </summary>
        public string DescripcionMovimiento { get; set; }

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
        /// Cuenta de la contrapartida origen, formato similar a la cuentaCarteras El formato está precedido por 2 caracteres que
        /// corresponden al device donde se indica el tipo de cuenta:
        /// El formato está precedido por 2 caracteres que corresponden al device donde se indica el tipo de cuenta:
        /// 9999= Cuenta de efectivo
        /// 8888= Cuenta bancaria (CCC)
        /// 4000= Cuenta de Fondos
        /// 2000= Cuenta de Carteras
        /// </summary>
        public string CuentaContrapartidaOrigen { get; set; }

        /// <summary>
        /// Cuenta de la contrapartida destino, formato similar a la cuentaCarteras El formato está precedido por 2 caracteres que
        /// corresponden al device donde se indica el tipo de cuenta:
        /// 9999= Cuenta de efectivo
        /// 8888= Cuenta bancaria (CCC)
        /// 4000= Cuenta de Fondos
        /// 2000= Cuenta de Carteras
        /// </summary>
        public string CuentaContrapartidaDestino { get; set; }

        /// <summary>
        /// Indica el estado en el que se encuentra el movimiento:
        /// PR= Pendiente de ejecución
        /// EJ= Ejecutada
        /// AN= Anulada
        /// CO= Confirmada
        /// AP= Aportación pendiente
        /// AE= Aportación ejecutada
        /// RP= Reembolso pendiente
        /// RE= Reembolso ejecutado
        /// * RA= Reembolso anulado
        /// </summary>
        public string SituacionOperacion { get; set; }

        /// <summary>
        /// Descripción del Estado del Movimiento
        /// </summary>
        public string DescripcionSituacionOperacion { get; set; }

        /// <summary>
        /// Indica el mote importe total del movimiento, el signo indica si la cuenta aumenta o disminuye su importe.
        /// Se devolverá el monto total en euros con dos decimales del importe de la operación solicitada.
        /// El signo indica si el movimiento resta o suma patrimonio:
        /// importe positivo= aportación
        /// Importe negativo= reembolso
        /// </summary>
        public decimal? Importe { get; set; }

        /// <summary>
        /// Gastos deducidos al reembolso (importe positivo ó negativo);
        /// </summary>
        public decimal? Gastos { get; set; }

        /// <summary>
        /// Indica la cuantía de la retención fiscal de la operación asignada por Talvotix Cliente
        /// </summary>
        public decimal? Retencion { get; set; }

        /// <summary>
        /// Valor de compra en euros del título seleccionado.
        /// </summary>
        public decimal? ValorAdquisicion { get; set; }

        /// <summary>
        /// Ganancia o pérdida patrimonial asociada al movimiento
        /// </summary>
        public decimal? GananciaPatrimonial { get; set; }

        /// <summary>
        /// ‘-’ indica GP Negativa
        /// ‘+’ indica GP Positiva
        /// Blanco indica que GP es Cero
        /// </summary>
        public string SignoGananciaPatrimonial { get; set; }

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

        /// <summary>
        /// Fecha en la que se firmo la orden
        /// </summary>
        public DateTime? FechaOperacion { get; set; }

        /// <summary>
        /// Indica el valor liquidativo en el momento nominal de la operación
        /// </summary>
        public decimal? ValorLiquidativo { get; set; }

        /// <summary>
        /// Indica las participaciones asociadas a esta operación
        /// </summary>
        public decimal? Participaciones { get; set; }

        /// <summary>
        /// Indica el identificador del movimiento en el sistema de fondos o identificador de la conversión y Número Movimiento
        /// </summary>
        public string NumeroMovimientoFondo { get; set; }
    }
}
