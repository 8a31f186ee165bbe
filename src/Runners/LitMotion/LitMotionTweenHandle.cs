/*
 * Adapts a LitMotion MotionHandle to ITweenHandle, passing cancel, complete and the waits through
 * to LitMotion.
 */
using System.Collections;
using System.Threading.Tasks;
using Mosaic.TweenActions.Handles;
using LitMotion;
using LitMotion.Extensions;
using UnityEngine;

namespace Mosaic.TweenActions.Runners.LitMotion
{
    public class LitMotionTweenHandle : ITweenHandle
    {
        public MotionHandle Handle { get; private set; }

        public LitMotionTweenHandle(MotionHandle handle)
        {
            this.Handle = handle;
        }

        /// <summary>
        /// Derived from whether the motion is still active, so a cancelled motion and a finished
        /// one both read as completed.
        /// </summary>
        public bool IsCompleted => Handle.IsActive() == false;

        public bool IsCancelled { get; private set; }

        public void Cancel()
        {
            Handle.Cancel();
            // Only this wrapper's Cancel sets the flag.
            IsCancelled = true;
        }

        public void Complete()
        {
            Handle.Complete();
        }

        public async Task WaitForCompletionAsync()
        {
            await Handle.ToAwaitable();
        }

        public IEnumerator WaitForCompletionCoroutine() => Handle.ToYieldInstruction();
    }
}
