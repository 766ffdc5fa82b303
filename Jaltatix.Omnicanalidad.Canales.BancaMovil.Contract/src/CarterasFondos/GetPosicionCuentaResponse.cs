using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos
{
    /// <summary>
    /// Position of a portfolio account on a given date. FondosCartera and OperacionesPendientes
    /// have no initializer and can be null.
    /// </summary>
    public class GetPosicionCuentaResponse : BaseApiResponse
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
        /// Fecha para la que se muestra la posición
        /// </summary>
        public DateTime? FechaPosicion { get; set; }

        /// <summary>
        /// Código de la Cartera Modelo para la Fecha Actual
        /// </summary>
        public CarteraModelo CarteraModelo { get; set; }

        /// <summary>
        /// Descripción de la cartera modelo para la cuenta que se consulta
        /// </summary>
        public string DescripcionCarteraModelo { get; set; }

        /// <summary>
        /// Código de la Cartera Modelo
        /// </summary>
        public string CarteraModeloEnFecha { get; set; }

        /// <summary>
        /// Descripción de la cartera modelo para la cuenta que se consulta en la fecha indi
        /// </summary>
        public string DescripcionCarteraModeloEnFecha { get; set; }

        /// <summary>
        /// Indica el saldo total de la cuenta de carteras
        /// </summary>
        public decimal? SaldoTotal { get; set; }

        /// <summary>
        /// Indica el patrimonio asociado a la cuenta de carteras
        /// </summary>
        public decimal? SaldoPatrimonial { get; set; }

        /// <summary>
        /// Indica el tanto por ciento de fondos monetarios en una cuenta
        /// </summary>
        public decimal? PorcentajeFondosMonetarios { get; set; }

        /// <summary>
        /// Indica el tanto por ciento de fondos de Renta Fija en una cuenta
        /// </summary>
        public decimal? PorcentajeFondosRentaFija { get; set; }

        /// <summary>
        /// Indica el tanto por ciento de fondo de Renta Variable existentes en una cuenta
        /// </summary>
        public decimal? PorcentajeFondosRentaVariable { get; set; }

        /// <summary>
        /// Indica el tanto por ciento de fondos de Otros que no están incluidos en las categorías anteriores existentes en una cuenta
        /// </summary>
        public decimal? PorcentajeFondosOtros { get; set; }

        /// <summary>
        /// Primer titular de la cuenta
        /// </summary>
        public string NombrePrimerTitular { get; set; }

        /// <summary>
        /// Código de cuenta con formato: OOOO-0000-C-NNNNNNNNNN (sin guiones).
        /// OOOO=Código de oficina que abrió la cuenta.
        /// A partir del 01/01/2016 siempre será 3059
        /// C=Dígito de control
        /// NNNNNNNNNN=Número de cuenta
        /// </summary>
        public string CuentaFondos { get; set; }

        /// <summary>
        /// Indica si la cuenta está asociada a una cuenta bancaria.
        /// 1’ DO con la misma titularidad
        /// ‘2’ DO adherido a otra cuenta de carteras
        /// ‘3’ DO no adherido a ninguna otra cuenta.
        /// * ‘4’ DO por defecto en el producto pero sin cuenta bancaria.
        /// * ‘8’ DO por defecto adherido a cuenta de corro corriente A externa
        /// Blanco: mantener la que tiene.
        /// </summary>
        public string CuentaAsociadaCCC { get; set; }

        /// <summary>
        /// Información de los fondos que están en cartera
        /// </summary>
        public IEnumerable<FondosCarteraDto> FondosCartera { get; set; }

        /// <summary>
        /// Información de las Operaciones Pendientes
        /// </summary>
        public IEnumerable<OperacionPendienteDto> OperacionesPendientes { get; set; }
    }
}
