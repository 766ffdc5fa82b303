/*
 * Request pairing a device id with a yes-or-no flag for accepting device control.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ControlDispositivos
{
    public class UpdateEstadoOnboardingControlDispositivosRequest
    {
            public string IdDispositivo { get; set; }

            public bool AceptaControlDispositivos { get; set; }
    }
}
