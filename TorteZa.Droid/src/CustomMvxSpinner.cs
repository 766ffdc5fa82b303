using Android.Util;
using Android.Content;
using Android.Runtime;
using Android.Widget;
using System;
using MvvmCross.Platforms.Android.Binding.Views;

namespace TorteZa.Droid
{
    // Spinner personalizado que usa su propio adaptador, con plantilla opcional para el primer elemento.
    // Mas informacion: http://developer.android.com/guide/topics/ui/controls/spinner.html
    public class CustomMvxSpinner : MvxSpinner
    {
        /// <summary>
        /// The default adapter starts with DefaultItemTemplateId at -1, so the first entry uses the
        /// ordinary item layout unless the XML gives a positive template id.
        /// </summary>
        public CustomMvxSpinner(Context context, IAttributeSet attrs)
                : this(context, attrs, new DefaultHintSpinnerMvxAdapter(context)
                {
                    DefaultItemTemplateId = -1,
                    ItemTemplateId = Android.Resource.Layout.SimpleSpinnerItem,
                    DropDownItemTemplateId = Android.Resource.Layout.SimpleSpinnerDropDownItem
                })
        {
        }

        /// <summary>
        /// Template ids are read from XML and put on the adapter before it is assigned, so the
        /// adapter starts with the right layouts.
        /// </summary>
        public CustomMvxSpinner(Context context, IAttributeSet attrs, DefaultHintSpinnerMvxAdapter adapter)
            : base(context, attrs)
        {

            // comprobar si tiene DefaultItemTemplateId configurado en el xml
            int defaultTemplateId = MvxAttributeHelpers.ReadAttributeValue(context, attrs, Resource.Styleable.CustomMvxSpinner, 0);

            // según estaba el MvxSpinner original
            int itemTemplateId = MvxAttributeHelpers.ReadListItemTemplateId(context, attrs);
            int dropDownItemTemplateId = MvxAttributeHelpers.ReadDropDownListItemTemplateId(context, attrs);

            // Only positive ids from XML override the adapter's values. A missing or zero
            // attribute keeps the template the adapter was built with.
            if (itemTemplateId > 0)
            {
                // establecer ItemTemplateId configurado en xml
                adapter.ItemTemplateId = itemTemplateId;
            }

            if (dropDownItemTemplateId > 0)
            {
                // establecer DropDownItemTemplateId configurado en xml
                adapter.DropDownItemTemplateId = dropDownItemTemplateId;
            }

            if (defaultTemplateId > 0)
            {
                // establecer DefaultItemTemplateId configurado en xml
                adapter.DefaultItemTemplateId = defaultTemplateId;
            }

            // usar el adapter propio
            Adapter = adapter;

            // realizar tareas de postconfiguración
            // enganchar el manejador al evento "ItemSelected"
            base.ItemSelected += OnItemSelected;
        }

        protected CustomMvxSpinner(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        // Adapter default (sobreescribe el Adapter por defecto MvxSpinner)
        public new DefaultHintSpinnerMvxAdapter Adapter
        {
            get
            {
                // Returns null when the base adapter is of some other type.
                return base.Adapter as DefaultHintSpinnerMvxAdapter;
            }
            set
            {
                var oldAdapter = Adapter;
                // Assigning the same adapter again does nothing, so its items source is not
                // cleared below.
                if (oldAdapter == value)
                {
                    return;
                }

                // A replacement adapter takes over the items source and all three template ids, so
                // swapping adapters keeps the bound data and layouts.
                if ((oldAdapter != null) && (value != null))
                {
                    value.ItemsSource = oldAdapter.ItemsSource;
                    value.DefaultItemTemplateId = oldAdapter.DefaultItemTemplateId;
                    value.ItemTemplateId = oldAdapter.ItemTemplateId;
                    value.DropDownItemTemplateId = oldAdapter.DropDownItemTemplateId;
                }

                base.Adapter = value;

                // The old adapter's items source is cleared only after the new adapter is
                // attached.
                if (oldAdapter != null)
                    oldAdapter.ItemsSource = null;
            }
        }

        private bool _isEnabled;

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (!value)
                {
                    // A disabled spinner gets a different background drawable before Enabled is
                    // cleared.
                    this.SetBackgroundDrawable(Resources.GetDrawable(2131231007));
                }
                Enabled = value;

                _isEnabled = value;
            }
        }

        public int DefaultItemTemplateId 
        {
            get
            {
                // This forwards to the adapter, so it throws if Adapter is null or is not a
                // DefaultHintSpinnerMvxAdapter.
                return Adapter.DefaultItemTemplateId;
            }
            set
            {
                (Adapter).DefaultItemTemplateId = value;
            }
        }

        // Manejador de eventos para el evento "ItemSelected
        private void OnItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            var position = e.Position;
            HandleSelected(position);
        }

        // El manejador enganchado al evento ItemSelected se desengancha al liberar la vista.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handler is only unhooked on a managed dispose. The finalizer path leaves it
                // attached.
                base.ItemSelected -= OnItemSelected;
            }
            // llamada al método base que reclama los recursos nativos
            base.Dispose(disposing);
        }
    }
}
