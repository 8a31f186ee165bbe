/*
 * Static entry point that holds the runner every tween calls when it starts, which defaults to
 * DoTweenRunner and can be replaced. It also runs an action on a GameObject.
 */
using Mosaic.TweenActions.Handles;
using Mosaic.TweenActions.Runners;
using Mosaic.TweenActions.Runners.DoTween;
using UnityEngine;

namespace Mosaic.TweenActions {
    public static class TweenActor {
        public static ITweenRunner Runner { get; set; } 
        
        static TweenActor() {
            Runner = new DoTweenRunner();
        }
        
        public static ITweenHandle Do(GameObject target, TweenAction action) {
            var tween = action.GetTween();
            // The target is set before Do, so loop and sequence tweens can pass it on to any child
            // that lacks one.
            tween.SetTarget(target);
            return tween.Do();
        }
    }
}
