/*
 * Groups an account's restriction and authorisation flags as independent booleans. There is one
 * flag for each kind of charge, credit, branch, clearing, direct debit, advance, passbook and
 * cheque restriction.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    public class ProhibicionesCuenta
    {
        /// <summary>
        /// Every flag defaults to false, so a newly built instance reads as an account with no
        /// restriction until its values are set.
        /// </summary>
        public bool ProhibidosCargosVentanillas { get; set; }
        public bool ProhibidosCargosVentanillasSinDisponible { get; set; }
        public bool ProhibidosAbonosVentanillas { get; set; }
        public bool ProhibidosCargosCompensacion { get; set; }
        public bool ProhibidosCargosCompensacionSinDisponible { get; set; }
        public bool ProhibidosAbonosCompensacion { get; set; }
        public bool ProhibidoDomiciliarServicios { get; set; }
        public bool ProhibidoConcederAnticipos { get; set; }
        public bool AutorizacionEspecificaCargos { get; set; }
        public bool AutorizacionEspecificaAbonos { get; set; }
        public bool ProhibicionEspecificaCargos { get; set; }
        public bool ProhibicionEspecificaAbonos { get; set; }
        public bool RechazarLibretaCajero { get; set; }
        public bool CapturarLibretaCajero { get; set; }
        public bool ExtravioRoboRevoacionCheque { get; set; }
        public bool ClalfRestriccionConsultas { get; set; }
    }
}
