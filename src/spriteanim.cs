/*
 * On enable, starts a loop that shows sss[0] to sss[counter] with waittime between frames and can
 * pulse hikari. When dest is set, it hands the object to ObjectPool after each pass.
 */
using UnityEngine;
using System.Collections;

public class spriteanim : MonoBehaviour {


	/// <summary>
	/// Assign your images here!
	/// </summary>

	public Sprite[] sss;
	private SpriteRenderer spr;

	public int counter;

	public float waittime;
	public Light hikari;
	private Light lig;

	//光らせるかどうかの変数 光らせたいアニメーションであればtrueにする
	public bool lightact;

	public bool dest;

	// Use this for initialization
	void OnEnable () {

		spr = GetComponent<SpriteRenderer>();
		lig =GetComponent<Light>();
		StartCoroutine("SprAnim");
	
	}
	
	// Update is called once per frame
	void Update () {
	

	}



	private	IEnumerator SprAnim(){

		
		while(true){
			
			// The bound is inclusive, so sss needs counter + 1 sprites.
			for(var i=0;i<=counter;i++){
				
				spr.sprite = sss[i];
				
				
				
				
				yield return new WaitForSeconds(waittime);
				
				
				
				
				
				if(lightact){
					
					// Set after each wait, the intensity climbs from 3.0 to 3.8 by i = 4 and then
					// falls 0.2 per frame, giving 3.4 at i = 6.
					if(i<=4){
						hikari.intensity =3f+i*0.2f;
						
						
					}else if(4<i){
						hikari.intensity=3.8f-(i-4)*0.2f;
						
						
						
					}
				}
			
			}
			
			
			if(dest){
				ObjectPool.instance.ReleaseGameObject(gameObject);
			}
			
			
			
			
		}
		
		
		
	}


	







}
