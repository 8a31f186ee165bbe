/*
 * Checks the values a target ends with after an action asset has played on it, starting from fresh
 * GameObjects so that earlier tests leave nothing behind. Some tests start one play without
 * awaiting it and await a second, so two targets tween at once before both are checked. The loop
 * and sequence tests also sample the target while the tween runs, through Until, to check order
 * and not only end values: a looped pass must end before the next one begins, and an ordered
 * sequence must finish its move before it scales.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Mosaic.TweenActions.Tests.Scene;

namespace Mosaic.TweenActions.Tests {
    // Jobs 1-12: each action asset played with TweenActor.Do on the default runner.
    public class ActionTests {
        /// <summary>
        /// Moves one unit along x over the given duration; the move is relative, so each play adds
        /// one to wherever the target stands.
        /// </summary>
        static RelativePositionTweenAction MoveRight(float duration) =>
            Asset<RelativePositionTweenAction>(a => { a.DeltaPosition = new Vector3(1, 0, 0); a.Duration = duration; });

        [Fact]
        public async Task ExactPosition_MovesToIt_WorldAndLocal() {
            var world = new GameObject("World");
            var local = new GameObject("Local");
            // The world play is started without awaiting it, so it runs alongside the local play
            // and its handle is awaited only afterwards.
            var handle = TweenActor.Do(world, Asset<ExactPositionTweenAction>(a => { a.ExactPosition = new Vector3(2, 3, 0); a.Duration = 0.2f; }));
            await Play(local, Asset<ExactPositionTweenAction>(a => { a.ExactPosition = new Vector3(2, 3, 0); a.Duration = 0.2f; a.IsLocal = true; }));
            await Done(handle);
            Assert.Equal(new Vector3(2, 3, 0), world.transform.position);
            Assert.Equal(new Vector3(2, 3, 0), local.transform.localPosition);
        }

        [Fact]
        public async Task RelativePosition_MovesByDelta() {
            var target = new GameObject("Target");
            // Starting off the origin shows that the delta is added, (1,1,1) + (1,0,0) = (2,1,1),
            // and is not used as an end position.
            target.transform.position = new Vector3(1, 1, 1);
            await Play(target, MoveRight(0.2f));
            Assert.Equal(new Vector3(2, 1, 1), target.transform.position);
        }

        [Fact]
        public async Task ExactRotation_TurnsToIt() {
            var target = new GameObject("Target");
            await Play(target, Asset<ExactRotationTweenAction>(a => { a.ExactRotation = new Vector3(0, 90, 0); a.Duration = 0.2f; }));
            Assert.Equal(new Vector3(0, 90, 0), target.transform.rotation.eulerAngles);
        }

        [Fact]
        public async Task RelativeRotation_TurnsByDelta_EachTime() {
            var target = new GameObject("Target");
            var turn = Asset<RelativeRotationTweenAction>(a => { a.DeltaRotation = new Vector3(0, 0, 45); a.Duration = 0.1f; });
            await Play(target, turn);
            // The same asset is played twice, turning 45 and then 45 more to 90 on z, so the delta
            // must apply from the rotation the target has at each start.
            await Play(target, turn);
            Assert.Equal(new Vector3(0, 0, 90), target.transform.rotation.eulerAngles);
        }

        [Fact]
        public async Task ExactScale_ScalesToIt() {
            var target = new GameObject("Target");
            await Play(target, Asset<ExactScaleTweenAction>(a => { a.ExactScale = new Vector3(2, 2, 2); a.Duration = 0.2f; }));
            Assert.Equal(new Vector3(2, 2, 2), target.transform.localScale);
        }

        [Fact]
        public async Task RelativeScale_MultipliesAxisByAxis() {
            var target = new GameObject("Target");
            // y starts at 2, so the expected 2 × 3 = 6 differs from the multiplier itself and
            // shows that the current scale is multiplied, not replaced.
            target.transform.localScale = new Vector3(1, 2, 1);
            await Play(target, Asset<RelativeScaleTweenAction>(a => { a.ScaleMultiplier = new Vector3(2, 3, 1); a.Duration = 0.2f; }));
            Assert.Equal(new Vector3(2, 6, 1), target.transform.localScale);
        }

        [Fact]
        public async Task Color_TintsSpriteRendererAndGraphic_AndLogsWhenNeitherIsThere() {
            var sprite = new GameObject("Sprite").AddComponent<SpriteRenderer>();
            var graphic = new GameObject("Graphic").AddComponent<Graphic>();
            var red = new Color(1, 0, 0, 1);
            var handle = TweenActor.Do(sprite.gameObject, Asset<ColorTweenAction>(a => { a.ExactColor = red; a.Duration = 0.2f; a.OnSpriteRenderer = true; }));
            await Play(graphic.gameObject, Asset<ColorTweenAction>(a => { a.ExactColor = red; a.Duration = 0.2f; a.OnGraphic = true; }));
            await Done(handle);
            Assert.Equal(red, sprite.color);
            Assert.Equal(red, graphic.color);

            // Standard error is redirected for this one call so the logged line can be read, and
            // the finally block restores it even if Do throws.
            var log = new StringWriter();
            var error = System.Console.Error;
            System.Console.SetError(log);
            try {
                // A target with no SpriteRenderer still gets a non-null handle back; the failure
                // shows only in the line logged below.
                Assert.NotNull(TweenActor.Do(new GameObject("Empty"), Asset<ColorTweenAction>(a => { a.ExactColor = red; a.Duration = 0.1f; a.OnSpriteRenderer = true; })));
            } finally {
                System.Console.SetError(error);
            }
            // The message has to name the GameObject exactly as it was created, here 'Empty'.
            Assert.Contains("[TweenActions] ColorTween on Target 'Empty' is not configured properly", log.ToString());
        }

        [Fact]
        public async Task Alpha_FadesSpriteRendererGraphicAndCanvasGroup() {
            var sprite = new GameObject("Sprite").AddComponent<SpriteRenderer>();
            var graphic = new GameObject("Graphic").AddComponent<Graphic>();
            var group = new GameObject("Group").AddComponent<CanvasGroup>();
            // All three 0.2s fades run at once, and each handle is awaited in turn.
            var handles = new[] {
                TweenActor.Do(sprite.gameObject, Asset<AlphaTweenAction>(a => { a.ExactAlpha = 0.25f; a.Duration = 0.2f; a.OnSpriteRenderer = true; })),
                TweenActor.Do(graphic.gameObject, Asset<AlphaTweenAction>(a => { a.ExactAlpha = 0.25f; a.Duration = 0.2f; a.OnGraphic = true; })),
                TweenActor.Do(group.gameObject, Asset<AlphaTweenAction>(a => { a.ExactAlpha = 0.25f; a.Duration = 0.2f; a.OnCanvasGroup = true; }))
            };
            foreach (var handle in handles) {
                await Done(handle);
            }
            // The expected (1,1,1,0.25) means r, g and b stay at their starting white and only
            // alpha moves.
            Assert.Equal(new Color(1, 1, 1, 0.25f), sprite.color);
            Assert.Equal(new Color(1, 1, 1, 0.25f), graphic.color);
            Assert.Equal(0.25f, group.alpha);
        }

        [Fact]
        public async Task Delay_CompletesOnlyWhenItsTimeIsUp_EachRun() {
            // GetTween is called once and the same tween is run twice, so each Do must restart the
            // delay; right after Do the handle must not yet be completed.
            var delay = Asset<DelayTweenAction>(a => a.Duration = 0.2f).GetTween();
            for (int run = 0; run < 2; run++) {
                var handle = delay.Do();
                Assert.False(handle.IsCompleted);
                await Done(handle);
            }
        }

        [Fact]
        public async Task Loop_PlaysItsActionCountTimes_OnePassAfterAnother() {
            var target = new GameObject("Target");
            // Three passes of a one-unit relative move end at x = 3, so each pass starts where the
            // last one ended.
            await Play(target, Loop(MoveRight(0.1f), 3));
            Assert.Equal(new Vector3(3, 0, 0), target.transform.position);

            var together = new GameObject("Together");
            // Two outer passes of a concurrent sequence that holds a two-pass loop make 2 × 2 = 4
            // relative moves, which ends at x = 4.
            await Play(together, Loop(Asset<ConcurrentSequenceTweenAction>(a => a.Actions = new TweenAction[] { Loop(MoveRight(0.1f), 2) }), 2));
            Assert.Equal(new Vector3(4, 0, 0), together.transform.position);

            var looped = new GameObject("Looped");
            // One pass moves for 0.3s and then waits 0.1s, so two passes end at x = 2.
            var pass = Asset<OrderedSequenceTweenAction>(a => a.Actions = new TweenAction[] { MoveRight(0.3f), Asset<DelayTweenAction>(d => d.Duration = 0.1f) });
            var handle = TweenActor.Do(looped, Loop(pass, 2));
            var seen = new List<float>();
            // Records x on every check and stops once the handle has completed.
            Until(() => {
                seen.Add(looped.transform.position.x);
                return handle.IsCompleted;
            });
            Assert.Equal(new Vector3(2, 0, 0), looped.transform.position);
            // A sample strictly between 1 and 2 shows the second pass was seen moving gradually
            // after the first had reached 1.
            Assert.Contains(seen, x => x > 1 && x < 2);
        }

        [Fact]
        public async Task OrderedSequence_PlaysOneAfterAnother() {
            var target = new GameObject("Target");
            var handle = TweenActor.Do(target, Asset<OrderedSequenceTweenAction>(a => a.Actions = new TweenAction[] {
                Asset<ExactPositionTweenAction>(p => { p.ExactPosition = new Vector3(2, 3, 0); p.Duration = 0.2f; }),
                Asset<ExactScaleTweenAction>(s => { s.ExactScale = new Vector3(2, 2, 2); s.Duration = 0.2f; })
            }));
            // While the scale is still (1,1,1) the move may be running; once scaling has begun,
            // the position must already be exactly (2,3,0), which shows the move ended first.
            Until(() => {
                var scale = target.transform.localScale;
                if (scale != new Vector3(1, 1, 1)) {
                    Assert.Equal(new Vector3(2, 3, 0), target.transform.position);
                }
                return handle.IsCompleted;
            });
            await Done(handle);
            Assert.Equal(new Vector3(2, 2, 2), target.transform.localScale);
        }

        [Fact]
        public void ConcurrentSequence_PlaysTogether_AndEndsWithTheLongest() {
            var target = new GameObject("Target");
            var handle = TweenActor.Do(target, Asset<ConcurrentSequenceTweenAction>(a => a.Actions = new TweenAction[] {
                Asset<ExactPositionTweenAction>(p => { p.ExactPosition = new Vector3(2, 3, 0); p.Duration = 0.1f; }),
                Asset<ExactScaleTweenAction>(s => { s.ExactScale = new Vector3(2, 2, 2); s.Duration = 0.3f; })
            }));
            // Checked straight after Do, well before the 0.3s scale could reach its end.
            Assert.NotEqual(new Vector3(2, 2, 2), target.transform.localScale);
            Until(() => handle.IsCompleted);
            Assert.Equal(new Vector3(2, 2, 2), target.transform.localScale);
            // The handle completes only once the longer 0.3s scale is done, and by then the 0.1s
            // move must also be at its end.
            Assert.Equal(new Vector3(2, 3, 0), target.transform.position);
        }
    }
}
