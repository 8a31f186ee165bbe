/*
 * Wraps a DOTween tween behind ITweenHandle. Completion is tracked through the tween's completion
 * callback, and the class offers both task-based and coroutine waits. WaitForCompletionAsync
 * connects DOTween callbacks to a cached TaskCompletionSource.
 */
using System.Collections;
using System.Threading.Tasks;
using Mosaic.TweenActions.Handles;
using DG.Tweening;

namespace Mosaic.TweenActions.Runners.DoTween
{
    public class DoTweenHandle : ITweenHandle
    {
        public Tween Handle { get; private set; }
        public DoTweenHandle(Tween handle)
        {
            this.Handle = handle;
            handle.OnComplete(() => IsCompleted = true);
        }
        
        public bool IsCompleted { get; private set; }
        public bool IsCancelled { get; private set; }
        /// <summary>
        /// Created by the first async wait and reused by later ones, so every awaiting caller gets
        /// the same task.
        /// </summary>
        private TaskCompletionSource<bool> _completion;

        public void Cancel()
        {
            // Passing false stops the tween where it is instead of first jumping it to its end
            // values.
            Handle.Kill(false);
            IsCancelled = true;
        }

        public void Complete()
        {
            Handle.Complete();
        }

        public Task WaitForCompletionAsync()
        {
            if (IsCompleted)
                return Task.CompletedTask;
            var tcs = _completion ??= new TaskCompletionSource<bool>();
            Handle.OnComplete(() =>
            {
                IsCompleted = true;
                tcs.TrySetResult(true);
            });
            // The Try methods let whichever of complete or kill fires first decide the task; a
            // kill that comes after completion finds the task already finished and changes
            // nothing.
            Handle.OnKill(() => tcs.TrySetCanceled());
            return tcs.Task;
        }

        public IEnumerator WaitForCompletionCoroutine()
        {
            yield return Handle.WaitForCompletion();
        }
    }
}
