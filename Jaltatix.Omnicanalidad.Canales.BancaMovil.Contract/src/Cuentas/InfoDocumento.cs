/*
 * Holds a document's reference code, description, date and page count, and carries data only.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    public class InfoDocumento
    {
        public string CodigoReferencia { get; set; }
        public string Descripcion { get; set; }
        public DateTime Fecha { get; set; }
        public int TotalPag { get; set; }
    }
}
