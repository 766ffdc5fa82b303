namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Starts a change to the limits. Each Modificar flag selects a block, and the fields of an
    /// unselected block are sent but carry no request. When a SinLimites flag is true it means
    /// removing the limit, so the matching amount does not apply. The Anterior values are nullable
    /// because there may have been no previous limit. BancaTelefonica turns remote phone banking on
    /// or off and is only meaningful when ModificarBancaTelefonica is true. Every block follows the
    /// same pattern: a selector flag, a new amount, a no-limit flag, and the previous amount.
    /// </summary>
    public class IniciarModificarLimitesRequest
    {
        /// <summary>
        ///  Obtiene o estable el boolean asociado a la indicaciond de si el limite que se desea modificar es el de traspasos
        /// </summary>
        public bool ModificarTraspasos { get; set; }

        /// <summary>
        /// Obtiene o establece el limite a utilizar en traspasos
        /// </summary>
        public decimal LimiteTraspasos { get; set; }

        /// <summary>
        /// Obtiene o establece si el limite de traspasos se desea eliminar, es decir, pasar los traspasos a tener sin limites
        /// </summary>
        public bool SinLimitesTraspasos { get; set; }

        /// <summary>
        /// Obtiene o establece el limite para traspasos que existia previamente
        /// </summary>
        public decimal? LimiteTraspasosAnterior { get; set; }

        /// <summary>
        /// Obtiene o establece el boolean asociado a la indicaciond de si el limite que se desea modificar es el de transferencias
        /// </summary>
        public bool ModificarTransferencias { get; set; }

        /// <summary>
        /// Obtiene o establece el limite a utilizar en transferencias
        /// </summary>
        public decimal LimiteTransferencias { get; set; }

        /// <summary>
        /// Obtiene o establece si el limite de transferencias se desea eliminar, es decir, pasar las transferencias a tener sin limites
        /// </summary>
        public bool SinLimitesTransferencias { get; set; }

        /// <summary>
        /// Obtiene o establece el limite para transferencias que existia previamente
        /// </summary>
        public decimal? LimiteTransferenciasAnterior { get; set; }    

        /// <summary>
        /// Obtiene o establece el boolean asociado a la indicaciond de si el limite que se desea modificar es el de banca a distancia
        /// </summary>
        public bool ModificarBancaTelefonica { get; set; }

        /// <summary>
        /// Obtiene o establece el dato que indica si el cliente quiere activar o no la banca a distancia (telefono)
        /// </summary>
        public bool BancaTelefonica { get; set; }

        /// <summary>
        /// Obtiene o establece el boolean asociado a la indicaciond de si el limite que se desea modificar es el de transferencias inmediatas
        /// </summary>
        public bool ModificarTransferenciasInmediatas { get; set; }

        /// <summary>
        /// Obtiene o establece el limite a utilizar en transferencias inmediatas
        /// </summary>
        public decimal LimiteTransferenciasInmediatas { get; set; }

        /// <summary>
        /// Obtiene o establece si el limite de transferencias inmediatas se desea eliminar, es decir, pasar las transferencias a tener sin limites
        /// </summary>
        public bool SinLimitesTransferenciasInmediatas { get; set; }

        /// <summary>
        /// Obtiene o establece el limite para transferencias inmediatas que existia previamente
        /// </summary>
        public decimal? LimiteTransferenciasInmediatasAnterior { get; set; }        
    }
}
