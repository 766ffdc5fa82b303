namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos
{
    /// <summary>
    /// One party linked to the portfolio account, such as a holder or a representative, with the
    /// share of movements assigned to them.
    /// </summary>
    public class IntervinienteDto
    {
        /// <summary>
        /// Código de identificación del tipo de interviniente.
        /// A Autorizado
        /// C Titular
        /// R Representante
        /// S Susceptible Origen
        /// U Usufructuario
        /// </summary>
        public string TipoRelacion { get; set; }

        /// <summary>
        /// Número de la relación
        /// </summary>
        public string NumeroRelacion { get; set; }

        /// <summary>
        /// Cliente Local “CLALF
        /// </summary>
        public string ClalfCliente { get; set; }

        /// <summary>
        /// ‘Es indicador del domicilio de envío de correspondencia, Los valores posibles son:
        ///’E’: Valor que indica correspondencia al domicilio de envío electrónico.
        ///’P’: Valor que indica correspondencia al domicilio postal.
        /// </summary>
        public string IndicadorDomicilio { get; set; }

        /// <summary>
        /// Es el receptor o relación de la correspondencia asociada a la cuenta de fondos y a la cuenta de carteras. En el caso de NU es
        /// el nombre del interviniente al que se envía la correspondencia
        /// </summary>
        public string ReceptorCorrespondencia { get; set; }

        /// <summary>
        /// % de porcentaje de movimientos asignados para cada relación
        /// </summary>
        public decimal? PorcentajeParticipacion { get; set; }

        /// <summary>
        /// Name and tax id of the party, sent as plain strings with no format enforced in this
        /// class.
        /// </summary>
        public string NombreCliente { get; set; }
        public string NifCliente { get; set; }
    }
}
