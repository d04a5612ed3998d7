// Stands in for Spine's SkeletonGraphic (namespace Spine.Unity), the UI component that shows a Spine
// skeleton: its AnimationState, advanced every frame, and the startingAnimation name.
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonGraphic : MonoBehaviour
    {
        public string startingAnimation;
        AnimationState state;

        public AnimationState AnimationState => state ??= new AnimationState();

        void Update() => AnimationState.Update(Time.deltaTime);
    }
}
