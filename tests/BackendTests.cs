/*
 * Plays the same tweens under both backend runners by swapping TweenActor.Runner and putting it
 * back in a finally block, even when an assertion fails. The ease test first matches ease names
 * across the two backends, then starts four one-second moves for each runner and compares their
 * positions in mid-flight to tell the curves apart. The LitMotion test plays one tween of each
 * kind together and checks their end values. It then cancels one move, completes another and waits
 * on a third through a coroutine.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Mosaic.TweenActions.Handles;
using Mosaic.TweenActions.Runners;
using Mosaic.TweenActions.Runners.DoTween;
using Mosaic.TweenActions.Runners.LitMotion;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Mosaic.TweenActions.Tests.Scene;

namespace Mosaic.TweenActions.Tests {
    // Tests that change TweenActor.Runner run alone, after the others, and put the runner back.
    [CollectionDefinition("Runner", DisableParallelization = true)]
    public class RunnerCollection {
    }

    // Jobs 19-20: the eases in both backends, and every tween kind through LitMotion.
    [Collection("Runner")]
    public class BackendTests {
        /// <summary>
        /// Builds a one-second move to (1,0,0) from wherever the target stands; the delegate
        /// adjusts the builder before Do, so a caller can also change the duration, as the 0.4s
        /// moves below do.
        /// </summary>
        static ITweenHandle MoveRight(GameObject target, Func<PositionTweenBuilder, PositionTweenBuilder> ease) =>
            ease(new PositionTweenBuilder().SetTarget(target.transform).SetEndPosition(new Vector3(1, 0, 0)).SetDuration(1f)).Do();

        [Fact]
        public async Task Eases_ShapeTheTween_UnderBothRunners() {
            // Names are compared, not numeric values: the DOTween stub's enum opens with
            // INTERNAL_Custom, so its Linear is 1 where LitMotion's is 0.
            foreach (TweenEase ease in Enum.GetValues(typeof(TweenEase))) {
                if (ease != TweenEase.Custom) {
                    Assert.Equal(ease.ToString(), ease.ToDoTweenEase().ToString());
                    Assert.Equal(ease.ToString(), ease.ToLitMotionEase().ToString());
                }
            }

            var previous = TweenActor.Runner;
            try {
                // Each runner gets fresh targets at the origin, so positions from the first pass
                // don't carry into the second.
                foreach (var runner in new ITweenRunner[] { new DoTweenRunner(), new LitMotionTweenRunner() }) {
                    TweenActor.Runner = runner;
                    var slow = new GameObject("InExpo");
                    var fast = new GameObject("OutExpo");
                    var custom = new GameObject("Custom");
                    var linear = new GameObject("Linear");
                    var handles = new[] {
                        MoveRight(slow, b => b.SetEase(TweenEase.InExpo)),
                        MoveRight(fast, b => b.SetEase(TweenEase.OutExpo)),
                        MoveRight(custom, b => b.SetEase(new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.1f, 1), new Keyframe(1, 1)))),
                        MoveRight(linear, b => b)
                    };
                    // OutExpo (1 - 2^-10t) passes 0.5 at about t = 0.1, when InExpo (2^(10t-10))
                    // gives 2^-9, about 0.002, so the slow move must still be short of halfway.
                    Until(() => fast.transform.position.x > 0.5f);
                    Assert.True(slow.transform.position.x < 0.5f, $"{runner}: InExpo is not slower than OutExpo");
                    // The custom curve reaches 1 at a tenth of the time; by the moment it gets
                    // there, the linear move must still be under halfway.
                    Until(() => custom.transform.position.x >= 1);
                    Assert.True(linear.transform.position.x < 0.5f, $"{runner}: the custom curve is not followed");
                    // Until the linear move ends, the custom target must stay exactly at x = 1
                    // through the flat tail of its curve.
                    Until(() => {
                        Assert.Equal(1, custom.transform.position.x);
                        return handles[3].IsCompleted;
                    });
                    foreach (var handle in handles) {
                        await Done(handle);
                    }
                    // InExpo, slow at first, must still land exactly on the end position.
                    Assert.Equal(new Vector3(1, 0, 0), slow.transform.position);
                }
            } finally {
                TweenActor.Runner = previous;
            }
        }

        [Fact]
        public async Task LitMotionRunner_RunsEveryTweenKind() {
            var previous = TweenActor.Runner;
            // The runner is swapped before the try block, and the finally block restores the
            // earlier one whatever happens inside.
            TweenActor.Runner = new LitMotionTweenRunner();
            try {
                var world = new GameObject("World");
                var local = new GameObject("Local");
                var turned = new GameObject("Turned");
                var sequenced = new GameObject("Sequenced");
                var graphic = new GameObject("Graphic").AddComponent<Graphic>();
                var sprite = new GameObject("Sprite").AddComponent<SpriteRenderer>();
                var fadedSprite = new GameObject("FadedSprite").AddComponent<SpriteRenderer>();
                var fadedGraphic = new GameObject("FadedGraphic").AddComponent<Graphic>();
                var group = new GameObject("Group").AddComponent<CanvasGroup>();
                var startedGroup = new GameObject("StartedGroup").AddComponent<CanvasGroup>();
                var red = new Color(1, 0, 0, 1);
                // Written by the float tween's setter and read once the handles have finished, so
                // it holds the last value set.
                var value = 0f;
                // Eleven tweens start at once, mixing action assets and builders: world and local
                // position, rotation, an ordered sequence, color and alpha on SpriteRenderer,
                // Graphic and CanvasGroup, and a plain float setter.
                var handles = new[] {
                    TweenActor.Do(world, Asset<ExactPositionTweenAction>(a => { a.ExactPosition = new Vector3(2, 3, 0); a.Duration = 0.2f; })),
                    TweenActor.Do(local, Asset<ExactPositionTweenAction>(a => { a.ExactPosition = new Vector3(2, 3, 0); a.Duration = 0.2f; a.IsLocal = true; })),
                    TweenActor.Do(turned, Asset<ExactRotationTweenAction>(a => { a.ExactRotation = new Vector3(0, 90, 0); a.Duration = 0.2f; })),
                    TweenActor.Do(sequenced, Asset<OrderedSequenceTweenAction>(a => a.Actions = new TweenAction[] {
                        Asset<RelativePositionTweenAction>(p => { p.DeltaPosition = new Vector3(1, 0, 0); p.Duration = 0.1f; }),
                        Asset<ExactScaleTweenAction>(s => { s.ExactScale = new Vector3(2, 2, 2); s.Duration = 0.1f; })
                    })),
                    new ColorTweenBuilder().SetTarget(graphic).SetEndColor(red).SetDuration(0.2f).Do(),
                    TweenActor.Do(sprite.gameObject, Asset<ColorTweenAction>(a => { a.ExactColor = red; a.Duration = 0.2f; a.OnSpriteRenderer = true; })),
                    TweenActor.Do(fadedSprite.gameObject, Asset<AlphaTweenAction>(a => { a.ExactAlpha = 0.25f; a.Duration = 0.2f; a.OnSpriteRenderer = true; })),
                    new AlphaTweenBuilder().SetTarget(fadedGraphic).SetStartAlpha(0).SetEndAlpha(0.5f).SetDuration(0.2f).Do(),
                    TweenActor.Do(group.gameObject, Asset<AlphaTweenAction>(a => { a.ExactAlpha = 0.25f; a.Duration = 0.2f; a.OnCanvasGroup = true; })),
                    new AlphaTweenBuilder().SetTarget(startedGroup).SetStartAlpha(0).SetEndAlpha(0.5f).SetDuration(0.2f).Do(),
                    new FloatTweenBuilder().SetStartValue(0).SetEndValue(10).SetDuration(0.2f).SetSetter(v => value = v).Do()
                };
                foreach (var handle in handles) {
                    await Done(handle);
                }
                Assert.Equal(new Vector3(2, 3, 0), world.transform.position);
                Assert.Equal(new Vector3(2, 3, 0), local.transform.localPosition);
                Assert.Equal(new Vector3(0, 90, 0), turned.transform.rotation.eulerAngles);
                // The relative move started at the origin, so adding one on x gives (1,0,0), and
                // the scale step ran after it within the sequence.
                Assert.Equal(new Vector3(1, 0, 0), sequenced.transform.position);
                Assert.Equal(new Vector3(2, 2, 2), sequenced.transform.localScale);
                Assert.Equal(red, graphic.color);
                Assert.Equal(red, sprite.color);
                Assert.Equal(0.25f, fadedSprite.color.a);
                // The builders given a start alpha of 0 and an end alpha of 0.5 end at 0.5, while
                // the assets that set only ExactAlpha end at 0.25.
                Assert.Equal(0.5f, fadedGraphic.color.a);
                Assert.Equal(0.25f, group.alpha);
                Assert.Equal(0.5f, startedGroup.alpha);
                Assert.Equal(10, value);

                // Three 0.4s moves: one is cancelled mid-way, one is completed early, and one is
                // left to finish while a coroutine waits on it.
                var targets = new[] { new GameObject("Cancelled"), new GameObject("Completed"), new GameObject("Stepped") };
                var moves = Array.ConvertAll(targets, target => MoveRight(target, b => b.SetDuration(0.4f)));
                // Waits until the first two have both left the origin, so the cancel and the
                // complete happen mid-flight.
                Until(() => targets[0].transform.position.x > 0 && targets[1].transform.position.x > 0);
                moves[0].Cancel();
                // Complete must jump the target straight to the end, which the next lines check at
                // once.
                moves[1].Complete();
                Assert.True(moves[0].IsCancelled);
                Assert.True(moves[1].IsCompleted);
                Assert.Equal(new Vector3(1, 0, 0), targets[1].transform.position);
                // Step is handed the coroutine that waits on the third move, and the 200 ms sleep
                // that follows lets the rest of that move run out.
                Step(moves[2].WaitForCompletionCoroutine());
                Thread.Sleep(200);
                // After the sleep, the cancelled move must still sit strictly between its ends
                // rather than having jumped to either one.
                Assert.InRange(targets[0].transform.position.x, 0.01f, 0.99f);
                Assert.Equal(new Vector3(1, 0, 0), targets[1].transform.position);
                Assert.Equal(new Vector3(1, 0, 0), targets[2].transform.position);
            } finally {
                TweenActor.Runner = previous;
            }
        }
    }
}
