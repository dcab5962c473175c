// Stand-in for WpfAnimatedGif: ImageBehavior, the attached properties that animate a GIF shown
// in an Image. The program sets only how often the animation repeats and listens for its end;
// it gives no animated source, and the stand-in animates nothing, so AnimationCompleted is
// raised by nothing here.
using System.Windows;
using System.Windows.Media.Animation;

namespace WpfAnimatedGif
{
    public static class ImageBehavior
    {
        public static readonly DependencyProperty RepeatBehaviorProperty = DependencyProperty.RegisterAttached(
            "RepeatBehavior", typeof(RepeatBehavior), typeof(ImageBehavior), new PropertyMetadata(default(RepeatBehavior)));

        public static readonly RoutedEvent AnimationCompletedEvent = EventManager.RegisterRoutedEvent(
            "AnimationCompleted", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ImageBehavior));

        public static RepeatBehavior GetRepeatBehavior(DependencyObject obj)
        {
            return (RepeatBehavior)obj.GetValue(RepeatBehaviorProperty);
        }

        public static void SetRepeatBehavior(DependencyObject obj, RepeatBehavior value)
        {
            obj.SetValue(RepeatBehaviorProperty, value);
        }

        public static void AddAnimationCompletedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            (d as UIElement)?.AddHandler(AnimationCompletedEvent, handler);
        }

        public static void RemoveAnimationCompletedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            (d as UIElement)?.RemoveHandler(AnimationCompletedEvent, handler);
        }
    }
}
