using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Mosaic.TweenActions.Handles;
using UnityEngine;
using Xunit;

namespace Mosaic.TweenActions.Tests {
    // The game's part: assets made as the engine makes them (an ease is picked in the inspector), and waits with a generous timeout.
    static class Scene {
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        public static T Asset<T>(Action<T> inspector) where T : ScriptableObject {
            var asset = ScriptableObject.CreateInstance<T>();
            // A type without a public Ease field is left as it is.
            typeof(T).GetField("Ease")?.SetValue(asset, TweenEase.Linear);
            // Runs after the ease is set, so an inspector may override it.
            inspector(asset);
            return asset;
        }

        // The engine fills a loop's private serialized fields when it loads the asset.
        public static LoopTweenAction Loop(TweenAction action, int count) {
            var loop = ScriptableObject.CreateInstance<LoopTweenAction>();
            // These names must match the private fields exactly, or GetField returns null and
            // SetValue throws.
            typeof(LoopTweenAction).GetField("action", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(loop, action);
            typeof(LoopTweenAction).GetField("count", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(loop, count);
            return loop;
        }

        public static async Task Done(ITweenHandle handle) {
            // WaitAsync throws a TimeoutException if the tween has not finished after 30 seconds.
            await handle.WaitForCompletionAsync().WaitAsync(Timeout);
            Assert.True(handle.IsCompleted);
        }

        public static Task Play(GameObject target, TweenAction action) => Done(TweenActor.Do(target, action));

        public static void Until(Func<bool> condition) {
            var clock = Stopwatch.StartNew();
            while (!condition()) {
                Assert.True(clock.Elapsed < Timeout, "timed out");
                Thread.Sleep(2);
            }
        }

        // Steps a coroutine once a frame, going into the IEnumerators it yields, as the engine does.
        public static void Step(IEnumerator coroutine) {
            var stack = new Stack<IEnumerator>();
            stack.Push(coroutine);
            Until(() => {
                if (!stack.Peek().MoveNext()) {
                    stack.Pop();
                } else if (stack.Peek().Current is IEnumerator inner) {
                    stack.Push(inner);
                } else {
                    // About one frame at 60 per second.
                    Thread.Sleep(16);
                }
                return stack.Count == 0;
            });
        }
    }
}
