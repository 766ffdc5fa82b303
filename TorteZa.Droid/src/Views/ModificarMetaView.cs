/*
 * Shows the goal editing form with a help icon next to the date and a tag list of categories. On
 * creation it builds a balloon hint from localized HTML text, and each tap on the icon shows that
 * hint below it. While resumed, every property change raised by the view model triggers a redraw
 * of the tags layout.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Skydoves.Balloon;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.ComponentModel;
using System.Linq;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ModificarMetaView")]
    public class ModificarMetaView : BaseFragment<ModificarMetaViewModel>
    {
        View view;
        TagsViewCategoria flTags;
        ImageView helpFecha;
        Balloon hintFecha;
        protected override int FragmentId => Resource.Layout.ModificarMetaView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            helpFecha = view.FindViewById<ImageView>(Resource.Id.image_view_help_fecha);
            // The balloon is built once per view creation from the view model's InfoFecha text,
            // read at that moment.
            var builder = IberBalloonBuilder.Create(Activity, this);
            builder.SetTextIsHtml(true);
            hintFecha = builder.SetText(ViewModel.GetLocalizedText("InfoFecha")).Build();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            helpFecha.Click += HelpFecha_Click;
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            helpFecha.Click -= HelpFecha_Click;
            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Select maps each category to its Seleccionada flag, and Any then tests only that the
            // list is not empty, so with one or more categories every property change redraws the
            // tags whatever their flags.
            if (ViewModel.Categorias.Select(filter => filter.Seleccionada).Any())
                ReloadCategorias();
        }

        public void ReloadCategorias() {
            // The layout is looked up on every call, and the null-conditional call skips the
            // redraw when the id is not found.
            flTags = (TagsViewCategoria)view.FindViewById(Resource.Id.layout_tags);
            flTags?.DrawTags();
        }

        private void HelpFecha_Click(object sender, EventArgs e)
        {
            hintFecha?.ShowAlignBottom(helpFecha);
        }
    }
}
