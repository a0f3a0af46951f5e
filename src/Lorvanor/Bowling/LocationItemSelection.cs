/*
 * Handles one tile on the location selection screen. The tile shows a lock image until its
 * location is owned. When the tile is clicked while owned, it marks itself with a tick and loads
 * that location's scene. Awake subscribes to MyIAPScript.OnPurchasedLocation and computes
 * ownership, each purchase event recomputes it, and OnDestroy unsubscribes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/**
 * アプリ名: BowlingBall KnockdownEX
 * ファイル名: LocationItemSelection.cs
 * バージョン: 1.0.0
 * 概要: ロケーション画面で、選択したロケーションを次のロケーションに適用する用。
 */

namespace Lorvanor.Bowling
{
	public class LocationItemSelection : MonoBehaviour
	{
		public class Constants
		{
			public const string BeachLocation = "Beach Location";
            public const string SpaceLocation = "Space Location";
            public const string ForestLocation = "Forest Location";
		}

		public Transform tickMark;
		public Transform lockImage;
		public string m_locationName;
		private bool m_isOwned;

		void OnDestroy()
		{
			// Removes the handler added in Awake so that purchase events stop reaching a destroyed
			// tile.
			MyIAPScript.OnPurchasedLocation -= OnPurchasedLocation;
		}

		void Awake()
		{
            MyIAPScript.OnPurchasedLocation += OnPurchasedLocation;
			setupLockImage ();
		}

		void setupLockImage ()
		{
			m_isOwned = hasOwned();
			lockImage.gameObject.SetActive (!m_isOwned);
		}

        void OnPurchasedLocation ()
		{
			setupLockImage ();
		}

        //指定のロケーションをアンロック済みかチェック
		private bool hasOwned()
		{
            // Only the Forest and Space names are checked against purchases. Any other name,
            // including the Beach one, counts as owned.
            if (m_locationName == Constants.ForestLocation)
            {
                return MyIAPScript.Instance.hasOwned(Constants.ForestLocation);
            }
            //宇宙ロケの場合
            else if (m_locationName == Constants.SpaceLocation)
            {
                return MyIAPScript.Instance.hasOwned(Constants.SpaceLocation);
            }
            //3択リストの1つ目 = ビーチロケ
            else
            {
                return true;
            }
		}

		public void OnClick ()
		{
			// Uses the ownership cached by setupLockImage, so clicks do nothing while the tile is
			// locked. A name that matches none of the three constants still shows the tick but
			// loads no scene.
			if (m_isOwned) {
                //選択したロケーションの画像にチェックマークを付加
				tickMark.gameObject.SetActive (true);
                if (m_locationName == Constants.SpaceLocation)
                {
                    SceneManager.LoadScene("Space_zero_y");
                }
				else if (m_locationName == Constants.BeachLocation)
				{
					SceneManager.LoadScene("Island_zero_y");
				}
				else if (m_locationName == Constants.ForestLocation)
				{
	                SceneManager.LoadScene("Mystic_terrain_zero_y");
				}
			}
		 }
	}
}
