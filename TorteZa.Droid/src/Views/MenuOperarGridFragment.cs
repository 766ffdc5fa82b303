/*
 * Builds paged grids of operation links. MenuOperarPagerAdapter serves a fixed list of
 * MenuOperarGridFragment pages, and each page fills a GridView through MenuOperarGridAdapter. A
 * tap on a cell hands that cell's Enlace to the pager handler. Each MenuOperarGridItem pairs an id
 * with its Enlace. A cell shows either a link view with title and icon or, when the link names a
 * custom image, a drawable looked up by that name. Item clicks are subscribed only while a page is
 * resumed.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.Models;
using System;
using System.Collections.Generic;
using static TorteZa.Droid.Views.MenuOperarGridAdapter;

namespace TorteZa.Droid.Views
{
    public class MenuOperarGridFragment : AndroidX.Fragment.App.Fragment
    {
        #region Constructor&Destructor

        /// <summary>
        /// The list, column count and handler are set here and never changed. The adapter and the
        /// click handler share the same list, so grid positions match list indexes.
        /// </summary>
        public MenuOperarGridFragment(List<MenuOperarGridItem> operaciones, int numColumnas, IMenuOpearrPagerHandler handler)
        {
            this.mOperaciones = operaciones;
            this.mNumColumnas = numColumnas;
            this.mHandler = handler;
        }

        /// <summary>
        /// Used by the .NET Android runtime to wrap an existing Java instance.
        /// </summary>
        protected MenuOperarGridFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Leaves the list null and the column count zero; the grid adapter then reports no items.
        /// </summary>
        public MenuOperarGridFragment()
        {
        }

        #endregion // #region Constructor&Destructor

        #region Override.General

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Inflated without a parent, so nothing is attached here; the framework attaches the
            // returned view.
            View view = inflater.Inflate(Resource.Layout.v_menu_operar_grid, null);

            mGridView = view.FindViewById<GridView>(Resource.Id.gvMenuOperar);

            if (mGridView != null)
            {
                // The column count comes from the constructor and items fill rows left to right,
                // so 7 items in 3 columns make 3 rows.
                mGridView.NumColumns = mNumColumnas;

                MenuOperarGridAdapter mgvAdapter = new MenuOperarGridAdapter(this.Context, mOperaciones);
                mGridView.Adapter = mgvAdapter;
            }
            return view;
        }

        /// <summary>
        /// The tapped position indexes the same list the adapter shows. A null entry is ignored,
        /// and a missing handler makes the tap do nothing.
        /// </summary>
        private void LvLinks_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            MenuOperarGridItem item = mOperaciones[e.Position];
            if (item != null)
            {
                mHandler?.OnItemClicked(item.mOperacion);
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            if (mGridView != null)
            {
                mGridView.ItemClick += LvLinks_ItemClick;
            }
        }

        public override void OnPause()
        {
            if (mGridView != null)
            {
                mGridView.ItemClick -= LvLinks_ItemClick;
            }
            base.OnPause();
        }

        #endregion // #region Override.General

        #region InstanceVariables

        private readonly List<MenuOperarGridItem> mOperaciones;
        private GridView mGridView;
        private readonly int mNumColumnas;
        private readonly IMenuOpearrPagerHandler mHandler;

        #endregion // #region InstanceVariables
    }

    public class MenuOperarGridItem
    {
        #region InstanceVariables

        /// <summary>
        /// The link a cell shows, which is also passed to the handler when the cell is tapped.
        /// </summary>
        public Enlace mOperacion { get; private set; }

        private int mId;

        #endregion // #region InstanceVariables

        public MenuOperarGridItem(int id, Enlace operacion)
        {
            this.mId = id;
            this.mOperacion = operacion;
        }
    }

    public class MenuOperarPagerAdapter : AndroidX.Fragment.App.FragmentStatePagerAdapter
    {
        #region InstanceVariables

        private readonly List<MenuOperarGridFragment> mFragments;

        #endregion // #region InstanceVariables

        public MenuOperarPagerAdapter(AndroidX.Fragment.App.FragmentManager fragmentManager,
            List<MenuOperarGridFragment> fragments) : base(fragmentManager)
        {
            this.mFragments = fragments;
        }

        public override int Count
        {
            // A null list gives zero pages. GetItem indexes the list directly, so positions must
            // stay below Count.
            get { return mFragments != null ? mFragments.Count : 0; }
        }

        public override AndroidX.Fragment.App.Fragment GetItem(int position)
        {
            return mFragments[position];
        }
    }

    /// <summary>
    /// Adapter with a single view type; cell views are recycled through a holder stored in each
    /// view's Tag.
    /// </summary>
    public class MenuOperarGridAdapter : BaseAdapter
    {
        #region InstanceVariables

        private List<MenuOperarGridItem> mOperaciones;
        private Android.Content.Context mContext;

        #endregion // #region InstanceVariables

        public MenuOperarGridAdapter(Context context, List<MenuOperarGridItem> operaciones)
        {
            this.mContext = context;
            this.mOperaciones = operaciones;
        }

        public override int Count
        {
            get
            {
                return mOperaciones != null ? mOperaciones.Count : 0;
            }
        }
        public override int ViewTypeCount
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// Returns no Java object; callers rely on the position and on GetItemId, which is the
        /// position itself.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Obtenemos el item en esta posición
            MenuOperarGridItem item = this.mOperaciones[position];


            int itemType = this.GetItemViewType(position);

            OperacionesGridHolder reusableView;
            // A new cell is inflated and given a holder only when there is no recycled view; a
            // recycled view already carries its holder in Tag.
            if (convertView == null)
            {
                int resource;
                resource = Resource.Layout.v_perfil_operar_grid_item;

                convertView = LayoutInflater.FromContext(this.mContext).Inflate(resource, null, true);

                reusableView = new OperacionesGridHolder();
                reusableView.SetUp(convertView,this.mContext, itemType);
                convertView.Tag = reusableView;
            }

            // Recuperamos los handlers bajo la vista
            reusableView = (OperacionesGridHolder)convertView.Tag;

            if (item != null)
            {
                reusableView.ShowDataItem(item.mOperacion);
            }

            return convertView;
        }

        public class OperacionesGridHolder : Java.Lang.Object
        {
            private Context operacionesGridContext;
            private LinkGridView lgvOperacion;
            private ImageView customImage;

            public void SetUp(View view, Context context, int itemType)
            {
                this.operacionesGridContext = context;
                this.lgvOperacion = view.FindViewById<LinkGridView>(Resource.Id.lgvOperacion);
                this.customImage = view.FindViewById<ImageView>(Resource.Id.customOpearatImg);
            }
            public void ShowDataItem(Enlace item)
            {
                if (item != null)
                {
                    // Without a custom image name, the link view shows the title and icon and the
                    // image view is removed from the layout.
                    if (String.IsNullOrEmpty(item.CustomContentImage))
                    {
                        this.lgvOperacion.LinkTitle = item.Titulo;
                        this.lgvOperacion.IconName = item.Icono;
                        lgvOperacion.Visibility = Android.Views.ViewStates.Visible;
                        customImage.Visibility = Android.Views.ViewStates.Gone;
                    } else
                    {
                        try {
                            // The drawable is looked up by name in this package, and GetIdentifier
                            // returns 0 when no drawable has that name. Any exception is
                            // swallowed, and the visibility switch below still runs.
                            int id = this.operacionesGridContext.Resources.GetIdentifier(item.CustomContentImage, "drawable", this.operacionesGridContext.PackageName);
                            customImage.SetImageResource(id);
                            
                        }
                        catch (Exception e) {
                        }
                        // Invisible keeps the link view's space in the layout while the custom
                        // image is shown.
                        lgvOperacion.Visibility = Android.Views.ViewStates.Invisible;
                        customImage.Visibility = Android.Views.ViewStates.Visible;
                    }
                }
                else {
                    // A null link only hides the custom image; the link view keeps whatever state
                    // it already had.
                    customImage.Visibility = Android.Views.ViewStates.Gone;
                }
            }
        }
    }
}
