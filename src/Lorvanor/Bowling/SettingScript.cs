
/*
 * Each time the settings panel is enabled, it sets the music and sound toggles from the current
 * SettingManager state and shows a bottom banner ad, which it hides again when disabled. Toggle
 * changes are passed to SettingManager, which applies and saves them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Lorvanor.Bowling
{
    public class SettingScript : MonoBehaviour
    {
        public UIToggle m_musicButton;
        public UIToggle m_soundFXButton;
        SettingManager m_settings;

        void OnEnable()
        {
            m_settings = SettingManager.Instance;
            m_musicButton.value = m_settings.MusicOn();
            m_soundFXButton.value = m_settings.SoundFxOn();
            AdsManager.Instance.showBannerAdBottom();
        }
        void OnDisable()
        {
            AdsManager.Instance.hideBannerAd();
        }
        public void OnMusicButton()
        {
            m_settings.SetMusic(m_musicButton.value);
        }
        public void OnSoundFXButton()
        {
            m_settings.SetSoundFx(m_soundFXButton.value);
        }
    }
}
