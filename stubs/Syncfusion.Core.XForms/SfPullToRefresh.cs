// Stands in for Syncfusion's SfPullToRefresh (Syncfusion.SfPullToRefresh.XForms): a ContentView whose content can be pulled to refresh.
using System;
using Xamarin.Forms;

namespace Syncfusion.SfPullToRefresh.XForms
{
    public enum TransitionType { SlideOnTop, Push }

    public class PullingEventArgs : EventArgs
    {
        public double Progress { get; internal set; }
        public bool Cancel { get; set; }
    }

    public class SfPullToRefresh : ContentView
    {
        public static readonly BindableProperty IsRefreshingProperty = BindableProperty.Create(nameof(IsRefreshing), typeof(bool), typeof(SfPullToRefresh), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => { if ((bool)o && !(bool)n) ((SfPullToRefresh)b).Refreshed?.Invoke(b, EventArgs.Empty); });
        public static readonly BindableProperty TransitionModeProperty = BindableProperty.Create(nameof(TransitionMode), typeof(TransitionType), typeof(SfPullToRefresh), TransitionType.SlideOnTop);

        public event EventHandler<PullingEventArgs> Pulling;
        public event EventHandler Refreshing;
        public event EventHandler Refreshed;

        public bool IsRefreshing { get => (bool)GetValue(IsRefreshingProperty); set => SetValue(IsRefreshingProperty, value); }
        public TransitionType TransitionMode { get => (TransitionType)GetValue(TransitionModeProperty); set => SetValue(TransitionModeProperty, value); }
        public View PullableContent { get => Content; set => Content = value; }

        /// <summary>Refreshes as if the content had been pulled all the way.</summary>
        public void StartRefreshing()
        {
            // A control that is not on a page is never drawn, so it cannot show a refresh.
            if (Parent == null) return;
            IsRefreshing = true;
            Refreshing?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The user pulls the content down and lets go.</summary>
        internal void Pull()
        {
            if (IsRefreshing) return;
            var args = new PullingEventArgs { Progress = 100 };
            Pulling?.Invoke(this, args);
            if (!args.Cancel) StartRefreshing();
        }
    }
}
