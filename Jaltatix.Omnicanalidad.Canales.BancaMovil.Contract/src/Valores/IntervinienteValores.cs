/*
 * One participant in a securities account: role, relation number, identifiers, name, address and
 * mail indicators, and participation share.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores
{
    public class IntervinienteValores
    {
        public string TipoInterviniente { get; set; }

        public string NumeroRelacion { get; set; }

        public string ClalfInterviniente { get; set; }

        public string NifInterviniente { get; set; }

        /// <summary>
        /// Nici is an int here but a string in GetInformacionCuentaValoresRequest.
        /// </summary>
        public int NiciInterviniente { get; set; }

        public string NombreInterviniente { get; set; }

        /// <summary>	P (titular)/	S (cotitular)/	C (representante)</summary>
        public string IndicadorDomicilio { get; set; }

        /// <summary>	S/ N</summary>
        public string RecepcionCorrespondencia { get; set; }
        /// <summary>
        /// decimal keeps the share exact, without binary floating-point rounding.
        /// </summary>
        public decimal PorcentajeParticipacion { get; set; }
    }
}
