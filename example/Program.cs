// Plays the game's part: makes a GameObject and a few tween action assets, as the engine would load them,
// plays them with TweenActor.Do, waits for the handle, then prints where the object ended up.
using System;
using System.Reflection;
using System.Threading.Tasks;
using Mosaic.TweenActions;
using UnityEngine;

var player = new GameObject("Player");
var sprite = player.AddComponent<SpriteRenderer>();

var move = ScriptableObject.CreateInstance<ExactPositionTweenAction>();
move.ExactPosition = new Vector3(2, 3, 0);
move.Duration = 0.5f;
move.Ease = TweenEase.OutQuad;

var turn = ScriptableObject.CreateInstance<RelativeRotationTweenAction>();
turn.DeltaRotation = new Vector3(0, 45, 0);
turn.Duration = 0.2f;
turn.Ease = TweenEase.Linear;

// The engine fills a loop's private serialized fields when it loads the asset.
var turnTwice = ScriptableObject.CreateInstance<LoopTweenAction>();
typeof(LoopTweenAction).GetField("action", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(turnTwice, turn);
typeof(LoopTweenAction).GetField("count", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(turnTwice, 2);

var grow = ScriptableObject.CreateInstance<ExactScaleTweenAction>();
grow.ExactScale = new Vector3(2, 2, 2);
grow.Duration = 0.4f;
grow.Ease = TweenEase.InOutSine;

var tint = ScriptableObject.CreateInstance<ColorTweenAction>();
tint.ExactColor = new Color(1, 0, 0, 1);
tint.Duration = 0.4f;
tint.Ease = TweenEase.Linear;
tint.OnSpriteRenderer = true;

var together = ScriptableObject.CreateInstance<ConcurrentSequenceTweenAction>();
together.Actions = new TweenAction[] { grow, tint };

var show = ScriptableObject.CreateInstance<OrderedSequenceTweenAction>();
show.Actions = new TweenAction[] { move, turnTwice, together };

var handle = TweenActor.Do(player, show);
await handle.WaitForCompletionAsync();

Console.WriteLine($"completed: {handle.IsCompleted}");
Console.WriteLine($"position: {player.transform.position}");
Console.WriteLine($"rotation: {player.transform.rotation.eulerAngles}");
Console.WriteLine($"scale: {player.transform.localScale}");
Console.WriteLine($"color: {sprite.color}");
