using Android.Content;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using Android.Views;

namespace TorteZa.Droid
{
    // Adaptador unido a la vista personalizada CustomMvxSpinner
    // La implementación de la vista personalizada se ha tomado del artículo de StackOverflow: http://stackoverflow.com/questions/3114288/android-emulating-xp-style-spinner/19572674#19572674

    public class DefaultHintSpinnerMvxAdapter : MvxAdapter
    {
        public DefaultHintSpinnerMvxAdapter(Context context) : base(context)
        {
            mContext = context;
        }

        public DefaultHintSpinnerMvxAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
            mContext = context;
        }

        public virtual int DefaultItemTemplateId
        {
            get { return _defaultItemTemplateId; }
            set { SetItemTemplate(ref _defaultItemTemplateId, value); }
        }
        private int _defaultItemTemplateId;
        private Context mContext;

        /// <summary>
        /// This is the shared setter for template ids. An unchanged value does nothing, and a
        /// redraw is requested only when there are items to show.
        /// </summary>
        private void SetItemTemplate(ref int templateId, int newTemplateId)
        {
            if (templateId == newTemplateId)
            {
                return;
            }

            templateId = newTemplateId;

            if (ItemsSource != null)
            {
                NotifyDataSetChanged();
            }
        }

        // El método GetView invoca su versión sobrecargada que toma un parámetro templateId para cada item. Cuando la posición es 0 (Cuando comienza la lista), se utiliza la plantilla DefaultItemTemplateId
        public override Android.Views.View GetView(int position, Android.Views.View convertView, ViewGroup parent)
        {
            // Only a positive DefaultItemTemplateId changes the first row. With -1 or 0, position
            // 0 uses ItemTemplateId like every other row.
            if (position == 0 && DefaultItemTemplateId > 0)
            {
                return GetView(position, convertView, parent, DefaultItemTemplateId);
            }

            return GetView(position, convertView, parent, ItemTemplateId);
        }
    }
}
