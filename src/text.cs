/*
 * Animates a short-lived text popup. Type 1 applies a two-color gradient, and the object drifts
 * 0.5 back on z over one second while scaling to scal with a bounce. It is destroyed after tim
 * seconds.
 */
using UnityEngine;

public class text : MonoBehaviour {
	EasyFontTextMesh me;
	public Color[] color;
	public float tim=1.5f;
	public float scal=1.5f;
	public float myFloat;
	public string str;
	public int type;


	void Start () {
		me =gameObject.GetComponent<EasyFontTextMesh>();
		if(type==0)
		{
		}else if(type==1)
		{
			// Needs at least two colors: the first is the bottom and the second the top.
			me.FontColorBottom=color[0];
			me.FontColorTop=color[1];
		}
		
			Holoville.HOTween.HOTween.Init();
		Holoville.HOTween.TweenParms param = new Holoville.HOTween.TweenParms();
        
         // With the default tim of 1.5, both tweens end before the object is removed.
         Object.Destroy(gameObject, tim);
		Vector3 target =new Vector3(transform.position.x,transform.position.y,transform.position.z-0.5f);
        param.Prop("position",  target );
        Holoville.HOTween.HOTween.To(gameObject.transform, 1, param);

		Holoville.HOTween.TweenParms param_s = new Holoville.HOTween.TweenParms();
		param_s.Ease(Holoville.HOTween.EaseType.EaseOutBounce);
        
        param_s.Prop("localScale",  new Vector3(scal,scal,scal) );
        Holoville.HOTween.HOTween.To(gameObject.transform, 0.6f, param_s);
	}
	 private void OnTweenUpdate()
    {
    }

	
	// Update is called once per frame
	void Update () {
	}
}
