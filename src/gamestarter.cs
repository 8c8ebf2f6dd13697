/*
 * Prepares a run when the scene loads. It resets the shared flags and combo, shows the tutorial
 * the first time, lays the opening ground and ceiling for the chosen diff, and randomly decides
 * awaker.
 */
using UnityEngine;

public class gamestarter : MonoBehaviour {

	public GameObject[] zimen;
	public GameObject[] tenjyo;
	public GameObject[] target;
	public GameObject rial;
	public GameObject btns;
	public GameObject area2_part;

	private float offset;
	private int rand;
	private int tuto;

	void Awake () {

		tuto = PlayerPrefs.GetInt("tutorialed");

		allstatics.cgact = false;
		allstatics.bxact = false;
		allstatics.combo = 0f;

		if(tuto <= 0){
			PlayerPrefs.SetInt("tutorialed",1);

			var tutorial = Instantiate(rial);
			tutorial.transform.SetParent(btns.transform,false);
		}

		offset = 0f;

		Startgene(allstatics.diff);

		rand = Random.Range(0,100);

		// Random.Range(0,100) returns 0 to 99, so 21 of the 100 values set awaker.
		if(rand <= 20){
			allstatics.awaker = true;
		}else if(rand > 20){
			allstatics.awaker = false;
		}

		if(allstatics.diff == 2){
			area2_part.SetActive(true);
		}

	}

	void Update () {

	}

	void Startgene(int i){

		// Places 11 pairs 0.32 apart; the first floor piece sits 3.52 left of target[0] at z +10,
		// and the last sits 0.32 left.
		for(int k=0;k<=10;k++){

			ObjectPool.instance.GetGameObject(zimen[i],target[0].transform.position + new Vector3(offset-2.56f-0.96f,0f,10f),zimen[i].transform.rotation);

			var ceiling = ObjectPool.instance.GetGameObject(tenjyo[i],target[1].transform.position + new Vector3(-0.96f+offset,0f,0f),tenjyo[i].transform.rotation);
			ceiling.transform.parent = target[1].transform;

			offset += 0.32f;
		}

	}
}
