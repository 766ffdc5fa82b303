/*
 * Query view of a periodic transfer. The base class holds the goal id, holder name, source and
 * destination accounts, periodicity, amount and start date. The derived class adds control data
 * and implements IMetodoAhorroConsulta.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class TransferenciaPeriodicaBaseConsulta
    {
        #region Meta
        public Guid MetaId { get; set; }
        #endregion

        #region Inicio relacion

        public string NombreTitular { get; set; }

        #endregion

        #region Relacion

        public string CuentaOrigenCcc { get; set; }
        public string CuentaCccMetasDestino { get; set; }

        public PeriodicidadConsulta Periodicidad { get; set; }
        /// <summary>
        /// Plain int flag; no range is enforced here.
        /// </summary>
        public int IndicadorDomicilioOrdenante { get; set; }

        #endregion

        #region Data essetials
        public decimal Importe { get; set; }
        public DateTime FechaComienzo { get; set; }
        #endregion
    }

    public class TransferenciaPeriodicaConsulta : TransferenciaPeriodicaBaseConsulta, IMetodoAhorroConsulta
    {
        #region Control
        public Guid Id { get; set; }
        public string HostId { get; set; }
        public EstadoMetodoDeAhorroConsulta Estado { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime? FechaModificacion { get; set; }
        public DateTime? FechaUltimaSincronizacion { get; set; }
        /// <summary>
        /// Nullable, so a missing accumulated total is distinct from an accumulated total of zero.
        /// </summary>
        public decimal? Acumulado { get; set; }

        #endregion

        /// <summary>
        /// An expression-bodied getter with no setter, so every instance reports
        /// TransferenciaPeriodica whatever the input was.
        /// </summary>
        public TipoMetodoAhorroConsulta Tipo => TipoMetodoAhorroConsulta.TransferenciaPeriodica;
        public bool EsSaldoAcumuladoCalculadoPorBdd { get; set; }
    }
}
