/*
 * Plan information request holding a single flag named PlanTalvotixPension.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class GetInformacionPlanesRequest
    {
        public bool PlanTalvotixPension { get; set; }
    }
}
