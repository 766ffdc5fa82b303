using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Información de la cuenta
    /// </summary>
    public class Cuenta
    {
        /// <summary>
        /// Identidicador de la cuenta en core
        /// </summary>
        public string IdInternoCuenta { get; set; }

        /// <summary>
        /// Número de la cuenta en formato IBAN
        /// </summary>
        public string Numero { get; set; }
        
        /// <summary>
        /// Stored apart from Numero, which the comment also calls IBAN; keep both filled.
        /// </summary>
        public string Iban { get; set; }

        /// <summary>
        /// Código ISO de la moneda
        /// </summary>
        public string CodigoMoneda { get; set; }

        /// <summary>
        /// Símbolo de la moneda
        /// </summary>
        public string SimboloMoneda { get; set; }

        /// <summary>
        /// Indica para cada tipo de operación si tiene acceso a la cuenta
        /// </summary>
        public IDictionary<TipoOperacionService, bool> PermisosOperaciones { get; set; }

        /// <summary>
        /// Saldo contable
        /// </summary>
        public double SaldoCapital { get; set; }

        /// <summary>
        /// Identificador de tipo de producto
        /// </summary>
        public string IdProductoInterno { get; set; }

        /// <summary>
        /// Non-nullable; absent becomes DateTime.MinValue.
        /// </summary>
        public DateTime Fecha { get; set; }

        /// <summary>
        /// Saldo retenido de la cuenta
        /// </summary>
        public double SaldoRetenido { get; set; }

        /// <summary>
        /// Disponible de cuenta
        /// </summary>
        public double Disponible { get; set; }

        /// <summary>
        /// Indica si una cuenta es de crédito o no
        /// </summary>
        public bool EsCredito { get; set; }

        /// <summary>
        /// Si el producto tiene el canal 88 o no
        /// </summary>
        public bool PuedeCargarCuentaDesdeTarjeta { get; set; }

        /// <summary>
        /// Porcentaje del saldo que deseamos que sea retenido al hacer una retencion, en caso de creditos.
        /// </summary>
        public decimal Convenio { get; set; }

        /// <summary>
        /// Código competencia del producto
        /// </summary>
        public string Modo { get; set; }

        /// <summary>
        /// Alias de la cuenta
        /// </summary>
        public string Alias { get; set; }

        /// <summary>
        /// Orden mostrar cuentas
        /// </summary>
        public int? Orden { get; set; }

        /// <summary>
        /// Tipo de producto de la cuenta (consultar, etc
        /// </summary>
        public string TipoProducto { get; set; }

        /// <summary>
        /// Propiedad que indica si la cuenta es sólo consultable y no operable
        /// </summary>
        public bool EsConsultable { get; set; }

        /// <summary>
        /// Propiedad que indica si la cuenta es operable
        /// </summary>
        public bool EsOperable { get; set; }
    }
}
