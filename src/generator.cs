/*
 * Each dash or Space release while dmove is false adds one ceiling piece and one ground piece at
 * this object's x. Both are shifted by a running random offset, zure.
 */
using UnityEngine;

public class generator : MonoBehaviour {

	public GameObject ten;
	public GameObject zim;
	public GameObject ts;
	public GameObject zs;

	private float zure;
	private int danger;
	private float dzim;
	private float dten;

	void Start () {

		zure = 0f;

	}

	void Update () {

		if(UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("dash") || Input.GetKeyUp(KeyCode.Space)){

			if(!allstatics.dmove){

				// A step of -0.16, 0 or 0.16 plus one of -0.24 or 0 accumulates, so zure wanders
				// with a downward drift; 0.16 and -0.24 move it by -0.08.
				zure += Random.Range(-1,2)*0.16f + Random.Range(-1,1)*0.24f;

				danger = Random.Range(0,100);

				if(danger < 90){

					var ceiling = ObjectPool.instance.GetGameObject(ten,new Vector3(transform.position.x,ts.transform.position.y+zure),transform.rotation);
					ceiling.transform.parent = ts.transform;

					var ground = ObjectPool.instance.GetGameObject(zim,new Vector3(transform.position.x,-0.32f+zure),transform.rotation);
					ground.transform.parent = zs.transform;

				}else if(danger >= 90){

					// For one release in ten the gap narrows by 0.32, lowering the ceiling or
					// raising the ground with equal chance.
					var side = Random.Range(0,100);

					dten = 0f;
					dzim = 0f;

					if(side < 50){
						dten = -0.32f;
					}else if(side >= 50){
						dzim = 0.32f;
					}

					var ceiling = ObjectPool.instance.GetGameObject(ten,new Vector3(transform.position.x,ts.transform.position.y+zure+dten),transform.rotation);
					ceiling.transform.parent = ts.transform;

					var ground = ObjectPool.instance.GetGameObject(zim,new Vector3(transform.position.x,-0.32f+zure+dzim),transform.rotation);
					ground.transform.parent = zs.transform;
				}
			}
		}

	}
}
