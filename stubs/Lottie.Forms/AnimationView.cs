// Stand-in for the Lottie animation view: no animation renderer runs here, so it draws
// nothing. It keeps what the pages set and whether Play() or AutoPlay started it, for the
// stand-in phone's screen to show.
using Xamarin.Forms;

namespace Lottie.Forms
{
    public class AnimationView : View
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(string), typeof(AnimationView));

        public static readonly BindableProperty LoopProperty =
            BindableProperty.Create(nameof(Loop), typeof(bool), typeof(AnimationView), false);

        public static readonly BindableProperty AutoPlayProperty =
            BindableProperty.Create(nameof(AutoPlay), typeof(bool), typeof(AnimationView), false,
                propertyChanged: (view, oldValue, newValue) =>
                {
                    if ((bool)newValue)
                        ((AnimationView)view).PlayedBy = "AutoPlay";
                });

        public string Animation
        {
            get { return (string)GetValue(AnimationProperty); }
            set { SetValue(AnimationProperty, value); }
        }

        public bool Loop
        {
            get { return (bool)GetValue(LoopProperty); }
            set { SetValue(LoopProperty, value); }
        }

        public bool AutoPlay
        {
            get { return (bool)GetValue(AutoPlayProperty); }
            set { SetValue(AutoPlayProperty, value); }
        }

        /// <summary>
        /// "Play()" or "AutoPlay" once the animation has been started, else null.
        /// </summary>
        public string PlayedBy { get; private set; }

        public void Play()
        {
            PlayedBy = "Play()";
        }
    }
}
