// Stands in for the Spine runtime's AnimationState and TrackEntry (namespace Spine): one animation per
// track, set by name, advanced by Update. Complete is raised each time the animation reaches its
// end (every loop for a looping one, once for a one-shot, which then holds). The skeleton data is a
// blank placeholder here, so every animation lasts AnimationDuration seconds.
using System.Collections.Generic;

namespace Spine
{
    public class TrackEntry
    {
        public int TrackIndex { get; internal set; }
        public string AnimationName { get; internal set; }
        public bool Loop { get; internal set; }
        public float TrackTime { get; internal set; }
        internal int completions;
    }

    public class AnimationState
    {
        public const float AnimationDuration = 1f;
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public event TrackEntryDelegate Complete;
        readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            var entry = new TrackEntry { TrackIndex = trackIndex, AnimationName = animationName, Loop = loop };
            tracks[trackIndex] = entry;
            return entry;
        }

        public void Update(float delta)
        {
            foreach (var entry in new List<TrackEntry>(tracks.Values))
            {
                entry.TrackTime += delta;
                while ((entry.Loop || entry.completions == 0) && entry.TrackTime >= AnimationDuration * (entry.completions + 1))
                {
                    entry.completions++;
                    Complete?.Invoke(entry);
                }
            }
        }
    }
}
