using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Account detail for one product. The three balances are separate figures: Saldo is net of the
    /// holds placed, SaldoDisponible ignores holds, and SaldoRetenido is the total held.
    /// </summary>
    public class CuentaDetalleResponse
    {
        /// <summary>
        /// Indica si la cuenta es de divisas o no
        /// </summary>
        public bool EnDivisas { get; set; }

        /// <summary>
        /// Saldo actual una vez ejectuadas las retenciones emitidas
        /// </summary>
        public decimal Saldo { get; set; }

        /// <summary>
        /// Saldo independiente de retenciones bancarias
        /// </summary>
        public decimal SaldoDisponible { get; set; }

        /// <summary>
        /// Importe total retenido
        /// </summary>
        public decimal SaldoRetenido { get; set; }

        /// <summary>
        /// Importe que compone el plazo fijo/certificado
        /// </summary>
        public decimal ImportePlazo { get; set; }

        /// <summary>
        /// Saldo vigente. Suma del Saldo, los intereses devengados y los impuestos de los intereses.
        /// </summary>
        public decimal Dispuesto { get; set; }

        /// <summary>
        /// Código interno de 11 dígitos de la cuenta (CCC) de longitud = 11
        /// </summary>
        public string NumeroCuenta { get; set; }

        /// <summary>
        /// Código IBAN de la cuenta. Número formado por 24 posiciones que identifica unívocamente a la cuenta.
        /// </summary>
        public string Iban { get; set; }

        /// <summary>
        /// Código SWIFT que identifica a la entidad bancaria
        /// </summary>
        public string Bic { get; set; }

        /// <summary>
        /// Fecha de apertura de la cuenta
        /// </summary>
        public DateTime FechaApertura { get; set; }

        /// <summary>
        /// Fecha que indica cuándo se produjo el último movimiento en la cuenta
        /// </summary>
        public DateTime FechaUltimaOperacion { get; set; }

        /// <summary>
        /// Condiciones de remuneración
        /// </summary>
        public string Condiciones { get; set; }

        /// <summary>
        /// Primera ventana de correos en la que se envía un aviso
        /// </summary>
        public string VentanaCorreo1 { get; set; }

        /// <summary>
        /// Segunda ventana de correos en la que se envía un aviso
        /// </summary>
        public string VentanaCorreo2 { get; set; }

        /// <summary>
        /// Tercera ventana de correos en la que se envía un aviso
        /// </summary>
        public string VentanaCorreo3 { get; set; }

        /// <summary>
        /// Listado de personas titulares de la cuenta
        /// </summary>
        public IEnumerable<TitularCuenta> Titulares { get; set; }

        /// <summary>
        /// Listado de personas autorizadas a operar en la cuenta
        /// </summary>
        public IEnumerable<TitularCuenta> Disponentes { get; set; }

        /// <summary>
        /// Listado de usufructuarios de la cuenta
        /// </summary>
        public IEnumerable<TitularCuenta> Usufructuarios { get; set; }

        /// <summary>
        /// Listado de fiadores de la cuenta
        /// </summary>
        public IEnumerable<TitularCuenta> Fiadores { get; set; }

        /// <summary>
        /// Listado de los bancos corresponsales con los que opera la sucursal
        /// </summary>
        public IEnumerable<TitularCuenta> Corresponsales { get; set; }

        /// <summary>
        /// Listado de beneficiarios asignados a la cuenta 
        /// </summary>
        public IEnumerable<TitularCuenta> Beneficiarios { get; set; }

        /// <summary>
        /// Listado de descripciones en los movimientos
        /// </summary>
        public IEnumerable<string> Movimientos { get; set; }

        /// <summary>
        /// Economic information blocks for the account. This is a concrete List while the other
        /// collections here are IEnumerable, and like them it may come back null when nothing is
        /// sent.
        /// </summary>
        public List<AgrInformacionEconomica> InformacionEconomica { get; set; }

        /// <summary>
        /// Prohibiciones de la cuenta
        /// </summary>
        public ProhibicionesCuenta Prohibiciones { get; set; }
    }
}
