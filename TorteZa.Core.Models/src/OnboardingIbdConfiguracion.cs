/*
 * Only CountShowBanner and the read-only ShowBanner are serialized; TieneContratoIbd and
 * BannerMostrado are marked JsonIgnore.
 */
using Newtonsoft.Json;

namespace TorteZa.Core.Models;

public class OnboardingIbdConfiguracion
{
    [JsonIgnore]
    public bool TieneContratoIbd { get; set; }

    public int CountShowBanner { get; set; }

    /// <summary>
    /// Without a contract, with a count of 1 and the banner not yet shown, this gives true; any
    /// single condition failing gives false.
    /// </summary>
    public bool ShowBanner => !TieneContratoIbd && CountShowBanner > 0 && !BannerMostrado;

    [JsonIgnore]
    public bool BannerMostrado { get; set; }

    public OnboardingIbdConfiguracion()
    {
    }
}
