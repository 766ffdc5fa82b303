/*
 * One query filter: a criterion, an operator and the compared value, kept as text.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class FiltrosConsultaDto 
    {
        public TipoCriterioConsulta TipoCriterio { get; set; }
        public TipoOperadorConsulta TipoOperador { get; set; }
        public string Valor { get; set; }
    }
}
