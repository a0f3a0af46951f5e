using UnityEngine;

/**
 * Singleton; if more than one exists in the scene, all of them are destroyed and a new one is created.
 */
public
class SingletonPerfect<T> : MonoBehaviour
		where T : SingletonPerfect<T> {

	private static T _mInstance;
	
	protected static SingletonPerfect<T> mInstance {
		get {
			// do/while(false) lets each found case break straight to the return.
			do {
				if (_mInstance) {
					break;
				}

				T[] insts = UnityEngine.Object.FindObjectsOfType (typeof(T)) as T[];
				if (insts.Length != 0) {
					if (insts.Length == 1) {
						_mInstance = insts[0];
						_mInstance.gameObject.name = typeof(T).Name;
						break;
					}
					// When several instances exist, all are destroyed and a fresh one is created
					// on a new GameObject that is kept across scene loads.
					Debug.LogError ("You have more than one " + typeof(T).Name + " in the scene. You only need 1, it's a singleton!");
					
					int leng = insts.Length;
					for (int i = 0; i < leng; ++i) {
						UnityEngine.Object.Destroy (insts[i].gameObject);
					}
				}
				GameObject go = new GameObject (typeof(T).Name, typeof(T));
				_mInstance = go.GetComponent<T>();
				UnityEngine.Object.DontDestroyOnLoad (go); 
				
			} while (false);
			return _mInstance;

		}
		set { 
			_mInstance = value as T; 
		}
	}
}
