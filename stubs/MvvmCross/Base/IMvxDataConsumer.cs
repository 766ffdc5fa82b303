// Stand-in for MvvmCross's IMvxDataConsumer: something that takes a data context.
namespace MvvmCross.Base
{
    public interface IMvxDataConsumer
    {
        object DataContext { get; set; }
    }
}
