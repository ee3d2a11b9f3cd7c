// Part of the stand-ins for XNA 4.0's GamerServices and Storage, which MonoGame does not have:
// the IAsyncResult their Begin calls hand back. Every call here completes at once.
using System;
using System.Threading;

namespace Microsoft.Xna.Framework
{
    internal class CompletedAsyncResult : IAsyncResult
    {
        private readonly ManualResetEvent _waitHandle = new ManualResetEvent(true);

        public CompletedAsyncResult(object state, object value)
        {
            AsyncState = state;
            Value = value;
        }

        /// <summary>
        /// What the matching End call returns.
        /// </summary>
        public object Value { get; private set; }

        public object AsyncState { get; private set; }
        public WaitHandle AsyncWaitHandle { get { return _waitHandle; } }
        public bool CompletedSynchronously { get { return true; } }
        public bool IsCompleted { get { return true; } }

        /// <summary>
        /// Calls the callback at once with a completed result.
        /// </summary>
        public static IAsyncResult Complete(AsyncCallback callback, object state, object value)
        {
            IAsyncResult result = new CompletedAsyncResult(state, value);
            if (callback != null)
                callback(result);
            return result;
        }
    }
}
