/*
 * Holds one setting, IsRememberUserChecked, which defaults to false.
 */
namespace TorteZa.Core.Models;

public class GeneralConfig
{
    public bool IsRememberUserChecked { get; set; }
}
