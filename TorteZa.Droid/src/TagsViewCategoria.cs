using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Com.Google.Android.Flexbox;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid
{
    /// <summary>
    /// The categories of a savings goal shown as tags, written from its callers: the categories are
    /// bound to ItemsSource, DrawTags lays out one tag per category (the chosen one selected), and a
    /// tap on a tag runs the category's selection command with it.
    /// </summary>
    public class TagsViewCategoria : FlexboxLayout
    {
        public TagsViewCategoria(Context context) : base(context)
        {
        }

        public TagsViewCategoria(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public IList<CategoriaItemViewModel> ItemsSource { get; set; }

        public void DrawTags()
        {
            RemoveAllViews();
            foreach (var categoria in ItemsSource ?? new List<CategoriaItemViewModel>())
            {
                var tag = new CustomTextView(Context) { Text = categoria.NombreCategoria, Selected = categoria.Seleccionada };
                tag.Click += (sender, e) => categoria.SeleccionarCategoriaCommand?.Execute(categoria);
                AddView(tag);
            }
        }
    }
}
