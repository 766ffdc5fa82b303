/*
 * Builds a header-and-content panel that opens and closes on header taps. init inflates the
 * header, an optional default header, a rotating arrow and optional content into the frames of a
 * base layout. There are two ways to open and close it. ShowNow and HideNow, used by taps, resize
 * the content at once and set the arrow's rotation. Show and Hide, used by the Opened setter, run
 * the height animations together with an arrow rotation animation. All four share the _opened
 * flag, return early when the state already matches, and report changes through OnExpandedChanged.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Binding.BindingContext;

using System;

// Implementa un panel expandible (acordeón) que se despliega o se pliega al pulsar sobre la cabecera.
// Atributos del layout:
// 1) header (obligatorio): layout de la cabecera que se muestra siempre.
// 2) headerDefault (opcional): layout adicional de cabecera, visible según IsDefaultHeaderVisible.
// 3) content (opcional): layout del contenido que se muestra y oculta con animación.
// También admite expandedByDefault y duration (duración de la animación).
namespace TorteZa.Droid
{
    public class ExpandableLayout : RelativeLayout, View.IOnClickListener
    {

        /// <summary>
        /// Hiding uses Invisible rather than Gone, so the default header keeps its measured size in
        /// the header frame.
        /// </summary>
        public bool IsDefaultHeaderVisible {
            get => _isDefaultHeaderVisible;
            set {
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
        /// The class only writes this flag: true when a header tap closes the panel, false when a
        /// tap opens it or Hide runs.
        /// </summary>
        public bool CloseByUser
        {
            get => _closeByUser;
            set => _closeByUser = value;
        }

        /// <summary>
        /// Set when Show or Hide starts an animation and cleared by a Handler callback after
        /// duration milliseconds. While it is set, further Show or Hide calls change only the flags
        /// and do not animate.
        /// </summary>
        private bool isAnimationRunning = false;
        /// <summary>
        /// Animation length in milliseconds, read in init with the platform short animation time as
        /// fallback. The arrow rotation runs 100 ms longer than this.
        /// </summary>
        private int duration;

        private FrameLayout contentLayout;
        private FrameLayout headerLayout;
        private ImageView decorImage;

        private bool expandedByDefault;
        private bool _opened;
        private bool _isDefaultHeaderVisible = true;
        private bool _closeByUser = true;
        private bool _isEnabled = true;

        private View headerView;
        private View defaultHeaderView;

        /// <summary>
        /// A public delegate field rather than an event. It fires on every enabled header tap, with
        /// null args, before the panel toggles.
        /// </summary>
        public EventHandler Click;
        /// <summary>
        /// Receives true on opening and false on closing, from both the animated and the instant
        /// paths.
        /// </summary>
        public EventHandler<bool> OnExpandedChanged;

        /// <summary>
        /// Goes through the animated Show and Hide. Both already set _opened, so the assignment
        /// after them only repeats the new value.
        /// </summary>
        public bool Opened
        {
            get
            {
                return _opened;
            }
            set
            {
                if (value != _opened)
                {
                    if (value)
                    {
                        Show();
                    }
                    else
                    {
                        Hide();
                    }
                    _opened = value;
                }
            }
        }

        /// <summary>
        /// This constructor and the Context-only one skip init, so no header, content or arrow
        /// views are created.
        /// </summary>
        public ExpandableLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ExpandableLayout(Context context) : base(context)
        {
        }

        public ExpandableLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init(context, attrs);
        }

        public ExpandableLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            init(context, attrs);
        }

        private void init(Context context, IAttributeSet attrs)
        {
            // Inflates the base layout into this view; it supplies the header and content frames
            // looked up here.
            View mainView = Inflate(context, 2131561029, this);
            headerLayout = mainView.FindViewById<FrameLayout>(2131363689);

            TypedArray styledAttrs = context.ObtainStyledAttributes(attrs, Resource.Styleable.ExpandableLayout);
            // Values are read by index from the ExpandableLayout styleable. The layout resource
            // ids default to -1 when an attribute is absent.
            expandedByDefault = styledAttrs.GetBoolean(3, false);

            int declareHeaderLayout = styledAttrs.GetResourceId(4, -1);
            int headerDefaultLayout = styledAttrs.GetResourceId(1, -1);
            int declareContentLayout = styledAttrs.GetResourceId(0, -1);

            contentLayout = mainView.FindViewById<FrameLayout>(2131363688);

            // The header layout is the only required attribute; without it, init throws before any
            // header is inflated.
            if (declareHeaderLayout == -1)
                throw new Exception("HeaderLayout cannot be null!");

            // In the layout editor, init stops here, so only the base layout is drawn.
            if (this.IsInEditMode)
                return;

            duration = styledAttrs.GetInt(2, Context.Resources.GetInteger(Android.Resource.Integer.ConfigShortAnimTime));

            // Structuring the parts of the expanded control.
            headerView = View.Inflate(context, declareHeaderLayout, null);
            headerLayout.AddView(headerView);

            // The default header is added to the same frame after the header, so it is stacked on
            // top of it.
            if (headerDefaultLayout != -1)
            {
                defaultHeaderView = View.Inflate(context, headerDefaultLayout, null);
                headerLayout.AddView(defaultHeaderView);
            }

            // Put image design to the header (colapser)
            decorImage = CreateImageViewDecor(context);
            headerLayout.AddView(decorImage);

            // Attach a tag to the expanded control
            Tag = typeof(ExpandableLayout).Name;

            // Is there a defined inner view?
            if (declareContentLayout != -1)
            {
                View innerView = View.Inflate(context, declareContentLayout, null);
                // The content fills its frame, and the frame's height is what the animations and
                // the instant paths change.
                innerView.LayoutParameters = new ViewGroup.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
                contentLayout.AddView(innerView);
                // The frame starts Gone unless expandedByDefault is set. Without a content
                // attribute, it keeps the visibility from the base layout.
                contentLayout.Visibility = expandedByDefault ? ViewStates.Visible : ViewStates.Gone;
            }

            // The open state starts from the attribute, so the first tap or Opened assignment
            // toggles from the matching side.
            _opened = expandedByDefault;

            if (expandedByDefault)
            {
                // A zero-length, zero-angle rotation with FillAfter leaves the arrow at the 180 degrees
                // set by RotateDecorImage on the first draw.
                RotateAnimation anim = new RotateAnimation(0, 0, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
                anim.Interpolator = new AccelerateDecelerateInterpolator();
                anim.FillAfter = true;
                anim.Duration = 0;
                decorImage.StartAnimation(anim);

                RotateDecorImage();
            }

            // Only taps on the header frame toggle the panel.
            headerLayout.SetOnClickListener(this);
        }

        /// <summary>
        /// Replaces whatever content init added with a view inflated through MvvmCross binding, so
        /// its bindings attach to the given owner. Its visibility follows expandedByDefault, not
        /// the current open state.
        /// </summary>
        public void SetBindedContentView(int contentId, IMvxBindingContextOwner mvxBindingContext)
        {
            // Structuring the parts of the expanded control.
            View view = mvxBindingContext.BindingInflate(contentId, null);
            view.LayoutParameters = new ViewGroup.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
            ContentLayout.RemoveAllViews();
            ContentLayout.AddView(view);
            ContentLayout.Visibility = expandedByDefault ? ViewStates.Visible : ViewStates.Gone;
        }

        private ImageView CreateImageViewDecor(Context context)
        {
            // Pins the arrow to the right edge, centred vertically, with a 16 dp right margin
            // converted to pixels.
            FrameLayout.LayoutParams param = new FrameLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            param.Gravity = GravityFlags.Right | GravityFlags.CenterVertical;
            param.RightMargin = DimensionHelper.DipToPx(context, 16f);

            ImageView imageView = new ImageView(context);
            imageView.SetImageResource(2131231487);
            imageView.SetColorFilter(Resources.GetColor(2131099745));

            imageView.LayoutParameters = param;
            return imageView;
        }

        /// <summary>
        /// Header taps use the instant paths, not the animated ones, and record in CloseByUser
        /// whether the user closed the panel.
        /// </summary>
        public void OnClick(View v)
        {
            if (!_isEnabled) {
                return;
            }

            Click?.Invoke(this, null);
            if (_opened)
            {
                HideNow();
                CloseByUser = true;
            }
            else
            {
                ShowNow();
                CloseByUser = false;
            }
            // Looks three levels up the view tree. When that ancestor is a
            // NonScrollableRemeasurableMvxListView, its height is recomputed so the list fits the
            // panel's new size.
            var stack = Parent.Parent.Parent;
            if (stack is NonScrollableRemeasurableMvxListView nonScrollableRemeasurableMvxListView)
                nonScrollableRemeasurableMvxListView.JustifyListViewHeightBasedOnChildren();
        }

        /// <summary>
        /// Disabling makes OnClick ignore taps and removes the arrow with Gone; enabling shows the
        /// arrow again. The panel itself is neither opened nor closed.
        /// </summary>
        public bool IsEnabled {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
                if (!IsEnabled)
                {
                    decorImage.Visibility = ViewStates.Gone;
                    return;
                }
                decorImage.Visibility = ViewStates.Visible;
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
        /// The animated close. OnExpandedChanged fires first, then the collapse and arrow
        /// animations start unless one is still running.
        /// </summary>
        public void Hide()
        {
            if (!_opened)
            {
                return;
            }

            OnExpandedChanged?.Invoke(this, false);
            if (!isAnimationRunning)
            {
                Collapse(contentLayout);
                isAnimationRunning = true;
                // Clears the running flag after duration ms. The next animated call depends on
                // this timer, not on the end of the animation itself.
                new Handler().PostDelayed(
                    new RunnableAnonymousInnerClassHelper(new Action(() =>
                    {
                        isAnimationRunning = false;
                    })), duration
                );
            }

            // A programmatic close always leaves CloseByUser false, unlike a header tap.
            CloseByUser = false;
            _opened = false;
        }

        /// <summary>
        /// Animates from the current measured height down to zero and hides the view on the last
        /// frame. The arrow turns from 180 back to 0 degrees and stays there because of FillAfter.
        /// </summary>
        private void Collapse(View v)
        {
            _opened = false;

            // Uses the height from the last measure pass, so a view that was never measured
            // collapses from 0.
            int finalHeight = v.MeasuredHeight;

            CollapseViewAnimation anim = new CollapseViewAnimation(v, finalHeight);
            anim.Duration = duration;
            v.StartAnimation(anim);

            RotateAnimation rotate = new RotateAnimation(180, 0, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
            rotate.Interpolator = new AccelerateDecelerateInterpolator();
            rotate.FillAfter = true;
            rotate.Duration = duration + 100;
            decorImage.StartAnimation(rotate);
        }

        public void HideNow()
        {
            if (!_opened)
            {
                return;
            }
            contentLayout.LayoutParameters.Height = 0;
            contentLayout.Invalidate();
            contentLayout.Visibility = ViewStates.Gone;
            // Must come before RotateDecorImage, which picks the angle from _opened.
            _opened = false;
            RotateDecorImage();
            OnExpandedChanged?.Invoke(this, false);
        }

        /// <summary>
        /// The animated open. It mirrors Hide, except that CloseByUser is left as it is.
        /// </summary>
        public void Show()
        {
            if (_opened)
            {
                return;
            }

            OnExpandedChanged?.Invoke(this, true);

            if (!isAnimationRunning)
            {
                Expand(contentLayout);
                isAnimationRunning = true;
                new Handler().PostDelayed(
                    new RunnableAnonymousInnerClassHelper(new Action(() =>
                    {
                        isAnimationRunning = false;
                    })), duration
                );
            }

            _opened = true;
        }

        /// <summary>
        /// Sets the arrow's Rotation property from _opened: 180 degrees when open, 0 when closed.
        /// </summary>
        private void RotateDecorImage()
        {
            if (_opened)
            {
                decorImage.Rotation = 180;
                return;
            }

            decorImage.Rotation = 0;
        }

        /// <summary>
        /// Measures the content to find its natural height, then makes it visible at height 0 so
        /// the animation can grow it to that height.
        /// </summary>
        private void Expand(View v)
        {
            _opened = true;

            v.Measure(LayoutParams.MatchParent, LayoutParams.WrapContent);
            var targetHeight = v.MeasuredHeight;
            v.LayoutParameters.Height = 0;
            v.Visibility = ViewStates.Visible;

            ExpandViewAnimation anim = new ExpandViewAnimation(v, targetHeight);
            anim.Duration = duration;
            v.StartAnimation(anim);

            RotateAnimation rotate = new RotateAnimation(0, 180, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
            rotate.Interpolator = new AccelerateDecelerateInterpolator();
            rotate.FillAfter = true;
            rotate.Duration = duration + 100;
            decorImage.StartAnimation(rotate);
        }

        /// <summary>
        /// The instant open. It makes the content visible at WrapContent height, then reports true
        /// and turns the arrow to 180; it does nothing when the panel is already open.
        /// </summary>
        public void ShowNow()
        {
            if (!_opened)
            {
                contentLayout.Visibility = ViewStates.Visible;
                _opened = true;
                contentLayout.LayoutParameters.Height = LayoutParams.WrapContent;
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
            get
            {
                return contentLayout;
            }
        }
    }

    /// <summary>
    /// Grows a view's layout height in step with the animation, then switches it to WrapContent on
    /// the last frame so later content changes can resize it.
    /// </summary>
    public class ExpandViewAnimation : Animation
    {
        View view;
        int targetHeight;

        public ExpandViewAnimation(View view, int targetHeight)
        {
            this.view = view;
            this.targetHeight = targetHeight;
            Interpolator = new AccelerateInterpolator();
        }

        protected override void ApplyTransformation(float interpolatedTime, Transformation t)
        {
            // Example: with targetHeight 300, the accelerate interpolator gives 0.25 at half the
            // duration, so the height is 75 px; at 1 it becomes WrapContent, not 300.
            view.LayoutParameters.Height = interpolatedTime == 1 ? ViewGroup.LayoutParams.WrapContent : (int)(targetHeight * interpolatedTime);
            view.RequestLayout();
        }

        public override bool WillChangeBounds()
        {
            return true;
        }
    }

    /// <summary>
    /// Shrinks a view's height toward zero and marks it Gone on the last frame. The height is left
    /// small, so the next open sets it again, as Expand and ShowNow do.
    /// </summary>
    public class CollapseViewAnimation : Animation
    {
        View view;
        int initialHeight;

        public CollapseViewAnimation(View view, int initialHeight)
        {
            this.view = view;
            this.initialHeight = initialHeight;
            Interpolator = new AccelerateInterpolator();
        }

        protected override void ApplyTransformation(float interpolatedTime, Transformation t)
        {
            if (interpolatedTime == 1)
            {
                view.Visibility = ViewStates.Gone;
            }
            else
            {
                // Example: initialHeight 300 at interpolatedTime 0.25 gives 300 - 75 = 225 px.
                view.LayoutParameters.Height = initialHeight - (int)(initialHeight * interpolatedTime);
                view.RequestLayout();
            }
        }

        public override bool WillChangeBounds()
        {
            return true;
        }
    }

    /// <summary>
    /// Adapts a .NET Action to Java's IRunnable so it can be posted to an Android Handler; a null
    /// action makes Run do nothing.
    /// </summary>
    public class RunnableAnonymousInnerClassHelper : Java.Lang.Object, Java.Lang.IRunnable
    {
        Action mOnRunAction;
        public RunnableAnonymousInnerClassHelper(Action onRun)
        {
            mOnRunAction = onRun;
        }

        public void Run()
        {
            mOnRunAction?.Invoke();
        }
    }
}
