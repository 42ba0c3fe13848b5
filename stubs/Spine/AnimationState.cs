// Stands in for the Spine runtime (Spine): animations, tracks and the completion events of AnimationState.
using System.Collections.Generic;

namespace Spine
{
    public class Animation
    {
        public Animation(string name, float duration)
        {
            Name = name;
            Duration = duration;
        }

        public string Name { get; private set; }

        public float Duration { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class TrackEntry
    {
        internal int completions;

        public int TrackIndex { get; internal set; }

        public Animation Animation { get; internal set; }

        public bool Loop { get; set; }

        public float TrackTime { get; set; }

        public override string ToString()
        {
            return Animation == null ? "<none>" : Animation.Name;
        }
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        // Length of an animation nobody has given a duration (skeleton data is an asset, not here).
        public static float DefaultDuration = 1f;

        readonly Dictionary<string, Animation> animations = new Dictionary<string, Animation>();
        readonly List<TrackEntry> tracks = new List<TrackEntry>();

        public event TrackEntryDelegate Complete;

        // The animation of that name; set its Duration to change how long it plays.
        public Animation FindAnimation(string animationName)
        {
            Animation animation;
            if (!animations.TryGetValue(animationName, out animation))
                animations[animationName] = animation = new Animation(animationName, DefaultDuration);
            return animation;
        }

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            TrackEntry entry = new TrackEntry { TrackIndex = trackIndex, Animation = FindAnimation(animationName), Loop = loop };
            while (tracks.Count <= trackIndex)
                tracks.Add(null);
            tracks[trackIndex] = entry;
            return entry;
        }

        public TrackEntry GetCurrent(int trackIndex)
        {
            return trackIndex < tracks.Count ? tracks[trackIndex] : null;
        }

        // Advances every track; Complete fires at the end of each loop, or once at the end without looping.
        public void Update(float delta)
        {
            for (int i = 0; i < tracks.Count; i++)
            {
                TrackEntry entry = tracks[i];
                if (entry == null)
                    continue;
                entry.TrackTime += delta;
                float d = entry.Animation.Duration;
                while (tracks[i] == entry && (entry.completions == 0 || entry.Loop && d > 0) && entry.TrackTime >= (entry.completions + 1) * d)
                {
                    entry.completions++;
                    if (Complete != null)
                        Complete(entry);
                }
            }
        }
    }
}
