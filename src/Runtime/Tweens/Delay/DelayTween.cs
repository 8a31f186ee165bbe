/*
 * Waits Duration seconds and acts as both the tween and its own handle, using Task.Delay with a
 * cancellation token. Do starts the wait without awaiting it. IsCompleted becomes true when the
 * delay ends, is cancelled or throws, and callers check it through the two wait methods.
 */
using System.Collections;
using System.Threading;
using System.Threading.Tasks;
using Mosaic.TweenActions.Handles;
using UnityEngine;

namespace Mosaic.TweenActions {
    public class DelayTween : ITween, ITweenHandle {
        public GameObject Target { get; private set; }
        public float Duration { get; private set; }
        public bool IsCompleted { get; private set; }
        public bool IsCancelled { get; private set; }
        
        private CancellationTokenSource _cancellationTokenSource;
        
        public ITween SetTarget(GameObject target) {
            Target = target;
            return this;
        }
        
        public ITween SetDuration(float duration) {
            Duration = duration;
            return this;
        }

        public ITweenHandle Do() {
            IsCompleted = false;
            // A new token source is made on every Do, so Cancel and Complete act on the latest run
            // only.
            _cancellationTokenSource = new CancellationTokenSource();
            WaitForCompletion(_cancellationTokenSource.Token);
            return this;
        }

        private async Task WaitForCompletion(CancellationToken cancellationToken) {
            try {
                // Seconds become whole milliseconds, truncated: 1.5 becomes 1500 and 0.0019
                // becomes 1.
                await Task.Delay((int)(Duration * 1000f), cancellationToken);
            } catch {
                // Cancellation lands here and returns early, while finally still marks the wait as
                // completed.
                return;
            } finally {
                IsCompleted = true;
            }
        }

        public void Cancel() {
            _cancellationTokenSource.Cancel();
            IsCancelled = true;
        }

        /// <summary>
        /// Complete ends the wait through the same token but leaves IsCancelled false.
        /// </summary>
        public void Complete() {
            _cancellationTokenSource.Cancel();
        }

        public async Task WaitForCompletionAsync() {
            while(!IsCompleted ) {
                await Task.Delay(10);
            }
        }

        public IEnumerator WaitForCompletionCoroutine() {
            while (!IsCompleted) {
                yield return null;
            }
        }
    }
}
