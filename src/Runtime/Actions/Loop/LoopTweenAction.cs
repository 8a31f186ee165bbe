/*
 * Asset that wraps another TweenAction and repeats its tween Count times. A negative Count makes
 * LoopTween repeat until it is completed or cancelled.
 */
using UnityEngine;

namespace Mosaic.TweenActions {
    
    [CreateAssetMenu(fileName = "LoopTweenAction", menuName = "Tween Actions/Loop/Finite Loop")]
    public class LoopTweenAction : TweenAction {
        [SerializeField]
        private TweenAction action;

        [SerializeField]
        private int count;

        public TweenAction Action => action;
        public int Count => count;

        public override ITween GetTween() {
            // The inner tween is built once here and restarted for every repetition.
            return new LoopTween().SetData(new LoopTweenData() {
                Tween = action.GetTween(),
                Count = count
            });
        }
    }
}
