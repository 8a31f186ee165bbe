/*
 * Fades the alpha of a Graphic, SpriteRenderer or CanvasGroup by passing AlphaTweenData to
 * TweenActor.Runner. A component can arrive in the data through SetData, or Do can find it on
 * Target for each kind whose flag is on. The tween keeps the same data object and changes it, so
 * components found in Do are written back into that shared object.
 */
using Mosaic.TweenActions.Handles;
using UnityEngine;
using UnityEngine.UI;

namespace Mosaic.TweenActions {
    public class AlphaTween : ITween {
        public GameObject Target { get; private set; }
        public float Duration { get; private set; }
        public AlphaTweenData Data { get; private set; }
        public bool OnGraphic { get; private set; }
        public bool OnSpriteRenderer { get; private set; }
        public bool OnCanvasGroup { get; private set; }

        public ITween SetTarget(GameObject target) {
            Target = target;
            return this;
        }

        /// <summary>
        /// Each component present in the data turns its flag on and makes its GameObject the
        /// Target. When several are given, the last one checked wins: CanvasGroup, then
        /// SpriteRenderer, then Graphic.
        /// </summary>
        public AlphaTween SetData(AlphaTweenData data) {
            if (data.TargetGraphic) {
                OnGraphic = true;
                Target = data.TargetGraphic.gameObject;
            }
            if (data.TargetSpriteRenderer) {
                OnSpriteRenderer = true;
                Target = data.TargetSpriteRenderer.gameObject;
            }
            if (data.TargetCanvasGroup) {
                OnCanvasGroup = true;
                Target = data.TargetCanvasGroup.gameObject;
            }
            
            Duration = data.Duration;
            Data = data;
            return this;
        }

        /// <summary>
        /// SetOn calls overwrite the flags, including ones SetData turned on, so calling them after
        /// SetData settles the final set.
        /// </summary>
        public AlphaTween SetOnGraphic(bool onGraphic) {
            OnGraphic = onGraphic;
            return this;
        }

        public AlphaTween SetOnSpriteRenderer(bool onSpriteRenderer) {
            OnSpriteRenderer = onSpriteRenderer;
            return this;
        }

        public AlphaTween SetOnCanvasGroup(bool onCanvasGroup) {
            OnCanvasGroup = onCanvasGroup;
            return this;
        }

        public ITweenHandle Do() {
            if (OnGraphic) {
                // Because of ??=, GetComponent runs only for components the data does not already
                // hold.
                Data.TargetGraphic ??= Target.GetComponent<Graphic>();
            }
            if (OnSpriteRenderer) {
                Data.TargetSpriteRenderer ??= Target.GetComponent<SpriteRenderer>();
            }
            if (OnCanvasGroup) {
                Data.TargetCanvasGroup ??= Target.GetComponent<CanvasGroup>();
            }

            // Logs when no flag is on or no component was found, but still hands the data to the
            // runner.
            if (!OnGraphic && !OnSpriteRenderer && !OnCanvasGroup || !Data.TargetGraphic && !Data.TargetSpriteRenderer && !Data.TargetCanvasGroup) {
                Debug.LogError($"[TweenActions] AlphaTween on Target '{Target.name}' is not configured properly. Maybe target Graphic or SpriteRenderer or Canvas Group could not be found.");
            }
            
            return TweenActor.Runner.RunAlphaTween(Data);
        }
    }
}
