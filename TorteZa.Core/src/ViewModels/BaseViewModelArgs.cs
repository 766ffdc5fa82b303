/*
 * Carries view model arguments, always starting with a fresh tracking property set.
 */
namespace TorteZa.Core.ViewModels;


public class BaseViewModelArgs
{
    public PropiedadesFlat Flat { get; set; } = new PropiedadesFlat(); 
    
}
