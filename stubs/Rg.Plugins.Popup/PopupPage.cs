// Stand-in for Rg.Plugins.Popup (PopupPage, PopupNavigation, the navigation extensions), which no
// registry serves: popups are kept on a stack that the host shows on top of the current page;
// pushing raises the page's Appearing, popping its Disappearing (while the page is still on top,
// as the platform does, so a nested pop of the same page does nothing).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
    }
}

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }

        Task PushAsync(PopupPage page, bool animate = true);

        Task PopAsync(bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new StackNavigation();

        private class StackNavigation : IPopupNavigation
        {
            private readonly List<PopupPage> _stack = new List<PopupPage>();
            private readonly HashSet<PopupPage> _removing = new HashSet<PopupPage>();

            public IReadOnlyList<PopupPage> PopupStack => _stack.ToArray();

            public Task PushAsync(PopupPage page, bool animate = true)
            {
                if (_stack.Contains(page))
                    throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");
                _stack.Add(page);
                page.SendAppearing();
                return Task.CompletedTask;
            }

            public Task PopAsync(bool animate = true)
            {
                if (_stack.Count == 0)
                    throw new IndexOutOfRangeException("No Page in PopupStack");
                var page = _stack[_stack.Count - 1];
                if (!_removing.Add(page))
                    return Task.CompletedTask;
                try
                {
                    page.SendDisappearing();
                }
                finally
                {
                    _stack.Remove(page);
                    _removing.Remove(page);
                }
                return Task.CompletedTask;
            }
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtension
    {
        public static Task PushPopupAsync(this INavigation sender, PopupPage page, bool animate = true)
        {
            return Services.PopupNavigation.Instance.PushAsync(page, animate);
        }

        public static Task PopPopupAsync(this INavigation sender, bool animate = true)
        {
            return Services.PopupNavigation.Instance.PopAsync(animate);
        }
    }
}
