/*
 * One correspondence message. It holds an encrypted reference code, read flag, grouping, optional
 * amount, date, contract, linked account and description. It also says which channels offer paper,
 * fax or mail duplicates, and whether local printing is available.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia
{
    public class CorrespondenciaMensajeDto
    {
        public string CodigoReferenciaCifrado { get; set; }

        public bool Leido { get; set; }

        public string Agrupacion { get; set; }
  
        public decimal? Importe { get; set; }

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
