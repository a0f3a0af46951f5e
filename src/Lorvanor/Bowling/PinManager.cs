/*
 * Keeps the pin materials and optional effects, paired by index into PinOption entries during
 * Awake. setPinOpt swaps the first material of a pin's renderer, or of its children's renderers,
 * for the chosen entry. The instance is reached through the SingletonPerfect base, which finds or
 * creates it on first access.
 */
using UnityEngine;

/**
 * アプリ名: BowlingBall KnockdownEX
 * ファイル名: PinManager.cs
 * バージョン: 1.0.0
 * 概要: 
 */

namespace Lorvanor.Bowling
{
	public class PinOption
	{
		public Material mat;
		public GameObject effect;

		public PinOption(Material m, GameObject o, string n)
		{
			mat = m;
			effect = o;
	   	}
	}

	public class PinManager : SingletonPerfect<PinManager>
	{
	    //すべてのピンに設定されているテクスチャー画像が格納されている
	    public Material[] mats;
	    public GameObject[] effects;
	    private Material[] mats_simple;
		private Material[] mats_common;
		private PinOption[] m_pins;
		private int[] m_selectedIds;
	    private AppManager manager;

	    public static PinManager Instance
		{
			get { return PinManager.mInstance as PinManager; }
			set { PinManager.mInstance = value; }
		}

		private void Awake()
		{
			manager = AppManager.Instance;
			init();
		}

		void Start()
		{
			Debug.Log("PinManger.Start");

		}

		void setCommonMats()
		{
			// Copies the references in mats into a separate array. The entries are fixed when init
			// runs in Awake.
			mats_common = new Material[mats.Length];
			for (int i = 0; i < mats.Length; ++i) {
				mats_common[i] = mats[i];
			}
		}

	    /*
        初期化処理
        */
		private void init()
		{
			setCommonMats();
            //ピンのマテリアル（テクスチャ画像）リストを初期化
			m_pins = new PinOption[mats_common.Length];
			m_selectedIds = new int[mats_common.Length];

			for (int i = 0; i < mats_common.Length; ++i) {
				GameObject effect = null;
				// Effects are optional per pin. For example, with 3 materials and 1 effect,
				// entries 1 and 2 get a null effect.
				if (effects.Length > i) {
					effect = effects[i];
				}
				string name = " ";
                //リストで登録して
				m_pins[i] = new PinOption(mats_common[i], effect, name);
				m_selectedIds[i] = 0;
			}
		}

		//ピンをインデックスによって選択したピンに変更
		public void setPinOpt(Transform pin, int idx)
		{
			Material[] pinMats;
			if (pin.GetComponent<Renderer>() != null) {
				// Reads the materials from the pin's own Renderer, or from its first child when
				// the pin has none. The child case then writes the same array to every child.
				pinMats = pin.GetComponent<Renderer>().sharedMaterials;
			} else {
				pinMats = pin.GetChild(0).GetComponent<Renderer>().sharedMaterials;
			}

			// Any index past the last entry falls back to entry 0.
			if (idx >= m_pins.Length) {
				idx = 0;
			}

			PinOption opt = getPinOptAtIdx(idx);
			// Only material slot 0 changes, and any other slots keep their materials.
			pinMats[0] = opt.mat;

			if (pin.GetComponent<Renderer>() != null) {
				pin.GetComponent<Renderer>().sharedMaterials = pinMats;
			} else {
				for (int i = 0; i < pin.childCount; ++i) {
					pin.GetChild(i).GetComponent<Renderer>().sharedMaterials = pinMats;
				}
			}
		}

		//ピンを名前によって選択したピンに変更
		public void setPinOpt(Transform pin, string name)
		{
			// Matches by material name against mats, whose indexes line up with m_pins. Each match
			// is applied, so duplicate names apply repeatedly. No match leaves the pin unchanged.
			for (int i = 0; i < mats.Length; ++i) {
				if (mats[i].name == name) {
					setPinOpt(pin, i);
				}
			}
	    }

        //ピンオブジェクトの取得
		public PinOption getPinOptAtIdx(int idx)
		{
			return m_pins[idx];
		}

        //売っているピンの数
		public int count()
		{
			return m_pins.Length;
	    }
	}
}
