/*
 * Asset listing child actions whose tweens are built anew on each GetTween call and run one after
 * another, in array order, by OrderedSequenceTween.
 */
using System.Linq;
using UnityEngine;

namespace Mosaic.TweenActions {
    [CreateAssetMenu(fileName = "OrderedSequenceTweenAction", menuName = "Tween Actions/Sequence/Ordered Sequence")]
    public class OrderedSequenceTweenAction : TweenAction {
        public TweenAction[] Actions;

        public override ITween GetTween() {
            return new OrderedSequenceTween().SetTweens(Actions.Select(item => item.GetTween()).ToArray());
        }
    }
}
