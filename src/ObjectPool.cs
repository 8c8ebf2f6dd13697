using UnityEngine;
using System.Collections.Generic;

//使い終わったオブジェクトを消さずに取っておいて使い回すやつ
public class ObjectPool : MonoBehaviour {

	public static ObjectPool instance;

	// Released copies kept per prefab, and the prefab each copy came from.
	private Dictionary<GameObject, List<GameObject>> pooled = new Dictionary<GameObject, List<GameObject>>();
	private Dictionary<GameObject, GameObject> origin = new Dictionary<GameObject, GameObject>();

	void Awake () {
		instance = this;
	}

	public GameObject GetGameObject(GameObject prefab, Vector3 position, Quaternion rotation){

		List<GameObject> list;
		GameObject go;

		if(pooled.TryGetValue(prefab, out list) && list.Count > 0){
			go = list[list.Count - 1];
			list.RemoveAt(list.Count - 1);
		}else{
			go = Instantiate(prefab);
			origin[go] = prefab;
		}

		go.transform.position = position;
		go.transform.rotation = rotation;
		go.SetActive(true);
		return go;
	}

	// An object that did not come from the pool is kept under itself.
	public void ReleaseGameObject(GameObject go){

		GameObject prefab;
		if(!origin.TryGetValue(go, out prefab)){
			prefab = go;
		}
		if(!pooled.ContainsKey(prefab)){
			pooled[prefab] = new List<GameObject>();
		}

		go.SetActive(false);
		pooled[prefab].Add(go);
	}
}
