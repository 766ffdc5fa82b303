using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    /// <summary>
    /// Which group is required depends on DniDomicilioHabitual, and nothing in this type enforces
    /// that rule.
    /// </summary>
    public class OnboardingConfirmarDomicilioRequest
    {
        /// <summary>
        /// Obligatorio: Identificación del dispositivo en ejecución
        /// </summary>
        public String IdDispositivo { get; set; }

        /// <summary>
        /// Obligatorio: Id de la oferta
        /// </summary>
        public String IdProceso { get; set; }

        /// <summary>
        /// Obligatorio: si el usuario es al mismo tiempo el domicilio habitual
        /// </summary>
        public bool DniDomicilioHabitual { get; set; }

        /// <summary>
        /// Obligatorio si DniDomicilioHabitual es FALSE: código de la provincia correspondiente al domicilio habitual seleccionado por el usuario
        /// </summary>
        public String DniProvincia { get; set; }

        /// <summary>
        /// Obligatorio si DniDomicilioHabitual es FALSE: código del municipio correspondiente al domicilio habitual seleccionado por el usuario
        /// </summary>
        public String DniMunicipio { get; set; }

        /// <summary>
        /// Obligatorio si DniDomicilioHabitual es FALSE: dirección del domicilio habitual seleccionado por el usuario
        /// </summary>
        public String DniDireccion { get; set; }

        /// <summary>
        /// Obligatorio si DniDomicilioHabitual es FALSE: código postal del domicilio seleccionado por el usuario
        /// </summary>
        public String DniCodigoPostal { get; set; }

        /// <summary>
        /// Obligatorio sí DniDomicilioHabitual es FALSE: fecha de inicio del domicilio dni seleccionado por el usuario
        /// </summary>
        public DateTime? DniFechaInicio { get; set; }

        /// <summary>
        /// Obligatorio: Distinto a null si DniDomicilioHabitual es true: código de la provincia correspondiente al domicilio actual del cliente
        /// </summary>
        public String ActualProvincia { get; set; }

        /// <summary>
        /// Obligatorio: Distinto a null si DniDomicilioHabitual es true: código del municipio correspondiente al domicilio actual del cliente
        /// </summary>
        public String ActualMunicipio { get; set; }

        /// <summary>
        /// Obligatorio: Distinto a null si DniDomicilioHabitual es true: dirección del domicilio actual del cliente
        /// </summary>
        public String ActualDireccion { get; set; }

        /// <summary>
        /// Obligatorio: Distinto a null si DniDomicilioHabitual es true: código postal del domicilio del cliente
        /// </summary>
        public String ActualCodigoPostal { get; set; }

        /// <summary>
        /// Obligatorio: Distinto a null si DniDomicilioHabitual es true: fecha de actualización del domicilio habitual
        /// </summary>
        public DateTime? ActualFechaInicio { get; set; }
    }
}
