// Stand-in for FMOD Studio and its Unity integration (FMOD, FMOD.Studio, FMODUnity): banks are read from
// their files and kept by path; events play nothing, but keep their state and log start/stop/pause.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace FMOD
{
    public enum RESULT
    {
        OK,
        ERR_INVALID_HANDLE
    }
}

namespace FMOD.Studio
{
    public enum STOP_MODE
    {
        ALLOWFADEOUT,
        IMMEDIATE
    }

    public enum PLAYBACK_STATE
    {
        PLAYING,
        SUSTAINING,
        STOPPED,
        STARTING,
        STOPPING
    }

    public struct EventDescription
    {
        internal string m_Path;
        internal int m_Length;

        // The event's length in milliseconds: no bank here says how long an event is.
        public RESULT getLength(out int length)
        {
            length = m_Length;
            return m_Path == null ? RESULT.ERR_INVALID_HANDLE : RESULT.OK;
        }
    }

    // A handle: copies of one instance share its state. The default handle is invalid and does nothing.
    public struct EventInstance
    {
        internal sealed class State
        {
            public EventDescription Description;
            public PLAYBACK_STATE Playback = PLAYBACK_STATE.STOPPED;
            public bool Paused;
            public float Volume = 1f;
        }

        internal State m_State;

        public RESULT setVolume(float volume)
        {
            if (m_State == null)
            {
                return RESULT.ERR_INVALID_HANDLE;
            }
            m_State.Volume = volume;
            return RESULT.OK;
        }

        public RESULT start()
        {
            return Set(PLAYBACK_STATE.PLAYING, "start");
        }

        public RESULT stop(STOP_MODE mode)
        {
            return Set(PLAYBACK_STATE.STOPPED, "stop");
        }

        public RESULT setPaused(bool paused)
        {
            if (m_State == null)
            {
                return RESULT.ERR_INVALID_HANDLE;
            }
            m_State.Paused = paused;
            Debug.Log("FMOD " + m_State.Description.m_Path + (paused ? " pause" : " resume"));
            return RESULT.OK;
        }

        // Marks the instance to be freed once it stops; nothing holds instances here, so only the
        // handle is checked.
        public RESULT release()
        {
            return m_State == null ? RESULT.ERR_INVALID_HANDLE : RESULT.OK;
        }

        public RESULT getPlaybackState(out PLAYBACK_STATE state)
        {
            state = m_State == null ? PLAYBACK_STATE.STOPPED : m_State.Playback;
            return m_State == null ? RESULT.ERR_INVALID_HANDLE : RESULT.OK;
        }

        public RESULT getDescription(out EventDescription description)
        {
            description = m_State == null ? default(EventDescription) : m_State.Description;
            return m_State == null ? RESULT.ERR_INVALID_HANDLE : RESULT.OK;
        }

        private RESULT Set(PLAYBACK_STATE playback, string what)
        {
            if (m_State == null)
            {
                return RESULT.ERR_INVALID_HANDLE;
            }
            m_State.Playback = playback;
            Debug.Log("FMOD " + m_State.Description.m_Path + " " + what);
            return RESULT.OK;
        }
    }
}

namespace FMODUnity
{
    using FMOD.Studio;

    public static class RuntimeManager
    {
        private static readonly List<string> s_Banks = new List<string>();

        // Reads the bank file; a missing or unreadable file throws, as a failed load does.
        public static void LoadBank(string path)
        {
            if (s_Banks.Contains(path))
            {
                return;
            }
            try
            {
                File.ReadAllBytes(path);
            }
            catch (Exception e)
            {
                throw new IOException("FMOD bank load failed: " + path + " (" + e.Message + ")", e);
            }
            s_Banks.Add(path);
        }

        public static EventInstance CreateInstance(string path)
        {
            EventInstance instance = new EventInstance();
            instance.m_State = new EventInstance.State { Description = new EventDescription { m_Path = path } };
            return instance;
        }
    }

    public static class RuntimeUtils
    {
        // The native libraries load in the right order by themselves here.
        public static void EnforceLibraryOrder()
        {
        }
    }

    // The listener's position would steer 3D sound; nothing is heard here.
    public class StudioListener : MonoBehaviour
    {
    }
}
