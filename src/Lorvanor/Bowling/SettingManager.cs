/*
 * Holds the music and sound-effect on/off flags and applies them to MasterAudio. Music is
 * controlled by muting all playlists, and effects by muting the "SoundFX" bus. Start loads both
 * flags from PlayerPrefs, where they are stored as the strings "true" and "false". Each setter
 * applies its flag right away and saves it.
 */
using DarkTonic.MasterAudio;
using UnityEngine;



namespace Lorvanor.Bowling
{
    public class SettingManager : SingletonPerfect<SettingManager>
    {
        bool m_musicOn;
        bool m_soundOn;

        public static SettingManager Instance
        {
            get
            {
                return (SettingManager)mInstance;
            }
            set
            {
                mInstance = value;
            }
        }
        void Start()
        {
            LoadSettings();
        }

        /// <summary>
        /// Loading music also applies and re-saves it through SetMusic, while loading sound effects
        /// only sets the flag. The bus follows it once SetSoundFx or SetMasterAudio runs.
        /// </summary>
        void LoadSettings()
        {
            LoadMusic();
            LoadSoundFX();
        }
        public void PlayMusic()
        {
            MasterAudio.UnmuteAllPlaylists();
            m_musicOn = true;
        }

        public void StopMusic()
        {
            MasterAudio.MuteAllPlaylists();
            m_musicOn = false;
        }
        public bool SoundFxOn()
        {
            return m_soundOn;
        }
        public bool MusicOn()
        {
            return m_musicOn;
        }
        public void SetMusic(bool flag)
        {
            m_musicOn = flag;
            if (m_musicOn)
            {
                MasterAudio.UnmuteAllPlaylists();
            }
            else
            {
                MasterAudio.MuteAllPlaylists();
            }
            SaveMusic();
        }
        /// <summary>
        /// This pushes both saved flags to MasterAudio again and rewrites them to PlayerPrefs.
        /// </summary>
        public void SetMasterAudio()
        {
            SetMusic(m_musicOn);
            SetSoundFx(m_soundOn);
        }
        public void SetSoundFx(bool flag)
        {
            m_soundOn = flag;
            if (m_soundOn)
            {
                MasterAudio.UnmuteBus("SoundFX", true);
            }
            else
            {
                MasterAudio.MuteBus("SoundFX");
            }
            SaveSoundFX();
        }
        void SaveMusic()
        {
            if (m_musicOn)
            {
                PlayerPrefs.SetString("Music", "true");
            }
            else
            {
                PlayerPrefs.SetString("Music", "false");
            }
        }
        void LoadMusic()
        {
            string stored = PlayerPrefs.GetString("Music");
            // Any stored value other than "true", including a missing key, means off, so music
            // starts muted until it is turned on, for example by PlayerProfile on a first install.
            if (stored == "true")
            {
                m_musicOn = true;
            }
            else
            {
                m_musicOn = false;
            }
            SetMusic(m_musicOn);
        }

        void SaveSoundFX()
        {
            if (m_soundOn)
            {
                PlayerPrefs.SetString("SoundFX", "true");
            }
            else
            {
                PlayerPrefs.SetString("SoundFX", "false");
            }
        }
        void LoadSoundFX()
        {
            string stored = PlayerPrefs.GetString("SoundFX");
            if (stored == "true")
            {
                m_soundOn = true;
            }
            else
            {
                m_soundOn = false;
            }
        }    
    }
}
