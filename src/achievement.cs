/*
 * Holds one achievement's names and texts, the save key its progress is read from, the goal
 * jyoken, whether progress is stored as a float, and the sprite toro.
 */
using UnityEngine;

[System.Serializable]

public class achievement{
	
	public string acvName;
	
	public int acvID;
	
	public string loadname;
	
	public int jyoken;
	
	
	public string acvflv;
	
	
	
	public string acvjp;

	

	public bool int_float=false;

	
	
	public Sprite toro;
	
	
	public achievement( string name, int id, string flv,string jp, string load, int jyo, bool dochi)
	{
		
		
		acvName = name;
		
		acvID = id;
		acvflv =flv;
		
		acvjp = jp;


		loadname = load;
		
		jyoken = jyo;

		int_float =dochi;
		
		// Loads from Resources under "Skill Icons/" plus the name; a missing asset leaves toro
		// null.
		toro = Resources.Load<Sprite> ("Skill Icons/" + name);
		
		
	}
	
	
	
	
	
	
}
