/*
 * Repeats one inner tween, restarting it each time a run finishes. It stops after Count runs or,
 * for a negative Count, only when Complete or Cancel is called. Do starts the loop in a task it
 * does not await and returns the loop itself as the handle. The loop and callers' waits both read
 * IsCompleted.
 */
using System;
using System.Collections;
using System.Threading.Tasks;
using Mosaic.TweenActions.Handles;
using UnityEngine;

namespace Mosaic.TweenActions {
    public class LoopTween : ILoopTween {
        public GameObject Target { get; private set; }
        public LoopTweenData Data { get; private set; }

        public float Duration { get; private set; }
        public bool IsCompleted { get; private set; }
        public bool IsCancelled { get; private set; }

        private ITweenHandle _currentHandle;

        public ITween SetTarget(GameObject target) {
            Target = target;
            // SetData must come first because this reads Data.Tween. An inner tween that already
            // has a target keeps it.
            if (Data.Tween.Target == null) {
                Data.Tween.SetTarget(Target);
            }
            return this;
        }

        public ITween SetData(LoopTweenData data) {
            Data = data;
            // Duration is the inner duration times Count, e.g. 0.5 s × 3 = 1.5 s. A negative Count
            // gives -1 for an endless loop, and a Count of 0 gives 0.
            Duration = data.Count < 0 ? -1 : data.Tween.Duration * data.Count;
            return this;
        }

        public ITweenHandle Do() {
            IsCompleted = false;
            InternalDo();
            return this;
        }

        private async Task InternalDo() {
            // A negative Count loops until IsCompleted is set from outside. A Count of 0 skips the
            // for loop and completes at once.
            if (Data.Count < 0) {
                while (!IsCompleted) {
                    _currentHandle = Data.Tween.Do();
                    await _currentHandle.WaitForCompletionAsync();
                }
            } else {
                for (int i = 0; i < Data.Count; i++) {
                    _currentHandle = Data.Tween.Do();
                    await _currentHandle.WaitForCompletionAsync();
                    // Complete or Cancel sets the flag, so the loop stops once the current run has
                    // ended.
                    if (IsCompleted) {
                        break;
                    }
                }
                IsCompleted = true;
            }
        }

        /// <summary>
        /// This acts on the handle of the current run, so Do must have started one.
        /// </summary>
        public void Cancel() {
            _currentHandle.Cancel();
            IsCancelled = true;
            IsCompleted = true;
        }

        public void Complete() {
            // The flag is set before the inner handle completes, so the loop sees it when its
            // await resumes and stops.
            IsCompleted = true;
            _currentHandle.Complete();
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
