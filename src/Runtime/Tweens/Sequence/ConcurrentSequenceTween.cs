/*
 * Starts all of its tweens at once and treats the sequence as finished when the tween with the
 * longest duration finishes. Do launches each tween and keeps every handle for Cancel and
 * Complete. A background task watches the longest handle and then sets IsCompleted. Duration is
 * the largest child duration, so at least one tween is required.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mosaic.TweenActions.Handles;
using UnityEngine;

namespace Mosaic.TweenActions {
    public class ConcurrentSequenceTween : ISequenceTween {
        public GameObject Target { get; private set; }
        public float Duration { get; private set; }
        public ITween[] Tweens { get; private set; }
        public bool IsCompleted { get; private set; }
        public bool IsCancelled { get; private set; }

        private ITweenHandle _longestTweenHandle;

        public ITween SetTarget(GameObject target) {
            Target = target;
            
            // Tweens must be set first. Only children without a target receive this one.
            foreach (var tween in Tweens) {
                if (tween.Target == null) {
                    tween.SetTarget(Target);
                }
            }
            return this;
        }
        
        public ConcurrentSequenceTween SetTweens(ITween[] tweens) {
            // The array is copied, so later changes to the caller's array do not reach this
            // sequence.
            Tweens = tweens.ToArray();
            // For example, durations 1, 2.5 and 0.5 give 2.5.
            Duration = Tweens.Max(item => item.Duration);
            return this;
        }

        public ConcurrentSequenceTween SetData(SequenceTweenData data) {
            Tweens = data.Tweens.ToArray();
            Duration = Tweens.Max(item => item.Duration);
            SetTarget(data.Target);
            return this;
        }

        public ITweenHandle Do() {
            IsCompleted = false;
            // Handles from an earlier run are dropped before the new ones are added.
            TweenHandles.Clear();
            foreach (var tween in Tweens) {
                var handle = tween.Do();
                TweenHandles.Add(handle);
                // Any tween within 0.01 s of the maximum counts as longest. If several match, the
                // last in the array is watched: durations 2.0 and 1.995 with a maximum of 2.0
                // watch the 1.995 one.
                if (Math.Abs(tween.Duration - Duration) < 0.01f) {
                    _longestTweenHandle = handle;
                }
            }

            AwaitCompletion();
            
            return this;
        }

        private async Task AwaitCompletion() {
            await _longestTweenHandle.WaitForCompletionAsync();
            IsCompleted = true;
        }

        /// <summary>
        /// Marks the sequence done first, then cancels each child handle not already cancelled.
        /// </summary>
        public void Cancel() {
            IsCancelled = true;
            IsCompleted = true;
            foreach (var handle in TweenHandles) {
                if (!handle.IsCancelled) {
                    handle.Cancel();
                }
            }
        }

        /// <summary>
        /// Finishes each child that is still running, while the sequence's own flag is set at once.
        /// </summary>
        public void Complete() {
            IsCompleted = true;
            foreach (var handle in TweenHandles) {
                if (!handle.IsCompleted) {
                    handle.Complete();
                }
            }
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

        public List<ITweenHandle> TweenHandles { get; private set; } = new List<ITweenHandle>();
    }
}
