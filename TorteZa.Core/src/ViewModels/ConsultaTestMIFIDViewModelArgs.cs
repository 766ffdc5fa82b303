/*
 * Holds a title and a URL as two settable strings, with no logic.
 */
using TorteZa.Core.ViewModels.Common;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;


public class ConsultaTestMIFIDViewModelArgs
{
    public string Title { get; set; }
    public string Url { get; set; }
}
