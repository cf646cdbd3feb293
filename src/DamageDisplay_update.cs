/*
 * Shows a three-digit number popup that drifts upward, then destroys itself. It rises 0.01 per
 * physics step while displayTime is above 50, stays still for the next 50 steps, and is destroyed
 * once the counter drops below zero. displayStatusValue100 sets one digit sprite on each of three
 * consecutive cached child renderers.
 */
using UnityEngine;

public class DamageDisplay_update : MonoBehaviour {

	GameObject gObj=null;
	SpriteRenderer spr=null;
	Transform tf=null;

	int displayValue=0;
	int displayTime=100;

	SpriteRenderer[] sprParameters=new SpriteRenderer[3];

	// Use this for initialization
	void Start () {
		gObj = gameObject;
		spr = GetComponent<SpriteRenderer> ();
		tf = GetComponent<Transform> ();
		int i = 0;
		// Renderers are stored in GetComponentsInChildren order, and that order includes this
		// object's own renderer if it has one. The array holds three, so the hierarchy must not
		// contain more than three renderers.
		foreach (SpriteRenderer childSpriteObject in GetComponentsInChildren<SpriteRenderer>()) {
			sprParameters[i]=childSpriteObject;
			i++;
		}
	}

	void FixedUpdate () {
		if (displayTime > 50) {
			Vector2 displayPosition = tf.position;
			displayPosition.y += 0.01f;
			tf.position=displayPosition;
		}
		displayTime--;

		if (displayTime < 0) {
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Example: 245 gives sprites 2, 4 and 5. For 7, both leading positions use index 10 and the
	/// last uses 7. _sprIndex + 2 must stay within the three-slot array.
	/// </summary>
	public void displayStatusValue100 (int _num, int _sprIndex, string _numberObjectName="damage_F12"){
		int temp = 0;
		spr = sprParameters[_sprIndex];
		if (_num >= 100) {
			temp = _num / 100;
		} else {
			temp = 10;
		}
		spr.sprite = Module_ThisGame.getSpriteFromMultiple ("Sprites/Num/" + _numberObjectName, _numberObjectName + "_" + temp);

		spr = sprParameters[_sprIndex + 1];
		if (_num >= 10) {
			temp = (_num % 100) / 10;
		} else {
			temp = 10;
		}
		spr.sprite = Module_ThisGame.getSpriteFromMultiple ("Sprites/Num/" + _numberObjectName, _numberObjectName + "_" + temp);

		spr = sprParameters[_sprIndex + 2];
		temp = (_num % 10);
		spr.sprite = Module_ThisGame.getSpriteFromMultiple ("Sprites/Num/" + _numberObjectName, _numberObjectName + "_" + temp);
	}

}
