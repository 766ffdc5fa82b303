namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A product of the customer as the product carousels show it.
    /// </summary>
    public class ProductViewModel : ParcialBaseViewModel
    {
    }
}
