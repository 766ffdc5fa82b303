/*
 * A single tutorial page that shows one image. NewInstance serializes the item view model to JSON
 * into the fragment's arguments. OnCreate reads it back, and OnResume decodes its image bytes into
 * a bitmap, falling back to the login_top drawable when there are none. Keeping the model as a
 * string in the Bundle lets the system recreate the fragment from its arguments alone.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using Java.Lang;
using Newtonsoft.Json;
using AndroidX.Fragment.App;

namespace TorteZa.Droid.Views
{
    public class TutorialItemFragment : Fragment
    {
        TutorialItemViewModel mViewModel;
        private const string VIEWMODEL_KEY = "viewmodel";
        ImageView mImageView;

        public static TutorialItemFragment NewInstance(TutorialItemViewModel vm)
        {
            var tutorialItemFragment = new TutorialItemFragment();
            Bundle args = new Bundle();
            // A null model leaves the arguments without the key. OnCreate then keeps mViewModel
            // null, and the fallback image is shown.
            if (vm != null)
            {
                var serializeViewModel = JsonConvert.SerializeObject(vm);
                args.PutString(VIEWMODEL_KEY, serializeViewModel);
            }
            tutorialItemFragment.Arguments = args;
            return tutorialItemFragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            if (Arguments != null)
            {
                var serializedVM = Arguments.GetString(VIEWMODEL_KEY, "");
                if (!string.IsNullOrEmpty(serializedVM))
                {
                    // The JSON round trip gives this fragment its own copy, so changes to the
                    // original view model do not reach it.
                    mViewModel = JsonConvert.DeserializeObject<TutorialItemViewModel>(serializedVM);
                }
            }

            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflating with a null parent means the container's layout parameters are not applied
            // to the root view.
            var view = inflater.Inflate(Resource.Layout.TutorialItemList, null);
            mImageView = view.FindViewById<ImageView>(Resource.Id.imageImage);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // A new bitmap is decoded on every resume, from the bytes or from the resource.
            var image = mViewModel?.ImageByteArray != null ? BitmapFactory.DecodeByteArray(mViewModel.ImageByteArray, 0, mViewModel.ImageByteArray.Length) : BitmapFactory.DecodeResource(Context.Resources, Resource.Drawable.login_top);
            mImageView.SetImageBitmap(image);
        }

        private void RecycleImageBitmap()
        {
            if (mImageView != null)
            {
                Drawable drawable = mImageView.Drawable;
                if (drawable is BitmapDrawable bd)
                {
                    bd.Bitmap.Recycle();
                }
            }
        }
    }
}
