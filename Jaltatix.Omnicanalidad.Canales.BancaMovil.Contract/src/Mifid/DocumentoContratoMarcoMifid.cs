using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    /// <summary>
    /// A framework contract suitability test, mapped field by field from the source system, whose
    /// field names are given in each remark. Estado is a plain string; the comment lists the values
    /// it is expected to take. Anulable decides whether the test can be cancelled. The nullable
    /// dates and ids may be missing. FechaTacita is set only when the state becomes tacit. Nici is
    /// decimal, not string. ClalfVinculado holds the linked account.
    /// </summary>
    public class DocumentoContratoMarcoMifid
    {
        /// <summary>
        /// Id de test 
        /// <remarks>Igic (IdProfile)</remarks>
        /// </summary>

        public int IdTest { get; set; }

        /// <summary>
        /// Fecha de realizacion del test
        /// <remarks>Igic (AddDate)</remarks>
        /// </summary>
        public DateTime? FechaRealizacion { get; set; }

        /// <summary>
        /// <remarks>Igic (Usuario)</remarks>
        /// </summary>
        public string Usuario { get; set; }

        /// <summary>
        /// Usuario Usuario que firmo el  test 
        /// <remarks>Igic (UsrCVN3)</remarks>
        /// </summary>
        public string UsuarioConveniencia { get; set; }

        /// <summary>
        /// Perfil inversor asociado al test  
        /// <remarks>Igic (Perfil)</remarks>
        /// </summary>
        public string PerfilAsesoramiento { get; set; }

        /// <summary>
        /// Perfil de riesgo asociado al test 
        /// <remarks>Igic (Grade)</remarks>
        /// </summary>
        public string PerfilGDC { get; set; }

        /// <summary>
        /// Perfil deCoberturas asociado al test 
        /// <remarks>Igic (PerfilCobert)</remarks>
        /// </summary>
        public string PerfilCoberturas { get; set; }

        /// <summary>
        /// Indica los tipo de simulación del test 
        /// <remarks>Igic (Simulation)</remarks>
        /// </summary>
        public int? Simulacion { get; set; }

        /// <summary>
        /// Estado del test  ["INSTALLED", "AUTHORIZED", "REFUSED", "ACTIVE", "EXPIRED", "CANCELLED"]
        /// <remarks>Igic (TESTSTATE)</remarks>
        /// </summary>
        public string Estado { get; set; }

        /// <summary>
        /// Tipo de test
        /// <remarks>Igic (ProfileType)</remarks>
        /// </summary>
        public string Test { get; set; }

        /// <summary>
        /// Estado del test si es true se puede anular si es false no se puede anular
        /// <remarks>Igic (DestroyObservations)</remarks>
        /// </summary>
        public bool Anulable { get; set; }

        /// <summary>
        /// Detalle  del motivo o motivos acciones realizadas alcanzado el estado anule l o refuse 
        /// <remarks>Igic (DestroyClave)</remarks>
        /// </summary>
        public string MotivoAnulacion { get; set; }

        /// <summary>
        /// Id de la plantiila 
        /// <remarks>Igic (IdPlantilla)</remarks>
        /// </summary>
        public int? IdDocumento { get; set; }

        /// <summary>
        /// Fecha en la que el estado se convierte en tácita. 
        /// <remarks>Igic (DestroyClave)</remarks>
        /// </summary>
        public DateTime? FechaTacita { get; set; }

        /// <summary>
        /// Mostrar motivo en estado alcanzado 
        /// <remarks>Igic (DestroyClave)</remarks>
        /// </summary>
        public bool MostrarMotivoEnEstado { get; set; }

        /// <summary>
        /// NICI del titular del test
        /// </summary>
        public decimal? Nici { get; set; }

        /// <summary>
        /// Cuenta asociada al test
        /// </summary>
        public string ClalfVinculado { get; set; }
    }
}
