/*
 * Drives the result panel for the long-path mode. It caches the show/hide tween on enable and the
 * parent InGameMenu on awake, fills the score labels through setupDetails, and handles the replay,
 * share and menu buttons.
 */
using EasyMobile;

using UnityEngine;
using UnityEngine.SceneManagement;

namespace Lorvanor.Bowling
{
    public class ResultLongPathScript : MonoBehaviour
    {
        public GameObject loadingLabel;
        InGameMenu ingameMenu;
        public UILabel titleText;
        public UILabel strikeText;
        public UILabel yourScoreText;
        public UILabel totalPinText;
        public UILabel yourHighestScoreText;
        public UILabel topPlayerScoreText;
        AppManager manager;
        TweenShowHideScript tweenShowHideScript;

        void OnEnable()
        {
            tweenShowHideScript = this.gameObject.GetComponent<TweenShowHideScript>();
        }

        /// <summary>
        /// This relies on OnEnable having cached the tween component.
        /// </summary>
        public void Show()
        {
            tweenShowHideScript.show();
        }
        public void Hide()
        {
            tweenShowHideScript.hide();
        }
        void Awake()
        {
            ingameMenu = GetComponentInParent<InGameMenu>();
        }
        public void setupDetails(string title, int totalPin, int totalStrike, int yourScore, int yourHighestScore, int topPlayerScore)
        {
            titleText.text = title;
            string score = string.Empty + yourScore;
            totalPinText.text = totalPin.ToString();
            strikeText.text = totalStrike.ToString();
            yourScoreText.text = score;
            yourHighestScoreText.text = yourHighestScore.ToString();
            topPlayerScoreText.text = topPlayerScore.ToString();
        }

        public void OnReplayButton()
        {
            Debug.Log("replayButtonPressed");
            // Replay is handed to the parent InGameMenu found in Awake.
            ingameMenu.OnReplayButton();
        }
        public void OnShareButton()
        {
            Debug.Log("shareButton pressed");
            Sharing.ShareURL(ConfigManager.Instance.getAppURL(), string.Empty);
        }


        public void OnMenuButton()
        {
            Debug.Log("menuButtonPressed");
            // The loading label is activated first because LoadScene replaces the current scene.
            loadingLabel.SetActive(true);
            SceneManager.LoadScene("MainMenu");
        }
    }
}
