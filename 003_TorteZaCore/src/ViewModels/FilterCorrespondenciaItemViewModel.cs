namespace TorteZa.Core.ViewModels
{
    public class FilterCorrespondenciaItemViewModel : ParcialBaseViewModel
    {
    }
}
