/*
 * Tints a Graphic or SpriteRenderer by passing ColorTweenData to TweenActor.Runner. The components
 * are either supplied in the data or looked up on Target in Do for each enabled flag. Lookups are
 * stored back into the data object, which the tween shares with whoever supplied it.
 */
using Mosaic.TweenActions.Handles;
using UnityEngine;
using UnityEngine.UI;

namespace Mosaic.TweenActions {
    public class ColorTween : ITween {
        public GameObject Target { get; private set; }
        public float Duration { get; private set; }
        public ColorTweenData Data { get; private set; }
        public bool OnGraphic { get; private set; }
        public bool OnSpriteRenderer { get; private set; }

        public ITween SetTarget(GameObject target) {
            Target = target;
            return this;
        }

        /// <summary>
        /// A supplied component turns its flag on and sets Target to its GameObject. If both are
        /// supplied, the SpriteRenderer's object replaces the Graphic's.
        /// </summary>
        public ColorTween SetData(ColorTweenData data) {
            if (data.TargetGraphic) {
                OnGraphic = true;
                Target = data.TargetGraphic.gameObject;
            }
            
            if (data.TargetSpriteRenderer) {
                OnSpriteRenderer = true;
                Target = data.TargetSpriteRenderer.gameObject;
            }
            
            Duration = data.Duration;
            Data = data;
            return this;
        }

        /// <summary>
        /// Calling this after SetData overrides the flag that SetData set.
        /// </summary>
        public ColorTween SetOnGraphic(bool onGraphic) {
            OnGraphic = onGraphic;
            return this;
        }

        public ColorTween SetOnSpriteRenderer(bool onSpriteRenderer) {
            OnSpriteRenderer = onSpriteRenderer;
            return this;
        }

        public ITweenHandle Do() {
            if (OnGraphic) {
                // GetComponent runs only when the data holds no Graphic yet.
                Data.TargetGraphic ??= Target.GetComponent<Graphic>();
            }
            
            if (OnSpriteRenderer) {
                Data.TargetSpriteRenderer ??= Target.GetComponent<SpriteRenderer>();
            }
            
            // Logs when neither flag is on or neither component was found, then still runs the
            // tween.
            if (!OnGraphic && !OnSpriteRenderer || !Data.TargetGraphic && !Data.TargetSpriteRenderer) {
                Debug.LogError($"[TweenActions] ColorTween on Target '{Target.name}' is not configured properly. Maybe target Graphic or SpriteRenderer could not be found.");
            }
            
            return TweenActor.Runner.RunColorTween(Data);
        }
    }
}
