namespace Talvotix.Core.Models.Salud
{
    /// <summary>
    /// Data exchanged by the call that names it.
    /// </summary>
    public class ProfesionalesWellCare
    {
    }
}
