// Stand-in for the Spine runtime (Spine, Spine.Unity): a placeholder skeleton whose animations last 0 s.
// SetAnimation starts a track (Start); the owning component's next Update in which time advances raises
// Complete, then End and clears the track when it does not loop; a looping track completes once a frame.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Spine
{
    public class TrackEntry
    {
        internal readonly string m_Name;
        internal bool m_Ended;

        internal TrackEntry(int trackIndex, string name, bool loop)
        {
            TrackIndex = trackIndex;
            m_Name = name;
            Loop = loop;
        }

        public int TrackIndex { get; private set; }

        public bool Loop { get; set; }

        public float TimeScale { get; set; } = 1f;

        // The animation's name, as Spine prints an entry.
        public override string ToString()
        {
            return m_Name ?? "<none>";
        }
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        private readonly List<TrackEntry> m_Tracks = new List<TrackEntry>();

        // A handler added or removed while an event is raised counts from the next event.
        public event TrackEntryDelegate Start;
        public event TrackEntryDelegate Complete;
        public event TrackEntryDelegate End;

        public float TimeScale { get; set; } = 1f;

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            while (m_Tracks.Count <= trackIndex)
            {
                m_Tracks.Add(null);
            }
            EndTrack(trackIndex);
            TrackEntry entry = new TrackEntry(trackIndex, animationName, loop);
            m_Tracks[trackIndex] = entry;
            Start?.Invoke(entry);
            return entry;
        }

        public void ClearTracks()
        {
            for (int i = 0; i < m_Tracks.Count; i++)
            {
                EndTrack(i);
            }
        }

        private void EndTrack(int trackIndex)
        {
            TrackEntry entry = m_Tracks[trackIndex];
            m_Tracks[trackIndex] = null;
            if (entry != null && !entry.m_Ended)
            {
                entry.m_Ended = true;
                End?.Invoke(entry);
            }
        }

        // Called by the owning component once a frame. Entries set during this call wait for the next.
        internal void Update(float delta)
        {
            foreach (TrackEntry entry in m_Tracks.ToArray())
            {
                if (entry == null || m_Tracks[entry.TrackIndex] != entry || delta * TimeScale * entry.TimeScale <= 0f)
                {
                    continue;
                }
                try
                {
                    Complete?.Invoke(entry);
                }
                finally
                {
                    if (!entry.Loop && m_Tracks[entry.TrackIndex] == entry)
                    {
                        EndTrack(entry.TrackIndex);
                    }
                }
            }
        }

        internal TrackEntry Current(int trackIndex)
        {
            return trackIndex < m_Tracks.Count ? m_Tracks[trackIndex] : null;
        }

        // The current animations' names, or "<none>".
        public override string ToString()
        {
            List<string> names = new List<string>();
            foreach (TrackEntry entry in m_Tracks)
            {
                if (entry != null)
                {
                    names.Add(entry.ToString());
                }
            }
            return names.Count == 0 ? "<none>" : string.Join(", ", names);
        }
    }
}

namespace Spine.Unity
{
    // The skeleton's files; nothing reads them here.
    public class SkeletonDataAsset : ScriptableObject
    {
        public AtlasAsset[] atlasAssets = new AtlasAsset[0];
        public float scale = 0.01f;
        public TextAsset skeletonJSON;
        public string[] fromAnimation = new string[0];
        public string[] toAnimation = new string[0];
        public float[] duration = new float[0];
        public float defaultMix;
    }

    public class AtlasAsset : ScriptableObject
    {
        public TextAsset atlasFile;
        public Material[] materials = new Material[0];
    }

    // A skeleton drawn in the UI.
    public class SkeletonGraphic : MaskableGraphic
    {
        public SkeletonDataAsset skeletonDataAsset;
        public bool unscaledTime;
        private Spine.AnimationState m_State;

        public Spine.AnimationState AnimationState
        {
            get
            {
                Initialize(false);
                return m_State;
            }
        }

        // Builds the skeleton from skeletonDataAsset; overwrite starts a new AnimationState.
        public void Initialize(bool overwrite)
        {
            if (m_State == null || overwrite)
            {
                m_State = new Spine.AnimationState();
            }
        }

        public virtual void Update()
        {
            m_State?.Update(unscaledTime ? Time.unscaledDeltaTime : Time.deltaTime);
        }
    }

    // A skeleton in the scene.
    public class SkeletonAnimation : MonoBehaviour
    {
        public bool loop;
        private readonly Spine.AnimationState m_State = new Spine.AnimationState();

        public Spine.AnimationState AnimationState
        {
            get { return m_State; }
        }

        // Setting a new name plays it on track 0 (looping as loop says); an empty name clears the tracks.
        public string AnimationName
        {
            get { return m_State.Current(0)?.ToString(); }
            set
            {
                if (value == AnimationName)
                {
                    return;
                }
                if (string.IsNullOrEmpty(value))
                {
                    m_State.ClearTracks();
                }
                else
                {
                    m_State.SetAnimation(0, value, loop);
                }
            }
        }

        public virtual void Update()
        {
            m_State.Update(Time.deltaTime);
        }
    }
}
