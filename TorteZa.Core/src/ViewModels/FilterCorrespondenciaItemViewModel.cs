namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A filter of the correspondence list; each kind of filter writes the chip text it shows.
    /// </summary>
    public abstract class FilterCorrespondenciaItemViewModel : ParcialBaseViewModel
    {
        public abstract string Name { get; }
    }
}
