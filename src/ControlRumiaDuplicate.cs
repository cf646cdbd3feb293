/*
 * Makes this object a flickering copy that follows the animator stored in
 * ThisGameGlobal.rumia_ani. On each physics step, splash steps the sprite's alpha through four
 * levels, changing it on every third call. On the same steps, updateAnimation copies the listed
 * bool parameters from the global animator to this one on every fifth call. The three SetUp
 * methods leave this object alone and shift ThisGameGlobal.rumia_tf by fixed amounts. Start must
 * run first, because both per-step methods use the renderer, colour and animator it caches.
 */
using UnityEngine;

public class ControlRumiaDuplicate : MonoBehaviour {

	public GameObject gObj=null;

	public SpriteRenderer spr=null;

	public Color col;

	public Transform tf=null;

	public Animator ani=null;

	int splashCount = 0;

	int splashPattern = 0;

	int animationCount = 0;

	/// <summary>
	/// Each name is read from the global animator and written to this one, so both animator
	/// controllers are expected to define these bool parameters.
	/// </summary>
	string[] animationList = new string[]{
		"isWalk",
		"isDown",
		"isJump",
		"isClimb",
		"isSpell",
		"isPick",
		"isFly",
		"isAttack",
		"isBattleWait",
		"isDamage",
		"isFlying",
		"isJoy",
		"isRead",
		"isKuriHit",
		"isLookupSky",
		"isPray",
		"isSit",
		"isSuprise",
		"isFlyLong",
	};

	// Use this for initialization
	void Start () {
		gObj = gameObject;
		spr = GetComponent<SpriteRenderer> ();
		col = spr.color;
		tf = GetComponent<Transform> ();
		ani = GetComponent<Animator> ();
		splashCount = 0;
		animationCount = 0;
	}

	void FixedUpdate () {
		splash ();
		updateAnimation ();
	}

	public void splash (){
		splashCount++;
		// Calls 1 and 2 return early, and the third call resets the counter and changes the alpha,
		// so the sprite updates once every three physics steps.
		if (splashCount < 3) {
			return;
		}
		splashCount = 0;
		// Patterns 0 to 3 give alpha 0.1, 0.2, 0.4 and 0.6. Color is a struct, so the edited copy
		// only takes effect when it is assigned back to spr.color.
		switch (splashPattern) {
		case 0:
			col.a = 0.1f;
			break;
		case 1:
			col.a = 0.2f;
			break;
		case 2:
			col.a = 0.4f;
			break;
		case 3:
			col.a = 0.6f;
			break;
		}
		spr.color = col;
		splashPattern++;
		// After pattern 3 it wraps to 0, so the cycle repeats every twelve physics steps.
		if (splashPattern==4) {
			splashPattern = 0;
		}
	}

	public void updateAnimation (){
		bool isBoolValue;

		animationCount++;
		// Copies the flags on every fifth call, so this copy can lag the global animator by up to
		// four steps.
		if (animationCount < 5) {
			return;
		}
		animationCount = 0;

		for (int i=0; i < animationList.Length; i++) {
			isBoolValue = ThisGameGlobal.rumia_ani.GetBool (animationList[i]);
			ani.SetBool (animationList[i], isBoolValue);
		}
	}

	/// <summary>
	/// "up" raises the global transform by 0.15, and any other string lowers it by 0.05. Because
	/// the value passes through a Vector2, the position is written back with z set to 0.
	/// </summary>
	public void climbSetUp (string _updown="up"){
		Vector2 vectorNow;
		vectorNow = ThisGameGlobal.rumia_tf.position;

		if (_updown == "up") {
			vectorNow.y += 0.15f;
		} else {
			vectorNow.y -= 0.05f;
		}

		ThisGameGlobal.rumia_tf.position = vectorNow;
	}

	/// <summary>
	/// "up" moves the global transform 0.08 along +x, and any other string moves it 0.08 along -x.
	/// </summary>
	public void attackSetUp (string _updown="up"){
		Vector2 vectorNow;
		vectorNow = ThisGameGlobal.rumia_tf.position;

		if (_updown == "up") {
			vectorNow.x += 0.08f;
		} else {
			vectorNow.x -= 0.08f;
		}

		ThisGameGlobal.rumia_tf.position = vectorNow;
	}

	/// <summary>
	/// The directions are the reverse of attackSetUp: "up" moves 0.07 along -x, and anything else
	/// moves it along +x.
	/// </summary>
	public void damageSetUp (string _updown="up"){
		Vector2 vectorNow;
		vectorNow = ThisGameGlobal.rumia_tf.position;
		
		if (_updown == "up") {
			vectorNow.x -= 0.07f;
		} else {
			vectorNow.x += 0.07f;
		}
		
		ThisGameGlobal.rumia_tf.position = vectorNow;
	}
}
