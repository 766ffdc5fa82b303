namespace TorteZa.Core.ViewModels
{
    public class BuzonIntroItemViewModel : ParcialBaseViewModel
    {
    }
}
