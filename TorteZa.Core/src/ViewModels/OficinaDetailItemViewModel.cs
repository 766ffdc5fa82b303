/*
 * Plain data holder for one office detail entry: a title and two description blocks, the first
 * split into two lines.
 */
namespace TorteZa.Core.ViewModels
{
    public class OficinaDetailItemViewModel
    {
        public string Title { get; set; }

        public string Description1Title { get; set; }
        public string Description1Line1 { get; set; }
        public string Description1Line2 { get; set; }

        public string Description2Title { get; set; }
        public string Description2 { get; set; }
    }
}
