/*
 * Bindable title and image bytes for a product-contracting tile, both set from outside.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class ModuloHomeContratacionProductosViewModel : ModuloHomeBaseViewModel
    {
        private string title;
        public string Title
        {
            get { return this.title; }
            set { SetProperty(ref title, value); }
        }

        /// <summary>
        /// Raw image bytes; SetProperty notifies only when the array reference changes, not when
        /// its contents change.
        /// </summary>
        private byte[] image; 
        public byte[] Image
        {
            get { return this.image; }
            set { SetProperty(ref image, value); }
        }
    }
}
