/*
 * A singleton that, on Awake, logs its creation and sets the Localization language from the
 * device's system language.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
	public class AppManager : SingletonPerfect<AppManager>
	{
		/// <summary>
		/// Typed accessor over the base class's mInstance field.
		/// </summary>
		public static AppManager Instance
		{
			set { AppManager.mInstance = value; }
			get { return (AppManager)AppManager.mInstance; }
		}


		void Awake()
		{
			Debug.Log("AppManager created");
			setupLanguage();
		}

        /// <summary>
        /// Only the exact SystemLanguage values tested below map to a language name. Every other
        /// value falls back to English; for example, Dutch gives English.
        /// </summary>
        private void setupLanguage()
        {
            if (Application.systemLanguage == SystemLanguage.German)
            {
                Localization.language = "German";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                Localization.language = "Japanese";
            }
            else if (Application.systemLanguage == SystemLanguage.Chinese)
            {
                Localization.language = "Chinese";
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                Localization.language = "Spanish";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                Localization.language = "Korean";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                Localization.language = "French";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                Localization.language = "Italian";
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                Localization.language = "Russian";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                Localization.language = "Portuguese";
            }
            else
            {
                Localization.language = "English";
            }
        }
    }

}
