// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
using System;
using System.Threading;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// A Guide request that completed at once.
    /// </summary>
    internal class GuideResult : IAsyncResult
    {
        private object asyncState;

        /// <summary>
        /// What the Guide answered.
        /// </summary>
        internal object Result;

        internal GuideResult(object result, object asyncState)
        {
            Result = result;
            this.asyncState = asyncState;
        }

        public object AsyncState
        {
            get { return asyncState; }
        }

        public WaitHandle AsyncWaitHandle
        {
            get { return new ManualResetEvent(true); }
        }

        public bool CompletedSynchronously
        {
            get { return true; }
        }

        public bool IsCompleted
        {
            get { return true; }
        }

        /// <summary>
        /// Completes a request at once: calls back and returns the result.
        /// </summary>
        internal static IAsyncResult Complete(object result, AsyncCallback callback, object asyncState)
        {
            GuideResult guideResult = new GuideResult(result, asyncState);
            if (callback != null)
                callback(guideResult);
            return guideResult;
        }
    }
}
