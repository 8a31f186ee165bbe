/*
 * Asset listing child actions whose tweens are built anew on each GetTween call, in array order,
 * and started together by ConcurrentSequenceTween.
 */
using System.Linq;
using UnityEngine;

namespace Mosaic.TweenActions {
    [CreateAssetMenu(fileName = "ConcurrentSequenceTweenAction", menuName = "Tween Actions/Sequence/Concurrent Sequence")]
    public class ConcurrentSequenceTweenAction : TweenAction {
        public TweenAction[] Actions;

        public override ITween GetTween() {
            return new ConcurrentSequenceTween().SetTweens(Actions.Select(item => item.GetTween()).ToArray());
        }
    }
}
