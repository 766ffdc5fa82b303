/*
 * Profile settings that group a Finanzas section and a Feed section.
 */
namespace TorteZa.Core.Models;

public class PerfilConfiguracionPfm
{
    public PerfilConfiguracionPfmFinanzas Finanzas { get; set; }

    public PerfilConfiguracionPfmFeed Feed { get; set; }
}
