/*
 * Runs a plain delegate as an instant tween that is also its own handle. Do invokes the action
 * synchronously, marks itself completed and returns itself, so the async wait it offers finishes
 * at once.
 */
using System;
using System.Collections;
using System.Threading.Tasks;
using Mosaic.TweenActions.Handles;
using Mosaic.TweenActions.Tweens.Callback;
using UnityEngine;

namespace Mosaic.TweenActions.Tweens.Callback
{
    public class ActionCallbackTween : ICallbackTween
    {
        Action _action;

        /// <inheritdoc/>
        public GameObject Target { get; private set; }
        /// <summary>
        /// Never assigned, so it is always zero.
        /// </summary>
        public float Duration { get; }
        public bool IsCompleted { get; private set; }
        public bool IsCancelled { get; private set; }

        public ITween SetTarget(GameObject target)
        {
            Target = target;
            return this;
        }

        public ActionCallbackTween SetAction(Action action)
        {
            _action = action;
            return this;
        }

        public ITweenHandle Do()
        {
            // SetAction must be called first; invoking a null delegate throws
            // NullReferenceException.
            _action.Invoke();
            IsCompleted = true;
            return this;
        }

        /// <summary>
        /// The action has already run inside Do, so this only sets flags.
        /// </summary>
        public void Cancel()
        {
            IsCancelled = true;
            IsCompleted = true;
        }

        public void Complete()
        {
            IsCompleted = true;
        }

        public Task WaitForCompletionAsync() => Task.CompletedTask;

        public IEnumerator WaitForCompletionCoroutine()
        {
            // When driven as a Unity coroutine, this waits one frame before finishing.
            yield return null;
        }
    }
}
