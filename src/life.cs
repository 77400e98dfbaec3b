/*
 * Scatters randomly chosen gem prefabs inside this object's BoxCollider, with the number based on
 * one player's life divided by ten. Start finds the map on the main camera, takes player1's iam if
 * player1's chess is this object and player2's otherwise, then calls change.
 */
using UnityEngine;
using System.Collections.Generic;

public class life : MonoBehaviour {

	public GameObject[] gem;

	public map Map;
	public int player;
	public int count;
	public List<GameObject> unit =new List<GameObject>();


	// Use this for initialization
	void Start () {
	 
		Map = Camera.main.gameObject.GetComponent<map>();
		if(Map.player1.chess==gameObject) {
			player=Map.player1.iam;
		}
		else{
				player=Map.player2.iam;	
		}
		change ();
		
	}

	void change() {
		if(player==-1) {
      // A player value of -1 reads player1's life and any other value reads player2's. The cast
      // comes before the integer division, so a life of 47.9 becomes 47 and gives a count of 4.
      count =(int)Map.player1.life/10;
		}
		else{
			count=(int)Map.player2.life/10;
		}
			
			// If count exceeds a non-empty list, one random gem is destroyed. Otherwise count new
			// gems are added to those already listed.
			if(count>unit.Count&&unit.Count!=0) {
				// The int overload excludes its upper bound, so the index stays valid.
				int a= Random.Range(0,unit.Count);
				Destroy (unit[a]);
				unit.RemoveAt(a);
			}
			else {
		for(int ix=0;ix<count;ix++ ) {
					float minx =gameObject.GetComponent<BoxCollider>().bounds.min.x;
					float maxx =gameObject.GetComponent<BoxCollider>().bounds.max.x;
					float miny =gameObject.GetComponent<BoxCollider>().bounds.min.y;
					float maxy =gameObject.GetComponent<BoxCollider>().bounds.max.y;
					float minz =gameObject.GetComponent<BoxCollider>().bounds.min.z;
					float maxz =gameObject.GetComponent<BoxCollider>().bounds.max.z;

					float x=Random.Range(minx,maxx);
					float y=Random.Range(miny,maxy);
					float z=Random.Range(minz,maxz);
				GameObject a=Instantiate(gem[Random.Range(0,gem.Length)],new Vector3(x,y,z),Quaternion.identity)as GameObject;
				// The int overload of Random.Range excludes its upper bound, so scale is always 1.
				int scale=Random.Range(1,2);
			a.transform.localScale=new Vector3(scale,scale,scale);
			a.transform.eulerAngles=new Vector3(270,0,0);
			unit.Add (a);
				}
			}
	
	}

	// Update is called once per frame
	void Update () {

	}

	[System.Serializable]

	public class obj {
		public int type;
		public GameObject tobj;
	}
}
