using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos
{
    /// <summary>
    /// One pending operation on a portfolio account. NumeroEvento is a string here, unlike the int
    /// used in the movement classes.
    /// </summary>
    public class OperacionPendienteDto
    {
        /// <summary>
        /// Cuenta con formato: OOOO-0000-C-NNNNNNNNNN (sin guiones).
        /// OOOO: Código de oficina que abrió la cuenta. A partir del 1/1/2016 siempre será 3059
        /// C: Dígito de control.
        /// NNNNNNNNNN: Número de cuenta
        /// </summary>
        public string CuentaCartera { get; set; }

        /// <summary>
        /// Código de Cartera Modelo
        /// Para Cartera Modelo “300” se indica Cartera No Válida.
        /// </summary>
        public string CarteraModelo { get; set; }

        /// <summary>
        /// Descripción de la cartera modelo para la cuenta que se consulta
        /// </summary>
        public string DescripcionCarteraModelo { get; set; }

        /// <summary>
        /// Fecha de solicitud de la operación
        /// </summary>
        public DateTime? FechaOperacion { get; set; }

        /// <summary>
        /// Fecha orden
        /// </summary>
        public DateTime? FechaOrden { get; set; }

        /// <summary>
        /// Número de evento asignado a la operación pendiente
        /// </summary>
        public string NumeroEvento { get; set; }

        /// <summary>
        /// Tipo de operación pendiente:
        /// AP.ING =Aportaciones iniciales y periódicas.
        /// Aport. simultánea “RM – Aport”.
        /// RM: Reembolso Mixto Benito o Machaquito.
        /// BE: Reembolso por Beneficios.
        /// * TT: Traspaso de Traspaso.
        /// * DU: Desinversión urgente pendiente de transformar en “RM – Aport”.
        /// RP: Reembolso.
        /// TS: Traspaso por subida de riesgo.
        /// TB: Traspaso por bajada de riesgo.
        ///
        /// Todos los anteriores, más los siguientes, pueden estar o no en documento KID y/o eludir la cuenta 106.
        ///
        /// ‘RD’ : Reembolso desde el Modelo.
        /// ‘TD’ : Traspaso desde el Modelo.
        /// ‘EN’ : Entrega de Fondos por Dilema.
        /// ‘RI’ : Reembolso Inicial
        /// ‘TE’ : Transferencia entrante
        /// ‘TI’ : Traspaso inicial
        /// ‘RS’ : Reembolso Saldo no Significativo
        /// ‘PR’ : Aportación periódica
        /// ‘IE’ : Inversión en Fondo Garantizado
        /// ‘SA’ : Salida de Fondos por Dilema
        /// ‘MC’ : Traspasos de Conversiones
        /// ‘II’ : Aportación inicial TSO independientes.
        /// ‘TA’ : Traspaso por cambio de modo de gestión
        /// ‘DT’ : Traspaso retirada de Dividendos
        /// ‘DA’ : Aportación retirada de Dividendos
        /// ‘RF’ : Reembolso Forzoso por Cambio de Parametrización Interna
        /// </summary>
        public string TipoOperacion { get; set; }

        /// <summary>
        /// Descripción del tipo de movimiento
        /// </summary>
        public string DescripcionOperacion { get; set; }

        /// <summary>
        /// Importe de la operación pendiente, en función de lo solicitado por la agencia
        /// </summary>
        public decimal? Importe { get; set; }

        /// <summary>
        /// Situación de la operación
        /// Indica el estado en el que se encuentra el movimiento:
        /// PR= Pendiente de ejecución
        /// EJ= Ejecutada
        /// AN= Anulada
        /// CO= Confirmada
        /// </summary>
        public string SituacionOperacion { get; set; }

        /// <summary>
        /// Descripción del estado del movimiento
        /// </summary>
        public string DescripcionSituacionOperacion { get; set; }

        /// <summary>
        /// Clase de cuenta de la contrapartida asociada.
        /// 2000 = Cuenta de cartera
        /// 4000 = Cuenta de fondos
        /// 8888 = Cuenta Bancaria
        /// 9999 = Cuenta de Efectivo
        /// </summary>
        public string ClaseCuentaContrapartida { get; set; }

        /// <summary>
        /// Cuenta de la contrapartida asociada.
        /// </summary>
        public string CuentaContrapartidaCCC { get; set; }
    }
}
