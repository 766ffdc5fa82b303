/*
 * Hosts the form for sending a Bizum to an ONG. It finds the concept, message and amount fields,
 * then binds two view properties to the view model's maximum counters. Each time the view model
 * changes a limit, the matching setter copies it to the field's MaxLength, so the field's input
 * limit follows the view model. The fields must be found before the binding set is applied,
 * because applying it may push the first values at once.
 */
using Android.Content;
using TorteZa.Droid.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AndroidX.AppCompat.Widget;
using Android.Views;
using TorteZa.Core.ViewModels;
using Android.OS;
using MvvmCross.Binding.BindingContext;
using AndroidX.Core.Widget;
using Android.Widget;
using TorteZa.Droid.CustomViews;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using TorteZa.Core.Models;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumEnviarOngView")]
    public class BizumEnviarOngView : BaseFragment<BizumEnviarOngViewModel>
    {
        private CustomEditText etMensaje;
        private CustomEditText etConcepto;
        private CustomEditText etImporte;

        /// <summary>
        /// Backing store for the maximum concept length last received through binding.
        /// </summary>
        private int _LimiteConcepto;
        private int _LimitedMensaje;

        protected override int FragmentId => Resource.Layout.view_bizumenviaronginfo;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            etConcepto = view.FindViewById<CustomEditText>(Resource.Id.concept_int);
            etMensaje = view.FindViewById<CustomEditText>(Resource.Id.message_int);
            etImporte = view.FindViewById<CustomEditText>(Resource.Id.amount_int);

            // Binds the fragment itself as target, so updates go through the property setters
            // below rather than straight to a widget.
            var set = this.CreateBindingSet<BizumEnviarOngView, BizumEnviarOngViewModel>();
            set.Bind(this).For(v => v.LimiteConcepto).To(vm => vm.MaxContadorConcepto);
            set.Bind(this).For(v => v.LimitedMensaje).To(vm => vm.MaxContadorMensaje);
            // Applied after the FindViewById calls, so the setters see non-null fields when the
            // initial values arrive.
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        /// <summary>
        /// Mirrors MaxContadorConcepto. For example, a value of 35 makes the concept field accept
        /// at most 35 characters.
        /// </summary>
        public int LimiteConcepto
        {
            get
            {
                return _LimiteConcepto;
            }
            set
            {
                _LimiteConcepto = value;
                // The value is still stored when the field is missing, but no limit is applied
                // then.
                if (etConcepto != null)
                {
                    etConcepto.MaxLength = _LimiteConcepto;
                }
            }
        }

        /// <summary>
        /// Mirrors MaxContadorMensaje into the message field's MaxLength, with the same null check
        /// as the concept limit.
        /// </summary>
        public int LimitedMensaje
        {
            get
            {
                return _LimitedMensaje;
            }
            set
            {
                _LimitedMensaje = value;
                if (etMensaje != null)
                {
                    etMensaje.MaxLength = _LimitedMensaje;
                }
            }
        }
    }
}
