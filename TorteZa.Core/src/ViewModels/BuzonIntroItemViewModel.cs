using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Entry of the mailbox: its title and the screen it opens.
    /// </summary>
    public class BuzonIntroItemViewModel : ParcialBaseViewModel
    {
        public string Title { get; set; }

        public Type ViewModelType { get; set; }
    }
}
