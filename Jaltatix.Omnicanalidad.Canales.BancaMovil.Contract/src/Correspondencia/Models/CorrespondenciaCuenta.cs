/*
 * One correspondence item for an account. It holds a nullable highlighted flag, encrypted
 * reference, read state, grouping, amount, date, contract, account and description, plus the
 * duplicate-access options.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia.Models
{
    public class CorrespondenciaCuenta
    {
        public bool? Destacado { get; set; }

        public string CodRefCifrado { get; set; }

        public bool Leido { get; set; }

        public string Agrupacion { get; set; }

        /// <summary>
        /// Non-nullable here, unlike Importe in CorrespondenciaMensajeDto, so an absent amount
        /// reads as zero.
        /// </summary>
        public decimal Importe { get; set; }

        public DateTime Fecha { get; set; }

        public string Contrato { get; set; }

        public string CuentaAsociada { get; set; }

        public string Descripcion { get; set; }

        public GetAccesoDuplicadoDto AccesoDupPapel { get; set; }

        public GetAccesoDuplicadoDto AccesoDupFax { get; set; }

        public GetAccesoDuplicadoDto AccesoDupMail { get; set; }

        public bool AccesoImpLocal { get; set; }
    }
}
