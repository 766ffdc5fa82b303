/*
 * Builds a collapsible section whose header holds one right-aligned control, either a rotating
 * arrow, a "Modificar" label or a "Cancelar" label, above a content frame that opens and closes.
 * init inflates the frame layout and reads the header, default header, content and duration
 * attributes. It stacks the header view, the optional default header, the arrow and both labels in
 * the same header frame, so visibility alone decides which control shows. Any click on those three
 * controls goes to OnClick, which either runs the matching command or toggles the content at once
 * through ShowNow or HideNow. Opened instead goes through Show and Hide, which animate the height
 * and the arrow. _opened is the open flag all these paths read and write, and OnExpandedChanged
 * reports each change.
 */
using System;
using Android.Animation;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.App;
using Android.Provider;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.Core.Content;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using TorteZa.Core;

namespace TorteZa.Droid
{
    /// <summary>
    /// The view properties below touch the header's child views, so they need init to have run;
    /// only the two constructors that take an IAttributeSet call it.
    /// </summary>
    public class ExpandableModificarCancelarLayout : RelativeLayout, View.IOnClickListener
    {

        private bool _isDefaultHeaderVisible = true;

        public bool IsDefaultHeaderVisible
        {
            get
            {
                return _isDefaultHeaderVisible;
            }
            set
            {
                // Hiding uses Invisible rather than Gone, so the default header keeps its space in
                // the header frame; defaultHeaderView exists only when the defaultHeaderLayout
                // attribute was given.
                _isDefaultHeaderVisible = value;
                if (value)
                {
                    defaultHeaderView.Visibility = ViewStates.Visible;
                }
                else
                {
                    defaultHeaderView.Visibility = ViewStates.Invisible;
                }
            }
        }
        /// <summary>
        /// Set for duration milliseconds after Show or Hide starts an animation; while it is set,
        /// further Show or Hide calls start no new animation but still change _opened.
        /// </summary>
        private bool isAnimationRunning;

        /// <summary>
        /// Animation length in milliseconds, taken from the duration attribute or the platform's
        /// medium animation time; the arrow rotation runs 100 ms longer.
        /// </summary>
        private int duration;

        private FrameLayout contentLayout;

        private FrameLayout headerLayout;

        private ImageView decorImage;

        /// <summary>
        /// Raised with null event args, and only when a click toggles the content rather than
        /// running a command.
        /// </summary>
        public EventHandler Click;

        private bool expandedByDefault;
        private CustomTextView modificar;
        private CustomTextView cancelar;
        private bool _modificarVisible;

        private bool _cancelarVisible;

        private IMvxAsyncCommand _cancelarCommand;
        
        private IMvxAsyncCommand _modificarCommand;

        private bool _closeByUser = true;

        private bool _isEnabled = true;

        public bool ModificarVisible
        {
            get
            {
                return _modificarVisible;
            }
            set
            {
                _modificarVisible = value;
                // Showing the label always hides the arrow, even while IsEnabled is false; hiding
                // it brings the arrow back only if Cancelar is hidden too and the view is enabled,
                // because arrow, Modificar and Cancelar share one spot.
                if (value)
                {
                    modificar.Visibility = ViewStates.Visible;
                    decorImage.Visibility = ViewStates.Invisible;
                }
                else
                {
                    modificar.Visibility = ViewStates.Invisible;
                    decorImage.Visibility = (!CancelarVisible && IsEnabled) ? ViewStates.Visible : ViewStates.Invisible;
                }
            }
        }
        public bool CancelarVisible
        {
            get
            {
                return _cancelarVisible;
            }
            set
            {
                _cancelarVisible = value;
                // Mirrors ModificarVisible: for example, with Modificar already hidden and
                // IsEnabled true, setting this to false makes the arrow visible again.
                if (value)
                {
                    cancelar.Visibility = ViewStates.Visible;
                    decorImage.Visibility = ViewStates.Invisible;
                }
                else
                {
                    cancelar.Visibility = ViewStates.Invisible;
                    decorImage.Visibility = (!ModificarVisible && IsEnabled) ? ViewStates.Visible : ViewStates.Invisible;
                }
            }
        }
        

        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                return _cancelarCommand;
            }
            set
            {
                _cancelarCommand = value;
            }
        }

        public IMvxAsyncCommand ModificarCommand
        {
            get
            {
                return _modificarCommand;
            }
            set
            {
                _modificarCommand = value;
            }
        }

        /// <summary>
        /// Receives true on opening and false on closing; Show and Hide raise it before the
        /// animation starts, ShowNow and HideNow only after the state has changed.
        /// </summary>
        public EventHandler<bool> OnExpandedChanged;

        public bool CloseByUser
        {
            get
            {
                return _closeByUser;
            }
            set
            {
                _closeByUser = value;
            }

        }

        private bool _opened;

        public bool Opened
        {
            get
            {
                return _opened;
            }
            set
            {
                // Only a real change calls Show or Hide, and they set _opened themselves, so the
                // backing field is not written here.
                if (value != _opened)
                {
                    if (value)
                        Show();
                    else
                        Hide();
                }
            }
        }

        private View headerView;
        private View defaultHeaderView;

        /// <summary>
        /// Runtime handle constructor; like the Context-only one, it does not call init.
        /// </summary>
        public ExpandableModificarCancelarLayout(IntPtr a, global::Android.Runtime.JniHandleOwnership b) : base(a, b)
        {
        }

        public ExpandableModificarCancelarLayout(Context context) : base(context)
        {
        }

        public ExpandableModificarCancelarLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init(context, attrs);
        }

        public ExpandableModificarCancelarLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            init(context, attrs);
        }

        void init(Context context, IAttributeSet attrs)
        {
            // Inflates the fixed frame into this view; the header and content frames found next
            // come from it, and the attribute-supplied layouts are added into them.
            var view = View.Inflate(context, Resource.Layout.expandable_modificar_cancelar_layout, this);
            headerLayout = (FrameLayout)view.FindViewById(Resource.Id.expandable_modificar_cancelaar_layout_header);

            TypedArray ta = context.ObtainStyledAttributes(attrs, Resource.Styleable.ExpandableLayout);

            expandedByDefault = ta.GetBoolean(Resource.Styleable.ExpandableLayout_expandOnDisplay, false);

            int headerId = ta.GetResourceId(Resource.Styleable.ExpandableLayout_headerLayout, -1);
            int defaultHeaderId = ta.GetResourceId(Resource.Styleable.ExpandableLayout_defaultHeaderLayout, -1);
            int contentId = ta.GetResourceId(Resource.Styleable.ExpandableLayout_contentLayout, -1);

            contentLayout = (FrameLayout)view.FindViewById(Resource.Id.expandable_modificar_cancelar_layout_content);

            // headerLayout is required; this check comes before the edit-mode return, so a missing
            // attribute also fails in the layout editor.
            if (headerId == -1)
            {
                throw new Exception("HeaderLayout cannot be null!");
            }

            // In the layout editor only the two frames are set up; the arrow, the labels and the
            // inflated header and content are skipped.
            if (IsInEditMode)
            {
                return;
            }

            duration = ta.GetInt(Resource.Styleable.ExpandableLayout_duration, Context.Resources.GetInteger(Android.Resource.Integer.ConfigMediumAnimTime));

            headerView = View.Inflate(context, headerId, null);

            // Children added to the header FrameLayout stack in order, so the default header, when
            // present, draws over headerView, and the arrow and labels draw over both.
            headerLayout.AddView(headerView);
            if (defaultHeaderId != -1)
            {
                defaultHeaderView = View.Inflate(context, defaultHeaderId, null);
                headerLayout.AddView(defaultHeaderView);
            }

            // Created while both label flags are still false, so the arrow starts visible and the
            // labels start invisible.
            decorImage = CreateImageViewDecor(context);

            headerLayout.AddView(decorImage);

            // Tags the view with the simple name of the ExpandableLayout type, not the name of
            // this class.
            this.Tag = typeof(ExpandableLayout).Name;

            if (contentId != -1)
            {
                View content = View.Inflate(context, contentId, null);
                content.LayoutParameters = new ViewGroup.LayoutParams(
                    ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                contentLayout.AddView(content);

                // Collapsed content is Gone and takes no height until Expand or ShowNow shows it;
                // without a contentLayout attribute the frame keeps its inflated visibility, yet
                // _opened still follows expandOnDisplay.
                contentLayout.Visibility = expandedByDefault ? ViewStates.Visible : ViewStates.Gone;
            }
            _opened = expandedByDefault;
            if (expandedByDefault)
            {
                // RotateDecorImage clears this zero-duration rotation and turns the arrow for an
                // initially expanded section through its Rotation property, with no visible motion.
                RotateAnimation rotate =
                    new RotateAnimation(0, 180, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
                rotate.Interpolator = new AccelerateDecelerateInterpolator();
                rotate.FillAfter = true;
                rotate.Duration = 0;
                decorImage.StartAnimation(rotate);
                RotateDecorImage();

            }

            modificar = CreateModificarTextView(context);
            headerLayout.AddView(modificar);

            cancelar = CreateCancelarTextView(context);
            headerLayout.AddView(cancelar);

            // All three controls share this listener; OnClick ignores which one was tapped and
            // picks its action from the visibility flags.
            decorImage.SetOnClickListener(this);
            modificar.SetOnClickListener(this);
            cancelar.SetOnClickListener(this);

        }

        /// <summary>
        /// Uses the arrow's placement (right-aligned, vertically centred, 16 dp right margin
        /// converted to pixels), so the label replaces the arrow in place.
        /// </summary>
        private CustomTextView CreateModificarTextView(Context context)
        {
            FrameLayout.LayoutParams layoutParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            layoutParams.Gravity = Android.Views.GravityFlags.CenterVertical | Android.Views.GravityFlags.Right;
            layoutParams.RightMargin = DimensionHelper.DipToPx(context, 16);

            CustomTextView text = new CustomTextView(context);
            text.LayoutParameters = layoutParams;
            text.Text = "Modificar";
            text.SetAllCaps(false);

            text.SetTextAppearance(Resource.Style.AppTextViewTalvotix);

            text.Visibility = ModificarVisible ? ViewStates.Visible : ViewStates.Invisible;
            return text;
        }

        /// <summary>
        /// Built the same way as the Modificar label and placed in the same spot.
        /// </summary>
        private CustomTextView CreateCancelarTextView(Context context)
        {
            FrameLayout.LayoutParams layoutParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            layoutParams.Gravity = Android.Views.GravityFlags.CenterVertical | Android.Views.GravityFlags.Right;
            layoutParams.RightMargin = DimensionHelper.DipToPx(context, 16);

            CustomTextView text = new CustomTextView(context);
            text.LayoutParameters = layoutParams;
            text.Text = "Cancelar";
            text.SetAllCaps(false);

            text.SetTextAppearance(Resource.Style.AppTextViewTalvotix);

            text.Visibility = CancelarVisible ? ViewStates.Visible : ViewStates.Invisible;
            return text;
        }

        /// <summary>
        /// Replaces any content with a view inflated through the MvvmCross binding context, so its
        /// bindings resolve against that owner; visibility follows expandOnDisplay, not the current
        /// Opened state, and _opened is left unchanged.
        /// </summary>
        public void SetBindedContentView(int contentId, IMvxBindingContextOwner mvxBindingContext)
        {
            var view = mvxBindingContext.BindingInflate(contentId, null);
            view.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            ContentLayout.RemoveAllViews();
            ContentLayout.AddView(view);
            ContentLayout.Visibility = expandedByDefault ? ViewStates.Visible : ViewStates.Gone;
        }

        private ImageView CreateImageViewDecor(Context context)
        {
            FrameLayout.LayoutParams layoutParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            layoutParams.Gravity = Android.Views.GravityFlags.CenterVertical | Android.Views.GravityFlags.Right;
            layoutParams.RightMargin = DimensionHelper.DipToPx(context, 16);

            ImageView imageView = new ImageView(context);
            imageView.SetImageResource(Resource.Drawable.arrow_down);
            imageView.SetColorFilter(Resources.GetColor(Resource.Color.bb_inactive_color));
            imageView.LayoutParameters = layoutParams;
            if(ModificarVisible || CancelarVisible)
            {
                imageView.Visibility = ViewStates.Invisible;
            }
            else
            {
                imageView.Visibility = ViewStates.Visible;
            }
            return imageView;
        }

        public void OnClick(View v)
        {
            // A disabled view returns here, before any work, so the list notification at the end
            // is skipped as well.
            if (!_isEnabled)
                return;
            // Modificar takes priority when both labels are visible; a command runs only if it is
            // set and CanExecute allows it.
            if (ModificarVisible)
            {
                
                if (ModificarCommand != null && ModificarCommand.CanExecute())
                {
                    // ExecuteAsync is not awaited, so the click handler returns before the command
                    // completes.
                    ModificarCommand.ExecuteAsync();
                    
                }

            }
            else if (CancelarVisible)
            {
                if (CancelarCommand != null && CancelarCommand.CanExecute())
                {
                    CancelarCommand.ExecuteAsync();
                    
                }
            }

            else
            {
                // With neither label visible, the click toggles the content at once, without the
                // height animation.
                if (Click != null)
                    Click(this, null);
                if (_opened)
                {
                    HideNow();
                    CloseByUser = true;
                }
                else
                {
                    ShowNow();
                }
                CloseByUser = false;
            }

            // Looks three parents up; when that ancestor is a
            // NonScrollableRemeasurableMvxListView, it is notified after every handled click,
            // since the section's height may have changed.
            var parent = this.Parent.Parent.Parent;

            if (parent is NonScrollableRemeasurableMvxListView)
            {
                (parent as NonScrollableRemeasurableMvxListView).JustifyListViewHeightBasedOnChildren();
            }
        }
        /// <summary>
        /// Disabling hides the arrow and both labels; enabling restores them from the two flags,
        /// showing the arrow only when both flags are false.
        /// </summary>
        public bool IsEnabled
        {
            set
            {
                _isEnabled = value;
                if(!value)
                {
                    decorImage.Visibility = ViewStates.Invisible;
                    modificar.Visibility = ViewStates.Invisible;
                    cancelar.Visibility = ViewStates.Invisible;
                }
                else
                {
                    decorImage.Visibility = CancelarVisible || ModificarVisible ? ViewStates.Invisible : ViewStates.Visible;
                    modificar.Visibility = ModificarVisible ? ViewStates.Visible : ViewStates.Invisible;
                    cancelar.Visibility = CancelarVisible ? ViewStates.Visible : ViewStates.Invisible;
                }
            }
            get
            {
                return _isEnabled;
            }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
        }

        /// <summary>
        /// Animated close. Example: with duration 300, the height collapse runs 300 ms and the
        /// arrow turns back over 400 ms; another Show or Hide within those 300 ms starts no
        /// animation.
        /// </summary>
        public void Hide()
        {
            if (!_opened)
                return;
            OnExpandedChanged?.Invoke(this, false);
            if (!isAnimationRunning)
            {
                Collapse(contentLayout);
                isAnimationRunning = true;
                // Handler() binds to the calling thread's looper, so the flag is cleared on that
                // thread after duration ms.
                new Handler().PostDelayed(new RunnableAnonymousInnerClassHelper(() =>
                {
                    isAnimationRunning = false;
                })
                , duration);

            }
            CloseByUser = false;
            _opened = false;
        }
        /// <summary>
        /// Starts from the content's current measured height; FillAfter holds the arrow at 0
        /// degrees once the rotation ends.
        /// </summary>
        private void Collapse(View v)
        {
            _opened = false;
            int initialHeight = v.MeasuredHeight;

            CollapseViewAnimation anim = new CollapseViewAnimation(v, initialHeight);
            anim.Duration = duration;

            v.StartAnimation(anim);

            RotateAnimation rotate =
                new RotateAnimation(180, 0, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
            rotate.Interpolator = new AccelerateDecelerateInterpolator();
            rotate.FillAfter = true;
            rotate.Duration = duration + 100;
            decorImage.StartAnimation(rotate);
        }

        /// <summary>
        /// Closes without animation: height 0 and Gone collapse the frame, then RotateDecorImage
        /// turns the arrow through Rotation; an already closed view raises no event.
        /// </summary>
        public void HideNow()
        {
            if (_opened)
            {
                contentLayout.LayoutParameters.Height = 0;
                contentLayout.Invalidate();
                contentLayout.Visibility = ViewStates.Gone;
                _opened = false;
                RotateDecorImage();
                OnExpandedChanged?.Invoke(this, false);
            }
        }

        public void Show()
        {
            if (_opened)
                return;
            OnExpandedChanged?.Invoke(this, true);
            if (!isAnimationRunning)
            {
                Expand(contentLayout);
                isAnimationRunning = true;
                new Handler().PostDelayed(new RunnableAnonymousInnerClassHelper(() =>
                {
                    isAnimationRunning = false;
                })
                , duration);

            }


            _opened = true;
        }

        /// <summary>
        /// ClearAnimation first drops any filled RotateAnimation; a filled animation's transform is
        /// applied on top of Rotation, so leaving it would add its angle to the one set here.
        /// </summary>
        private void RotateDecorImage()
        {
            decorImage.ClearAnimation();
            if (_opened)
            {
                decorImage.Rotation = 180;
            }
            else
            {
                decorImage.Rotation = 0;
            }
        }

        /// <summary>
        /// Measures the content to get the height to grow to, then sets its height to 0 and makes
        /// it visible so the animation starts from nothing.
        /// </summary>
        private void Expand(View v)
        {
            _opened = true;
            v.Measure(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            int initialHeight = v.MeasuredHeight;
            v.LayoutParameters.Height = 0;
            v.Visibility = ViewStates.Visible;

            ExpandViewAnimation anim = new ExpandViewAnimation(v, initialHeight);

            anim.Duration = duration;

            v.StartAnimation(anim);

            RotateAnimation rotate =
                new RotateAnimation(0, 180, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
            rotate.Interpolator = new AccelerateDecelerateInterpolator();
            rotate.FillAfter = true;
            rotate.Duration = duration + 100;
            decorImage.StartAnimation(rotate);
            
        }

        /// <summary>
        /// Restores WrapContent height, undoing the 0 that HideNow leaves, so the content takes its
        /// natural size without animation.
        /// </summary>
        public void ShowNow()
        {
            if (!_opened)
            {
                contentLayout.Visibility = ViewStates.Visible;
                _opened = true;
                contentLayout.LayoutParameters.Height = ViewGroup.LayoutParams.WrapContent;
                contentLayout.Invalidate();

                OnExpandedChanged?.Invoke(this, true);
                RotateDecorImage();
            }
        }

        public FrameLayout HeaderLayout
        {
            get { return headerLayout; }
        }

        public FrameLayout ContentLayout
        {
            get { return contentLayout; }
        }

    }

}
