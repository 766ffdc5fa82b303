/*
 * Flat record of one consent tied to a commerce entry: identifier, state, four timestamps, Fuc,
 * commerce name and three fixed groups of nine numbered slots. Accepted consents fill
 * ConsentimientosAceptados1 to 9. Mandatory and optional data come as TipoDatoN/ValorDatoN string
 * pairs. There is no collection, so a consumer reads each slot by name, and a tenth entry in any
 * group would need new properties.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    using System;

    public class ConsentimientoComercioBizumID
    {
        public string IdConsentimiento { get; set; }
        public EstadoConsentimientoBizumID Estado { get; set; }
        /// <summary>
        /// The four dates are non-nullable DateTime, so an unset one reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime FechaAlta { get; set; }
        public DateTime FechaUltimaConexion { get; set; }
        public DateTime FechaExpiracion { get; set; }
        public DateTime FechaUltimaModificacion { get; set; }
        public string Fuc { get; set; }
        public string NombreComercio { get; set; }

        public string ConsentimientosAceptados1 { get; set; }
        public string ConsentimientosAceptados2 { get; set; }
        public string ConsentimientosAceptados3 { get; set; }
        public string ConsentimientosAceptados4 { get; set; }
        public string ConsentimientosAceptados5 { get; set; }
        public string ConsentimientosAceptados6 { get; set; }
        public string ConsentimientosAceptados7 { get; set; }
        public string ConsentimientosAceptados8 { get; set; }
        public string ConsentimientosAceptados9 { get; set; }        
        
        /// <summary>
        /// Each TipoDatoObligatorioN goes with the ValorDatoObligatorioN of the same N. Only the
        /// shared number ties them, so keep each pair together when mapping.
        /// </summary>
        public string TipoDatoObligatorio1 { get; set; }
        public string ValorDatoObligatorio1 { get; set; }
        public string TipoDatoObligatorio2 { get; set; }
        public string ValorDatoObligatorio2 { get; set; }
        public string TipoDatoObligatorio3 { get; set; }
        public string ValorDatoObligatorio3 { get; set; }
        public string TipoDatoObligatorio4 { get; set; }
        public string ValorDatoObligatorio4 { get; set; }
        public string TipoDatoObligatorio5 { get; set; }
        public string ValorDatoObligatorio5 { get; set; }        
        public string TipoDatoObligatorio6 { get; set; }
        public string ValorDatoObligatorio6 { get; set; }
        public string TipoDatoObligatorio7 { get; set; }
        public string ValorDatoObligatorio7 { get; set; }
        public string TipoDatoObligatorio8 { get; set; }
        public string ValorDatoObligatorio8 { get; set; }
        public string TipoDatoObligatorio9 { get; set; }
        public string ValorDatoObligatorio9 { get; set; }        
        
        /// <summary>
        /// Optional data uses the same TipoN/ValorN pairing as the mandatory group, again nine
        /// pairs; ConsentimientosAceptadosDto has this same tipo/valor shape as a single item.
        /// </summary>
        public string TipoDatoOpcional1 { get; set; }
        public string ValorDatoOpcional1 { get; set; }
        public string TipoDatoOpcional2 { get; set; }
        public string ValorDatoOpcional2 { get; set; }
        public string TipoDatoOpcional3 { get; set; }
        public string ValorDatoOpcional3 { get; set; }
        public string TipoDatoOpcional4 { get; set; }
        public string ValorDatoOpcional4 { get; set; }
        public string TipoDatoOpcional5 { get; set; }
        public string ValorDatoOpcional5 { get; set; }        
        public string TipoDatoOpcional6 { get; set; }
        public string ValorDatoOpcional6 { get; set; }
        public string TipoDatoOpcional7 { get; set; }
        public string ValorDatoOpcional7 { get; set; }
        public string TipoDatoOpcional8 { get; set; }
        public string ValorDatoOpcional8 { get; set; }
        public string TipoDatoOpcional9 { get; set; }
        public string ValorDatoOpcional9 { get; set; }
    }
}
