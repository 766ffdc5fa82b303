/*
 * Shows the loan-formalisation screen in the main content area, using the layout named by
 * FragmentId. OnCreateView only returns what BaseFragment builds, so all behaviour comes from the
 * base class and the layout.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true)]
    [Register("torteza.droid.views.FormalizarPrestamoView")]
    public class FormalizarPrestamoView : BaseFragment<FormalizarPrestamoViewModel>
    {
        protected override int FragmentId => Resource.Layout.frmlzrpres_formalizar_fragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }
    }
}
