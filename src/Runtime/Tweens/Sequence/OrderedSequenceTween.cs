/*
 * Runs its tweens one after another, starting each only when the previous handle reports
 * completion, and serves as its own handle. Cancel and Complete only set flags. The background
 * loop checks them every 10 ms, then cancels the active tween, or completes it along with every
 * tween not yet started. Duration is the sum of the children's durations.
 */
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using Mosaic.TweenActions.Handles;
using UnityEngine;

namespace Mosaic.TweenActions {
    public class OrderedSequenceTween : ISequenceTween {
        /// <summary>
        /// Index of the tween now running, used to tell which tweens remain after a Complete.
        /// </summary>
        private int _activeTweenIndex;

        public GameObject Target { get; private set; }
        public float Duration { get; private set; }
        public ITween[] Tweens { get; private set; }
        public ITweenHandle ActiveTweenHandle { get; private set; }
        public bool IsCompleted { get; private set; }
        public bool IsCancelled { get; private set; }

        public ITween SetTarget(GameObject target) {
            Target = target;
            
            foreach (var tween in Tweens) {
                if (tween.Target == null) {
                    tween.SetTarget(Target);
                }
            }
            return this;
        }
        
        /// <summary>
        /// Unlike SetData, this keeps the caller's array rather than a copy. Durations 0.5, 1 and
        /// 0.25 sum to 1.75.
        /// </summary>
        public ITween SetTweens(ITween[] tweens) {
            Tweens = tweens;
            Duration = Tweens.Sum(item => item.Duration);
            return this;
        }

        public OrderedSequenceTween SetData(SequenceTweenData data) {
            Tweens = data.Tweens.ToArray();
            Duration = Tweens.Sum(item => item.Duration);
            SetTarget(data.Target);
            return this;
        }

        public ITweenHandle Do() {
            IsCompleted = false;
            InternalDo();
            return this;
        }

        private async Task InternalDo() {
            for (int i = 0; i < Tweens.Length; i++) {
                
                _activeTweenIndex = i;
                var tween = Tweens[i];
                ActiveTweenHandle = tween.Do();
    
                // Leaves the wait when the child finishes or when Cancel or Complete marks the
                // sequence done.
                while (!ActiveTweenHandle.IsCompleted && !IsCompleted) {
                    await Task.Delay(10);
                }

                if (IsCompleted) {
                    break;
                }
            }

            if (IsCompleted) {
                // On Cancel, only the active tween is stopped, and later tweens never start.
                if (IsCancelled) {
                    ActiveTweenHandle.Cancel();
                } else {
                    ActiveTweenHandle.Complete();
                    // Each tween after the active one is started and completed straight away
                    // instead of being skipped.
                    for (int i = _activeTweenIndex + 1; i < Tweens.Length; i++) {
                        Tweens[i].Do().Complete();
                    }
                }
            }
            
            // Also reached when the last tween ends normally. An empty array completes at once
            // without touching ActiveTweenHandle.
            IsCompleted = true;
        }

        public void Cancel() {
            IsCancelled = true;
            IsCompleted = true;
        }

        public void Complete() {
            IsCompleted = true;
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
