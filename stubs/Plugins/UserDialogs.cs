// Stands in for Acr.UserDialogs (UserDialogs, ToastConfig): prints the loading text and toasts the phone would show.
using System;
using System.Drawing;

namespace Acr.UserDialogs
{
    public enum ToastPosition { Bottom, Top }

    public class ToastConfig
    {
        public ToastConfig(string message) { Message = message; }

        public string Message { get; set; }
        public TimeSpan Duration { get; set; } = TimeSpan.FromSeconds(3);
        public ToastPosition Position { get; set; }
        public Color? BackgroundColor { get; set; }
        public Color? MessageTextColor { get; set; }

        public ToastConfig SetDuration(int millis) { Duration = TimeSpan.FromMilliseconds(millis); return this; }
        public ToastConfig SetPosition(ToastPosition position) { Position = position; return this; }
        public ToastConfig SetBackgroundColor(Color color) { BackgroundColor = color; return this; }
        public ToastConfig SetMessageTextColor(Color color) { MessageTextColor = color; return this; }
    }

    public interface IUserDialogs
    {
        void ShowLoading(string title = null);
        void HideLoading();
        IDisposable Toast(ToastConfig config);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; } = new ConsoleDialogs();

        sealed class ConsoleDialogs : IUserDialogs
        {
            public void ShowLoading(string title = null) => Console.WriteLine("[device] loading: " + title);

            /// <summary>
            /// A no-op here, where the real call closes the loading dialog.
            /// </summary>
            public void HideLoading() { }

            public IDisposable Toast(ToastConfig config)
            {
                Console.WriteLine("[device] toast: " + config.Message);
                return new Shown();
            }

            /// <summary>
            /// Disposing does nothing here, whereas the real toast's disposable dismisses it early.
            /// </summary>
            sealed class Shown : IDisposable { public void Dispose() { } }
        }
    }
}
