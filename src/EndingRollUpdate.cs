/*
 * Plays the ending roll by loading "Sprites/Ending/rollN" onto the object named "roll" and
 * advancing N over time. Patterns 1 to 5 last 130 physics steps each, later ones last 200 steps,
 * and N stops at 7. Start caches the child renderers and transforms in hierarchy order.
 * imvisibleRolls uses those indexes to hide the first three renderers and move the seventh
 * transform.
 */
using UnityEngine;

public class EndingRollUpdate : MonoBehaviour {

	public GameObject gObj=null;

	public SpriteRenderer spr=null;

	public Sprite sp=null;

	public int frameCount;
	public int characterPattern;
	
	public SpriteRenderer[] sprs=new SpriteRenderer[17];
	public Transform[] tfs=new Transform[17];

	// Use this for initialization
	void Start () {
		gObj = Module_ThisGame.getGameObjectFromName ("roll");
		spr = gObj.GetComponent<SpriteRenderer> ();
		int i=0;
		foreach (SpriteRenderer childSpriteObject in GetComponentsInChildren<SpriteRenderer>()) {
			sprs[i]=childSpriteObject;
			i++;
		}
		i = 0;
		foreach (Transform childTransformObject in GetComponentsInChildren<Transform>()) {
			tfs[i]=childTransformObject;
			i++;
		}
		frameCount = 0;
		characterPattern = 1;
	}

	void FixedUpdate () {
		int changeTime = 0;
		frameCount++;
		if (characterPattern < 6) {
			changeTime = 130;
		} else {
			changeTime = 200;
		}

		// frameCount must exceed the limit, so pattern 1 moves to 2 on the 131st step.
		if (frameCount > changeTime) {
			frameCount=0;
			characterPattern++;
			// Once N reaches 7, roll7 is reloaded every 200 steps.
			if (characterPattern > 7) {
				characterPattern = 7;
			}

			sp = Resources.Load<Sprite> ("Sprites/Ending/roll" + characterPattern);
			spr.sprite = sp;
		}
	}

	public void imvisibleRolls () {
		int i = 0;
		for (i=0; i<3; i++){
			// A white colour with zero alpha makes these renderers invisible without disabling
			// them.
			sprs[i].color=new Color(1,1,1,0);
		}
		setWindowPosition ();
	}

	public void setWindowPosition () {
		// Index 6 is the seventh transform in GetComponentsInChildren order, which starts with
		// this object's own transform.
		tfs [6].position = new Vector3 (0, -1, 0.7f);
	}
}
