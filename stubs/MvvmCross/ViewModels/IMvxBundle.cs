// Stand-in for MvvmCross's IMvxBundle: string values handed along with a navigation or a hint for
// the view presenter to read.
namespace MvvmCross.ViewModels
{
    public interface IMvxBundle
    {
        IDictionary<string, string> Data { get; }
    }
}
