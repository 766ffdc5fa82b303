/*
 * A Cyvelin insurance position that adds a status, an expiry date as text, certificate and policy
 * numbers, Ramo, mode, product code, company and origin. The Ramo type comes from the Seguros
 * namespace.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public class PosicionGlobalSeguroCyvelinDto : PosicionGlobalCuentaDto
    {
        public string Estado { get; set; }

        public string FechaVencimiento { get; set; }

        public string NumeroCertificado { get; set; }

        public Ramo Ramo { get; set; }

        public string Moda { get; set; }

        public string CodigoProducto { get; set; }

        public string Companya { get; set; }

        public string NumeroPoliza { get; set; }

        public string Origen { get; set; }
    }
}
