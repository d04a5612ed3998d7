// Stands in for Unity's UnityEngine.Playables, UnityEngine.Timeline and UnityEngine.Video as the code
// names them. Nothing in the game plays a timeline, so a playable is a behaviour made by its asset. A
// video player prepares when its file exists; headless, a video has no frames, so playing it reaches
// its end at once.
using System;
using System.IO;

namespace UnityEngine.Playables
{
    public struct FrameData { }
    public struct PlayableGraph { }

    public struct Playable
    {
        internal PlayableBehaviour behaviour;
    }

    public struct ScriptPlayable<T> where T : PlayableBehaviour, new()
    {
        T behaviour;
        public static ScriptPlayable<T> Create(PlayableGraph graph) => new ScriptPlayable<T> { behaviour = new T() };
        public T GetBehaviour() => behaviour;
        public static implicit operator Playable(ScriptPlayable<T> p) => new Playable { behaviour = p.behaviour };
    }

    public abstract class PlayableBehaviour
    {
        public virtual void OnBehaviourPlay(Playable playable, FrameData info) { }
        public virtual void ProcessFrame(Playable playable, FrameData info, object playerData) { }
    }

    public abstract class PlayableAsset : ScriptableObject
    {
        public abstract Playable CreatePlayable(PlayableGraph graph, GameObject owner);
    }

    public class PlayableDirector : Behaviour { }
}

namespace UnityEngine.Timeline
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TrackClipTypeAttribute : Attribute { public TrackClipTypeAttribute(Type clipClass) { } }
    [AttributeUsage(AttributeTargets.Class)]
    public class TrackBindingTypeAttribute : Attribute { public TrackBindingTypeAttribute(Type type) { } }
    public abstract class TrackAsset : Playables.PlayableAsset
    {
        public override Playables.Playable CreatePlayable(Playables.PlayableGraph graph, GameObject owner) => default;
    }
    public class PlayableTrack : TrackAsset { }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public event EventHandler loopPointReached;
        public string url { get; set; }
        public bool isPrepared { get; private set; }
        public bool isPlaying { get; private set; }
        public void Prepare() => isPrepared = File.Exists(url);
        public void Play()
        {
            isPlaying = true;
            loopPointReached?.Invoke(this);
        }
        public void Stop() { isPlaying = false; isPrepared = false; }
    }
}
