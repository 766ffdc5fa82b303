/*
 * Carries one activity-type id as a string, unlike the int TipoActividadId used elsewhere.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    public class OnboardingDtoMaestrosActividadProfesionalRequest
    {
        public String IdTipoActividad { get; set; }
    }
}
