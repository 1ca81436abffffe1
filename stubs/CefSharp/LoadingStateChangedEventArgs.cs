// Stand-in for CefSharp, the Chromium browser control (a renderer, which is not rebuilt here).
// It loads pages over plain HTTP and keeps their HTML; it runs no JavaScript.
using System;

namespace CefSharp
{
    /// <summary>
    /// Raised when a load starts (IsLoading true) and when it ends (IsLoading false).
    /// </summary>
    public class LoadingStateChangedEventArgs : EventArgs
    {
        public LoadingStateChangedEventArgs(bool isLoading)
        {
            IsLoading = isLoading;
        }

        public bool IsLoading { get; private set; }
    }
}
