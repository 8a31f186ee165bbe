/*
 * Starts four copies of each kind of tween on separate targets and uses one handle operation on
 * each: Cancel, Complete, awaiting the task and stepping the coroutine. It polls until the first
 * two targets have moved, so Cancel and Complete come in the middle of the run. Final positions
 * are then compared with the expected values in the theory data. Delay and callback tweens are
 * checked the same way, without targets.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Mosaic.TweenActions.Handles;
using Mosaic.TweenActions.Tweens.Callback;
using UnityEngine;
using Xunit;
using static Mosaic.TweenActions.Tests.Scene;

namespace Mosaic.TweenActions.Tests {
    // Job 18: Cancel, Complete and the two waits on the handle of each kind of tween, on the default runner (two callers may await one handle).
    public class HandleTests {
        /// <summary>
        /// Each access makes a new asset that moves its target 1 along x over 0.4 seconds.
        /// </summary>
        static RelativePositionTweenAction MoveRight => Asset<RelativePositionTweenAction>(a => { a.DeltaPosition = new Vector3(1, 0, 0); a.Duration = 0.4f; });

        // Each kind moves its target along x: where Complete() half-way puts it, and where it ends when left to run.
        public static TheoryData<string, float, float> MovingKinds => new TheoryData<string, float, float> {
            { "builder", 1, 1 },
            { "loop", 1, 2 },
            { "ordered", 2, 2 },
            { "concurrent", 1, 1 }
        };

        /// <summary>
        /// The builder tween and the concurrent sequence end at x = 1, while the loop and the
        /// ordered sequence end at x = 2, as in MovingKinds.
        /// </summary>
        static ITweenHandle Start(string kind, GameObject target) => kind switch {
            "builder" => new PositionTweenBuilder().SetTarget(target.transform).SetEndPosition(new Vector3(1, 0, 0)).SetDuration(0.4f).Do(),
            "loop" => TweenActor.Do(target, Loop(MoveRight, 2)),
            "ordered" => TweenActor.Do(target, Asset<OrderedSequenceTweenAction>(a => a.Actions = new TweenAction[] { MoveRight, MoveRight })),
            _ => TweenActor.Do(target, Asset<ConcurrentSequenceTweenAction>(a => a.Actions = new TweenAction[] { MoveRight, Asset<DelayTweenAction>(d => d.Duration = 0.2f) }))
        };

        [Theory]
        [MemberData(nameof(MovingKinds))]
        public async Task Handle_CancelsCompletesAndWaits(string kind, float completedAt, float endsAt) {
            var targets = new[] { new GameObject("Cancelled"), new GameObject("Completed"), new GameObject("Awaited"), new GameObject("Stepped") };
            var handles = Array.ConvertAll(targets, target => Start(kind, target));
            // Waiting until both targets have moved means Cancel and Complete act on tweens that
            // are already running.
            Until(() => targets[0].transform.position.x > 0 && targets[1].transform.position.x > 0);
            handles[0].Cancel();
            handles[1].Complete();
            Assert.True(handles[0].IsCancelled);
            Assert.True(handles[1].IsCompleted);

            // The second wait is taken before Done awaits the same handle, so two callers wait on
            // it at once.
            var otherWait = handles[2].WaitForCompletionAsync();
            await Done(handles[2]);
            await otherWait.WaitAsync(Scene.Timeout);
            // Step drives the coroutine one frame at a time and goes into any nested enumerators.
            Step(handles[3].WaitForCompletionCoroutine());
            Assert.True(handles[3].IsCompleted);
            // This pause gives the cancelled and completed tweens time to move again, so any
            // further movement would show up in the checks below.
            Thread.Sleep(200);

            // The cancelled target must have stopped strictly between its start and the point
            // Complete() reaches, with a margin of 0.01.
            Assert.InRange(targets[0].transform.position.x, 0.01f, completedAt - 0.01f);
            Assert.Equal(new Vector3(completedAt, 0, 0), targets[1].transform.position);
            Assert.Equal(new Vector3(endsAt, 0, 0), targets[2].transform.position);
            Assert.Equal(new Vector3(endsAt, 0, 0), targets[3].transform.position);
        }

        [Fact]
        public async Task DelayAndCallbackHandles_CancelCompleteAndWait() {
            // The array only sets the count: four separate 0.3-second delays.
            var delays = Array.ConvertAll(new int[4], _ => new DelayTween().SetDuration(0.3f).Do());
            delays[0].Cancel();
            delays[1].Complete();
            // A cancelled delay is expected to report IsCompleted as well, and a completed one is
            // not marked as cancelled.
            Until(() => delays[0].IsCompleted && delays[1].IsCompleted);
            Assert.True(delays[0].IsCancelled);
            Assert.False(delays[1].IsCancelled);
            Assert.False(delays[2].IsCompleted);
            await Done(delays[2]);
            Step(delays[3].WaitForCompletionCoroutine());
            Assert.True(delays[3].IsCompleted);

            var calls = 0;
            var callback = new ActionCallbackTween().SetAction(() => calls++).Do();
            // After the callback has finished, the coroutine wait must return, and a later Cancel
            // still sets IsCancelled without running the action again.
            await Done(callback);
            Step(callback.WaitForCompletionCoroutine());
            callback.Cancel();
            Assert.True(callback.IsCancelled);
            Assert.Equal(1, calls);
        }
    }
}
