/*
 * Returns professional activities as string key/value pairs alongside the inherited
 * BaseApiResponse members; the sequence is null unless set.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    public class OnboardingDtoMaestrosActividadProfesionalResponse : BaseApiResponse
    {
        public IEnumerable<KeyValuePair<String, String>> ActividadProfesional { get; set; }
    }
}
