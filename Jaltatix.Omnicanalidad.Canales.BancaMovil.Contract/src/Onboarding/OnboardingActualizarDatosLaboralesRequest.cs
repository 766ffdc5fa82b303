/*
 * Carries one client's employment and income answers for an onboarding process, addressed by
 * device and process id. Most answers are integer ids, and the two nullable fields can be left
 * unset.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    public class OnboardingActualizarDatosLaboralesRequest
    {
        public String IdDispositivo { get; set; }
        public String IdProceso { get; set; }
        public int TipoActividadId { get; set; }
        public int ActividadProfesionalId { get; set; }
        public int? SectorActividadId { get; set; }
        /// <summary>
        /// The sub-sector id is a string, while the sector id above is a nullable int.
        /// </summary>
        public String SubSectorActividadId { get; set; }
        public String NombreEmpresa { get; set; }
        public int IngresosAnualesId { get; set; }
        public int ActividadGeneradoraIngresosId { get; set; }
        public int ProcedenciaFondosId { get; set; }
        public DateTime InicioActividadProfesional { get; set; }
        public double NominaDomiciliar { get; set; }
        public bool? ConsentimientoTGSS { get; set; }
    }
}
