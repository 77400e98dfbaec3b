/*
 * Moves a spell sideways each frame and trades life with any unit of another player it touches,
 * showing damage text and playing a sound. Once x leaves -8 to 8 it reports its remaining life to
 * the map's endcast and is removed.
 */
using UnityEngine;

public class spell : MonoBehaviour {

	public int mov;
	public map Map;
	public float startTime;
 	public float journeyLength;
	public int life;
	public int player;
	public block blockscript;
	public int pos;
	public float speed=7f;

	// Use this for initialization
	void Start () {
		speed=14;
		Map=Camera.main.gameObject.GetComponent<map>();
		startTime=Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame covers speed times deltaTime of the remaining way to a point mov units along
		// negative x, so the spell keeps moving while mov is nonzero.
		Vector3 next=new Vector3(transform.position.x+ mov*-1, transform.position.y, transform.position.z);
		transform.position=Vector3.Lerp(transform.position,next,Time.deltaTime*speed);

		if(transform.position.x >8 || transform.position.x <-8)
		{
			Map.endcast(life);
			Destroy(gameObject);
		}
	}

	void OnTriggerEnter (Collider other)
	{		
		if(other.gameObject.GetComponent<uni>()!=null)
			if(other.gameObject.GetComponent<uni>().player!=player)
				HITtarget(other.gameObject.GetComponent<uni>());
	}
	
	public void HITtarget(uni target)
	{
		Debug.Log(" Spell hit Some ");

		// Both sides lose the other's life, and olddmg is taken before that. For example, a spell
		// with 5 against a target with 3 shows 2, leaving the target at -2 and the spell at 2.
		int olddmg = life-target.life;
		int othdmg = target.life;
		target.life-=life;
		this.life-=othdmg;

		if(GameManager.me.txt)
		{
			GameObject txt = Instantiate(Map.dmgtxt,transform.position,Quaternion.identity) as GameObject;
			txt.GetComponent<EasyFontTextMesh>().Text=olddmg.ToString();
			txt.transform.eulerAngles=new Vector3(90,180F,0);
			txt.transform.position=new Vector3(txt.transform.position.x , 4 , txt.transform.position.z);
		}


		if(Random.Range(0,100)>50 )
		{
			if( Map.son_hit[0]!=null)
				Map.son_hit[Random.Range(0,Map.son_hit.Length)].Play();
		}
		else if( Map.son_atk[0]!=null)
			Map.son_atk[Random.Range(0,Map.son_atk.Length)].Play();

		if(this.life <=0)
			Destroy(gameObject);

		if(target.life <=0 )
		{
			// The defeated unit's slot at this spell's pos is cleared in the other player's list,
			// and nunit goes up.
			map.player p = Map.whonotplay(player);
			p.unit[pos]=null;
			p.nunit++;
			Destroy(target.gameObject);
		}
		
		
	}
}
