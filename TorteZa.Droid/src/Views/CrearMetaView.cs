/*
 * Fragment for a form with two collapsible sections and a category tag list, kept in step with its
 * view model in both directions. Bindings push ObjetivoExpanded and MetodoAhorroExpanded into
 * helper properties whose setters open or close the matching ExpandableLayout. The layouts'
 * OnExpandedChanged events write the user's changes back. A change to Categorias or
 * CategoriaSeleccionada redraws the tags, and the help icon shows a balloon hint built once per
 * view creation.
 */
using System;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Skydoves.Balloon;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CrearMetaView")]
    public class CrearMetaView : BaseFragment<CrearMetaViewModel>
    {
        protected override int FragmentId => Resource.Layout.CrearMetaView;
        View view;
        TagsViewCategoria flTags;
        ExpandableLayout elObjetivo;
        ExpandableLayout elMetodo;
        private ImageView helpFecha; 
        private Balloon hintFecha;

        private bool _objetivoExpandedHelper;
        private bool _metodoAhorroExpandedHelper;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            elObjetivo = view.FindViewById<ExpandableLayout>(Resource.Id.elObjetivo);
            elMetodo = view.FindViewById<ExpandableLayout>(Resource.Id.elMetodo);
            helpFecha = view.FindViewById<ImageView>(Resource.Id.helpFecha);
            // The hint is built once with HTML-enabled text from the view model's localized
            // "InfoFecha" entry and reused on every tap.
            hintFecha = IberBalloonBuilder.Create(this.Activity, this)
                .SetTextIsHtml(true)
                .SetText(ViewModel.GetLocalizedText("InfoFecha")).Build();
            
            // The bindings are applied after the layouts are found, so the helper setters they
            // call can reach elObjetivo and elMetodo.
            var bindingSet = this.CreateBindingSet<CrearMetaView, CrearMetaViewModel>();
            bindingSet.Bind(this).For(v => v.ObjetivoExpandedHelper).To(vm => vm.ObjetivoExpanded);
            bindingSet.Bind(this).For(v => v.MetodoAhorroExpandedHelper).To(vm => vm.MetodoAhorroExpanded);
            // This binding uses a property name string, so a wrong name is not caught at compile
            // time.
            bindingSet.Bind(elMetodo).For("IsEnabled").To(vm => vm.MetodoAhorroEnabled);
            bindingSet.Apply();

            return view;
        }
        
        public override void OnResume()
        {
            // Each += here is paired with a -= in OnPause; dropping the removal would stack
            // duplicate handlers across resumes.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            elObjetivo.OnExpandedChanged += Expandable_OnExpandedChanged;
            elMetodo.OnExpandedChanged += Expandable_OnExpandedChanged;
            helpFecha.Click += HelpFecha_Click;
            
            base.OnResume();
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            elObjetivo.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elMetodo.OnExpandedChanged -= Expandable_OnExpandedChanged;
            helpFecha.Click -= HelpFecha_Click;

            base.OnPause();
        }
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            // One handler serves both layouts and tells them apart by reference; any other sender
            // is ignored.
            if (sender == elObjetivo)
            {
                ViewModel.ObjetivoExpanded = e;
            }
            else if (sender == elMetodo)
            {
                ViewModel.MetodoAhorroExpanded = e;
            }
        }
        
        /// <summary>
        /// Binding target for ObjetivoExpanded. The setter stores the value and then opens or
        /// collapses elObjetivo at once; the ?. skips the call if the layout is not assigned yet.
        /// </summary>
        public bool ObjetivoExpandedHelper
        {
            get
            {
                return _objetivoExpandedHelper;
            }
            set
            {
                _objetivoExpandedHelper = value;
                if (ObjetivoExpandedHelper)
                {
                    elObjetivo?.ShowNow();
                }
                else
                {
                    elObjetivo?.HideNow();
                }
            }
        }
        
        /// <summary>
        /// Same pattern as ObjetivoExpandedHelper, for elMetodo.
        /// </summary>
        public bool MetodoAhorroExpandedHelper
        {
            get
            {
                return _metodoAhorroExpandedHelper;
            }
            set
            {
                _metodoAhorroExpandedHelper = value;
                if (MetodoAhorroExpandedHelper)
                {
                    elMetodo?.ShowNow();
                }
                else
                {
                    elMetodo?.HideNow();
                }
            }
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Categorias" || e.PropertyName == "CategoriaSeleccionada")
            {
                // Select keeps one entry per category whatever its Seleccionada value, so Any is
                // true whenever Categorias has at least one item. For example, three unselected
                // categories still reload the tags, while a null or empty list does not. The ==
                // true turns a null from the ?. chain into false.
                if (ViewModel?.Categorias?.Select(filter => filter.Seleccionada)?.Any() == true)
                {
                    ReloadCategorias();
                }
            }
        }

        public void ReloadCategorias()
        {
            // The tag view is looked up on each call and cast directly, so flTags must resolve to
            // a TagsViewCategoria or the call fails.
            flTags = (TagsViewCategoria)view.FindViewById(Resource.Id.flTags);
            flTags.DrawTags();
        }

        private void HelpFecha_Click(object sender, EventArgs e)
        {
            hintFecha?.ShowAlignBottom(this.helpFecha);
        }
    }
}
