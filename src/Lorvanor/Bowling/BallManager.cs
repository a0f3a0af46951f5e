using UnityEngine;

namespace Lorvanor.Bowling
{
	public class BallOption
	{
		public Material m_mat;
		public GameObject m_effect;

		public BallOption(Material m, GameObject o)
		{
			m_mat = m;
			m_effect = o;
		}
	}

	/// <summary>
	/// Holds one BallOption per style of App.Constants.BallStyles: mats and meshes are matched to
	/// the styles by index. The current ball is PlayerProfile.SelectedBallIdx, so the style chosen
	/// here is the one a finished game uses up.
	/// </summary>
	public class BallManager : SingletonPerfect<BallManager>
	{
		public Material[] mats;
		public GameObject[] meshes;
		private BallOption[] m_balls;

		public static BallManager Instance
		{
			get { return BallManager.mInstance as BallManager; }
			set { BallManager.mInstance = value; }
		}

		/// <summary>
		/// The options are built in Awake so the ball and the selection rows can read them from
		/// their own Awake.
		/// </summary>
		private void Awake()
		{
			init();
		}

		private void init()
		{
			m_balls = new BallOption[App.Constants.BallStyles.Length];
			for (int i = 0; i < m_balls.Length; ++i) {
				// mats and meshes may be shorter than the style list; the extra styles get null.
				Material mat = null;
				if (mats.Length > i) {
					mat = mats[i];
				}
				GameObject mesh = null;
				if (meshes.Length > i) {
					mesh = meshes[i];
				}
				m_balls[i] = new BallOption(mat, mesh);
			}
		}

		public BallOption getBallOptAtIdx(int idx)
		{
			return m_balls[idx];
		}

		/// <summary>
		/// The style name at idx, the key PlayerProfile counts balls under.
		/// </summary>
		public string getBallName(int idx)
		{
			return App.Constants.BallStyles[idx];
		}

		public int getCurrentBallIdx()
		{
			return PlayerProfile.Instance.SelectedBallIdx;
		}

		public void setCurrentBallIdx(int idx)
		{
			PlayerProfile.Instance.SelectedBallIdx = idx;
		}
	}
}
