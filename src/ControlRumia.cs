using UnityEngine;

/// <summary>
/// The heroine: Start hands her parts to ThisGameGlobal, and the statics move her on the scenes'
/// behalf.
/// </summary>
public class ControlRumia : MonoBehaviour {

	// A walk of (1, 0) at speed 1 moves her 0.01 a tick.
	private const float WALK_STEP = 0.01f;

	private Vector2 walkVector = Vector2.zero;

	void Start () {
		ThisGameGlobal.rumia_tf = transform;
		ThisGameGlobal.rumia_spr = GetComponent<SpriteRenderer>();
		ThisGameGlobal.rumia_ani = GetComponent<Animator>();
	}

	void FixedUpdate () {
		if (walkVector == Vector2.zero) {
			return;
		}
		transform.position = (Vector2)transform.position + walkVector;
	}

	/// <summary>
	/// Puts her on the scene object that marks the stage's start.
	/// </summary>
	public static void setStartPosition(int _stageNum) {
		GameObject startPosition = Module_ThisGame.getGameObjectFromName("StartPosition_" + _stageNum);
		ThisGameGlobal.rumia_tf.position = startPosition.transform.position;
	}

	public static void setGravity(bool _isGravity) {
		ThisGameGlobal.rumia_tf.GetComponent<Rigidbody2D>().gravityScale = _isGravity ? 1 : 0;
	}

	/// <summary>
	/// Raises _anim and walks her by (_x, _y) each tick, scaled by _speed: she is on her way.
	/// </summary>
	public static void controlPlayer_Walk(float _x, float _y, string _anim, int _speed) {
		ThisGameGlobal.rumia_ani.SetBool(_anim, true);
		ThisGameGlobal.rumia_tf.GetComponent<ControlRumia>().walkVector = new Vector2(_x, _y) * (WALK_STEP * _speed);
		ThisGameGlobal.rumiaScene = 2;
	}

	/// <summary>
	/// Stops the walk and lowers every flag of her animator.
	/// </summary>
	public static void resetAction() {
		ThisGameGlobal.rumia_tf.GetComponent<ControlRumia>().walkVector = Vector2.zero;
		foreach (AnimatorControllerParameter param in ThisGameGlobal.rumia_ani.parameters) {
			if (param.type == AnimatorControllerParameterType.Bool) {
				ThisGameGlobal.rumia_ani.SetBool(param.name, false);
			}
		}
	}
}
