/*
 * Describes one duplicate document: amount, date, read state, contract and account identifiers,
 * document type and version, page count, language, menus and a flag for online availability.
 */
using System;

namespace TorteZa.Core.Models
{
    public class Duplicado
    {
        ///<summary>
        ///Este campo no viene en el contrato del API
        ///</summary>
        public string IdOperacion { get; set; }
        /// <summary>
        /// Importe is nullable, so a document without an amount carries null rather than zero.
        /// </summary>
        public double? Importe { get; set; }
        public DateTime Fecha { get; set; }
        public bool Leido { get; set; }
        public string CodigoContrato { get; set; }
        public string NumContrato { get; set; }
        public string Moneda { get; set; }
        public int NumeroPaginas { get; set; }
        public string Descripcion { get; set; }
        public string Familia { get; set; }
        /// <summary>
        /// SubFamilia is typed as TipoDuplicado while Familia stays a plain string.
        /// </summary>
        public TipoDuplicado SubFamilia { get; set; }
        public string TipoDocumento { get; set; }
        public string VersionDocumento { get; set; }
        public bool DisponibleOnline { get; set; }
        public string CodigoCuenta { get; set; }
        public string Cuenta { get; set; }
        public string CodRef { get; set; }
        public string IdentificadorCliente { get; set; }
        public string Idioma { get; set; }
        public string Contrato { get; set; }
        public string Alias { get; set; }
        public string Menus { get; set; }
    }
}
