/*
 * Builds 18 achievement entries at start and lets the player claim a reward once per unlocked
 * entry. Entry k pairs a copy of node with acv.ach[k] and a saved state under "acv"+k. State 0
 * leaves the button disabled, 1 makes it clickable, and 2 marks it claimed with the entry's own
 * sprite. Progress is read from the save key named by the entry and compared against jyoken. A
 * click runs MyOnClick, which stores state 2 and adds coins.
 */
using UnityEngine;
using UnityEngine.UI;
public class achievegene : MonoBehaviour {


	public GameObject ggg;
	public GameObject cont;
	public GameObject node;

	public GameObject coinget;

	/// <summary>
	/// Keeps every created node so MyOnClick can parent the coin effect to the clicked one.
	/// </summary>
	public GameObject[] btobj = new GameObject[18];

	private acvDataBase acv;

	private Text jyo;

	private Text no;

	private GameObject naibu;

	private GameObject tete;
	private GameObject nowte;

	private UnitySampleAssets.CrossPlatformInput.ButtonHandler crs;


	public AudioSource se;
	private UnityEngine.UI.Image[] spr = new UnityEngine.UI.Image[18];
	private Button[] btn = new Button[18];


	public GameObject subp;
	public Image main;

	public Text mtex;
	public Text hadnum;
	
	public Sprite ss;	





	void Start () {

		acv = GetComponent<acvDataBase>();

		// Indexes acv.ach, spr and btn by k, so the achievement list needs at least 18 entries.
		for(int k=0;k<18;k++){

			var obj = Instantiate(node);
			obj.transform.SetParent(cont.transform,false);
			btobj[k] = obj;

			naibu = obj.transform.FindChild("obj").gameObject;

			tete =  obj.transform.FindChild("jyoken").gameObject;
			nowte = obj.transform.FindChild("now").gameObject;

			spr[k] = naibu.gameObject.GetComponentInChildren<UnityEngine.UI.Image>();
			btn[k] = obj.gameObject.GetComponent<Button>();

			crs  = naibu.gameObject.GetComponentInChildren<UnitySampleAssets.CrossPlatformInput.ButtonHandler>();

			jyo = tete.gameObject.GetComponent<Text>();
		
			no = nowte.gameObject.GetComponent<Text>();
			
			
				if(allstatics.word <= 1){
					jyo.text = ""+acv.ach[k].acvjp;
				}else if(allstatics.word >= 2){
					jyo.text = ""+acv.ach[k].acvflv;
				}
				
				
				// A key that was never saved reads as 0, so an unclaimed entry starts locked.
				var state = PlayerPrefs.GetInt("acv"+k);

				var loader=0;
				if(acv.ach[k].int_float == false){
					loader =  PlayerPrefs.GetInt(acv.ach[k].loadname+"");
					no.text = ""+loader+"/"+acv.ach[k].jyoken;
					
					// Reaching the goal only raises the local state to 1, and nothing is saved
					// until the reward is claimed; progress 7 against a goal of 10 shows "7/10"
					// and keeps the button disabled.
					if(loader >= acv.ach[k].jyoken && state == 0){
						
						state=1;

					}
				}else   if(acv.ach[k].int_float == true){
					
					var texar = PlayerPrefs.GetFloat(acv.ach[k].loadname+"");
					
					
					// Entries 12 to 14 show both numbers with one decimal, and the other float
					// entries use default formatting.
					if(k >=12 && k<=14){
						no.text = ""+texar.ToString("0.0")+"/"+acv.ach[k].jyoken.ToString("0.0") ;	
					}else{
						
						no.text = ""+texar+"/"+acv.ach[k].jyoken ;	
					}
					
					if(texar >= acv.ach[k].jyoken && state == 0){
						
					
						state=1;
						
				}
				
			}
				
		if(state == 0){
					

			btn[k].interactable = false;
				
				
			}else if(state ==1){
				
				// Copies k so each listener passes its own index rather than the loop variable's
				// final value.
				int zi = k;
				
				btn[k].onClick.AddListener(() =>
				                           {
					MyOnClick(zi);
					
					
					
				}
				
				);
				
				
				
				spr[k].sprite = ss;

				no.color = new Vector4(0.5f,0.5f,1f,1f);
				
			}else if(state == 2){
				
				btn[k].interactable = false;
				
				
				spr[k].sprite = acv.ach[k].toro;

				
				no.color = new Vector4(0.5f,0.5f,1f,1f);
			}
			
		}
		
		
		
		
		
	}
	




	void Update () {

	}

	//実績が押された時に報酬をもらえるシステム
	void MyOnClick(int index){

		print(index);

		se.PlayOneShot(se.clip);

		spr[index].sprite = acv.ach[index].toro;

		// With state 2 saved, the next Start shows the entry as claimed and does not wire it
		// again, so the 30 coins are paid once.
		PlayerPrefs.SetInt("acv"+index,2);
		
		allstatics.coin +=30;
		
		PlayerPrefs.SetInt("coin",allstatics.coin);
		
		PlayerPrefs.Save();
		btn[index].interactable = false;

		var coinsub = Instantiate(coinget);
		coinsub.transform.SetParent(btobj[index].transform,false);


	}
}
