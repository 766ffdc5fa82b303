using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Entry of the side menu: which entry it is, its icon, its title and the screen it opens
    /// (none when the entry runs its own action).
    /// </summary>
    public class MenuItemViewModel : ParcialBaseViewModel
    {
        public MenuItemViewModel(MenuItemEnum tipo)
        {
            Tipo = tipo;
        }

        public MenuItemEnum Tipo { get; }

        public string Icon { get; set; }

        public string Title { get; set; }

        public Type ViewModelType { get; set; }
    }
}
