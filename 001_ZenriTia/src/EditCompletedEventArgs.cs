using System;

namespace ZenriTia
{
    /// <summary>
    /// Raised when an edit screen has saved; Module names the list to refresh, e.g. "complaints".
    /// </summary>
    public class EditCompletedEventArgs : EventArgs
    {
        public string Module { get; }

        public EditCompletedEventArgs(string module)
        {
            Module = module;
        }
    }
}
