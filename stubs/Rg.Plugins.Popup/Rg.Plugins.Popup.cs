// Stand-in for the Rg.Plugins.Popup package (not served by NuGet here): a PopupPage, the animation
// that pages set, and a real popup stack that pages push and pop. A popup overlays the page below it,
// so that page is not sent Disappearing or Appearing. The stand-in phone listens to Pushed to set up
// the popup for the platform (alerts), and shows the top of PopupStack.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Enums
{
    // Where a popup moves in from or out to.
    public enum MoveAnimationOptions { Center, Left, Right, Top, Bottom }
}

namespace Rg.Plugins.Popup.Animations
{
    public interface IPopupAnimation { }

    // Holds the values of the scale-and-move animation that a popup page sets in XAML.
    public class ScaleAnimation : IPopupAnimation
    {
        public MoveAnimationOptions PositionIn { get; set; } = MoveAnimationOptions.Center;
        public MoveAnimationOptions PositionOut { get; set; } = MoveAnimationOptions.Center;
        public double ScaleIn { get; set; } = 0.8;
        public double ScaleOut { get; set; } = 0.8;
        public uint DurationIn { get; set; } = 200;
        public Easing EasingIn { get; set; } = Easing.SinOut;
    }
}

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupPage),
                defaultValueCreator: bindable => new ScaleAnimation());

        public IPopupAnimation Animation { get => (IPopupAnimation)GetValue(AnimationProperty); set => SetValue(AnimationProperty, value); }

        // True while the current push or pop is animated and the page has an Animation.
        public bool IsAnimationEnabled { get; private set; }

        protected virtual void OnAppearingAnimationBegin() { }

        protected virtual Task OnAppearingAnimationEndAsync() => Task.CompletedTask;

        protected virtual Task OnDisappearingAnimationBeginAsync() => Task.CompletedTask;

        internal Task AppearAsync(bool animate)
        {
            IsAnimationEnabled = animate && Animation != null;
            OnAppearingAnimationBegin();
            SendAppearing();
            return OnAppearingAnimationEndAsync();
        }

        // Disappearing is sent at once; the page's own closing animation may finish later.
        internal Task DisappearAsync(bool animate)
        {
            IsAnimationEnabled = animate && Animation != null;
            SendDisappearing();
            return OnDisappearingAnimationBeginAsync();
        }
    }
}

namespace Rg.Plugins.Popup.Services
{
    public interface IPopupNavigation
    {
        // Raised with the page once it is on the stack, before its appearing hooks run.
        event EventHandler<PopupPage> Pushed;

        // Bottom first; the last one is shown.
        IReadOnlyList<PopupPage> PopupStack { get; }

        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
        Task PopAllAsync(bool animate = true);
        Task RemovePageAsync(PopupPage page, bool animate = true);
    }

    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupStackNavigation();
    }

    internal class PopupStackNavigation : IPopupNavigation
    {
        readonly List<PopupPage> _stack = new List<PopupPage>();

        public event EventHandler<PopupPage> Pushed;

        public IReadOnlyList<PopupPage> PopupStack
        {
            get { lock (_stack) return _stack.ToArray(); }
        }

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            if (page == null)
                throw new ArgumentNullException(nameof(page));
            lock (_stack)
            {
                if (_stack.Contains(page))
                    throw new InvalidOperationException("The page has been pushed already.");
                _stack.Add(page);
            }
            page.Parent = Application.Current;
            Pushed?.Invoke(this, page);
            return page.AppearAsync(animate);
        }

        public Task PopAsync(bool animate = true)
        {
            PopupPage top;
            lock (_stack)
                top = _stack.LastOrDefault();
            if (top == null)
                throw new InvalidOperationException("No popup to pop.");
            return RemovePageAsync(top, animate);
        }

        public Task PopAllAsync(bool animate = true)
        {
            return Task.WhenAll(PopupStack.Reverse().Select(page => RemovePageAsync(page, animate)).ToList());
        }

        // The page leaves the stack at once (the screen then shows what is below it); the task ends
        // when the page's closing animation has finished.
        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (page == null)
                throw new ArgumentNullException(nameof(page));
            lock (_stack)
            {
                if (!_stack.Remove(page))
                    throw new InvalidOperationException("The page is not in the popup stack.");
            }
            return page.DisappearAsync(animate);
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    using Rg.Plugins.Popup.Services;

    public static class NavigationExtensions
    {
        public static Task PushPopupAsync(this INavigation navigation, PopupPage page, bool animate = true)
        {
            return PopupNavigation.Instance.PushAsync(page, animate);
        }

        public static Task RemovePopupPageAsync(this INavigation navigation, PopupPage page, bool animate = true)
        {
            return PopupNavigation.Instance.RemovePageAsync(page, animate);
        }
    }
}
