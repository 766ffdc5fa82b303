/*
 * Feed settings: two independent flags, Excluido and Visible, both defaulting to false.
 */
namespace TorteZa.Core.Models;

public class PerfilConfiguracionPfmFeed
{
    public bool Excluido { get; set; }

    public bool Visible { get; set; }
}
