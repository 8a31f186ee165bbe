/*
 * Checks that the fluent builders make tweens which, once started with Do(), carry their targets
 * from a start value to an end value on the default runner. Each test builds a tween, may give it
 * a new target, starts it and then waits through Done, which awaits completion under a timeout and
 * asserts IsCompleted before the final state is checked. Some checks come straight after Do(), so
 * they depend on the start value being applied as the tween starts. The sequence builders are
 * checked for the order of their steps and for passing their target on to steps built without one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mosaic.TweenActions.Tweens.Callback;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Mosaic.TweenActions.Tests.Scene;

namespace Mosaic.TweenActions.Tests {
    // Jobs 13-17: tweens made in code, on the default runner.
    public class BuilderTests {
        [Fact]
        public async Task TransformBuilders_RunFromTheirStartToTheirEnd() {
            // Each is built on another object, then set on the target.
            var target = new GameObject("Target");
            var other = new GameObject("Other").transform;
            // The builder is aimed at `other`, but SetTarget(target) on the built tween replaces
            // it, and the next line expects the start position to be on `target` as soon as Do()
            // returns.
            var move = new PositionTweenBuilder().SetTarget(other).SetStartPosition(new Vector3(5, 0, 0)).SetEndPosition(new Vector3(1, 2, 3)).SetDuration(0.2f).Build().SetTarget(target).Do();
            Assert.Equal(new Vector3(5, 0, 0), target.transform.position);
            await Done(move);
            Assert.Equal(new Vector3(1, 2, 3), target.transform.position);

            // No start rotation is set, so only the end rotation is asserted.
            await Done(new RotationTweenBuilder().SetTarget(other).SetEndRotation(new Vector3(0, 180, 0)).SetDuration(0.2f).Build().SetTarget(target).Do());
            Assert.Equal(new Vector3(0, 180, 0), target.transform.rotation.eulerAngles);

            await Done(new ScaleTweenBuilder().SetTarget(other).SetStartScale(new Vector3(1, 1, 1)).SetEndScale(new Vector3(3, 3, 3)).SetDuration(0.2f).Build().SetTarget(target).Do());
            Assert.Equal(new Vector3(3, 3, 3), target.transform.localScale);
            // `other` never moves, which shows the builder's first target is not used once it has
            // been replaced.
            Assert.Equal(new Vector3(), other.position);
        }

        [Fact]
        public async Task ColorAndAlphaBuilders_RunFromTheirStartToTheirEnd() {
            var graphic = new GameObject("Graphic").AddComponent<Graphic>();
            // Do() is called on the builder itself, without Build().
            var color = new ColorTweenBuilder().SetTarget(graphic).SetStartColor(new Color(0, 0, 1, 1)).SetEndColor(new Color(1, 1, 0, 1)).SetDuration(0.2f).Do();
            Assert.Equal(new Color(0, 0, 1, 1), graphic.color);

            var sprite = new GameObject("Sprite").AddComponent<SpriteRenderer>();
            var fade = new AlphaTweenBuilder().SetTarget(sprite).SetStartAlpha(0).SetEndAlpha(1).SetDuration(0.2f).Do();
            Assert.Equal(0, sprite.color.a);

            var group = new GameObject("Group").AddComponent<CanvasGroup>();
            // No start alpha is given, so the group fades from its current alpha, and only the end
            // value is checked.
            var groupFade = new AlphaTweenBuilder().SetTarget(group).SetEndAlpha(0.5f).SetDuration(0.2f).Do();

            // All three tweens were started before any wait, so they run at the same time and the
            // order of the waits does not matter.
            await Done(color);
            await Done(fade);
            await Done(groupFade);
            Assert.Equal(new Color(1, 1, 0, 1), graphic.color);
            // Only the alpha changes, so the sprite's colour channels keep the SpriteRenderer's
            // white.
            Assert.Equal(new Color(1, 1, 1, 1), sprite.color);
            Assert.Equal(0.5f, group.alpha);
        }

        [Fact]
        public async Task FloatBuilder_DrivesItsSetterFromStartToEnd() {
            var values = new List<float>();
            // The setter records every value the tween pushes.
            await Done(new FloatTweenBuilder().SetStartValue(0).SetEndValue(10).SetDuration(0.2f).SetSetter(values.Add).Do());
            Assert.True(values.Count > 1);
            // Assert.Equal compares the two sequences, so the recorded values must never go down.
            Assert.Equal(values, values.OrderBy(value => value));
            Assert.Equal(10, values[^1]);
        }

        [Fact]
        public async Task OrderedBuilder_RunsStepsAndCallbacksInOrder_OnItsTarget() {
            var target = new GameObject("Target");
            var seen = new Vector3();
            // Asset sets Ease to Linear before the lambda fills in the fields, as the inspector
            // would.
            var exact = Asset<ExactPositionTweenAction>(a => { a.ExactPosition = new Vector3(2, 3, 0); a.Duration = 0.1f; });
            var right = Asset<RelativePositionTweenAction>(a => { a.DeltaPosition = new Vector3(1, 0, 0); a.Duration = 0.1f; });
            // The callback sits between the steps, so it records the position after the exact move
            // has finished and before the relative move. That gives (2, 3, 0), and the relative
            // step then adds (1, 0, 0) to reach (3, 3, 0).
            await Done(new OrderedSequenceTweenBuilder().SetTarget(target)
                .AppendTween(exact.GetTween())
                .AppendTween(new ActionCallbackTween().SetAction(() => seen = target.transform.position))
                .AppendTween(right.GetTween())
                .Do());
            Assert.Equal(new Vector3(2, 3, 0), seen);
            Assert.Equal(new Vector3(3, 3, 0), target.transform.position);
        }

        [Fact]
        public async Task ConcurrentBuilder_RunsStepsTogether_OnItsTarget() {
            // Steps built with no target of their own take the sequence's.
            var target = new GameObject("Target");
            // Steps of 0.1, 0.1 and 0.2 seconds all act on the sequence's target, and every end
            // value is checked once the whole sequence is done.
            await Done(new ConcurrentSequenceTweenBuilder().SetTarget(target)
                .AddTween(new PositionTweenBuilder().SetEndPosition(new Vector3(2, 3, 0)).SetDuration(0.1f).Build())
                .AddTween(new RotationTweenBuilder().SetEndRotation(new Vector3(0, 90, 0)).SetDuration(0.1f).Build())
                .AddTween(new ScaleTweenBuilder().SetStartScale(new Vector3(1, 1, 1)).SetEndScale(new Vector3(2, 2, 2)).SetDuration(0.2f).Build())
                .Do());
            Assert.Equal(new Vector3(2, 3, 0), target.transform.position);
            Assert.Equal(new Vector3(0, 90, 0), target.transform.rotation.eulerAngles);
            Assert.Equal(new Vector3(2, 2, 2), target.transform.localScale);
        }
    }
}
