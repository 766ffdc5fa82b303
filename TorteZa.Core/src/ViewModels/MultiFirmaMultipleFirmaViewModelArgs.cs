/*
 * Holds the operation ids that the summary step forwards for multiple signing.
 */
using TorteZa.Core.Services;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaMultipleFirmaViewModelArgs : BaseViewModelArgs
    {
        public List<string> Operaciones { get; set; }
    }
}
