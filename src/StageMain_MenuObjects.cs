/*
 * Slides a sprite object in a straight line a fixed distance per fixed step, for menu pieces that
 * other scripts start. setMovement loads a direction, a speed type, a step count and a start
 * delay. movement then waits out the delay, moves once per step by the distance calcMoveSpeed
 * gives for the speed type, and stops when the step count is used up.
 */
using UnityEngine;

/*-----------------------------
 * StageMainオブジェクトのうち、メニュー部分を制御する
 ----------------------------*/

public class StageMain_MenuObjects : MonoBehaviour {
	/// <summary>
	/// Direction codes. Any other value, including the default 1 in moveDirection, moves nothing
	/// but still uses up moveTime.
	/// </summary>
	private const int DIRECTION_DOWN = 2;
	private const int DIRECTION_UP = 8;
	private const int DIRECTION_LEFT = 4;
	private const int DIRECTION_RIGHT = 6;
	
	/// <summary>
	/// Speed types looked up by calcMoveSpeed. MOVE_SPEED_NON stops movement before any counter
	/// changes.
	/// </summary>
	private const int MOVE_SPEED_NON = 0;
	private const int MOVE_SPEED_LOW_CURTAIN = 1;
	private const int MOVE_SPEED_LOW = 2;
	private const int MOVE_SPEED_MIDDLE = 3;
	private const int MOVE_SPEED_HIGH = 4;
	private const int MOVE_SPEED_HIGH_CURTAIN = 5;
	private const int MOVE_SPEED_MAX = 100;
	
	private GameObject gObj;
	private SpriteRenderer spr;
	private Transform tf;
	
	public int moveTime;
	public int moveSpeed;
	public int waitTime;
	
	public int moveDirection = 1;
	
	void Start () {
		gObj = gameObject;
		spr = GetComponent<SpriteRenderer>();
		tf = GetComponent<Transform>();
	}
	
	void FixedUpdate () {
		movement();
	}
	//----------------------------------------------------------------------	
	/* ----------------------------------------
	 * メニューが動作する時にスクリプトから呼ばれる
	 * 
	 * moveTime: 移動する時間	  
	 * moveSpeed: 移動速度の種類
	 * _direction: 方向
	 * waitTime: 移動を始めるまでの待ち時間
	 * 
	---------------------------------------- */
	public void setMovement(int _direction = DIRECTION_DOWN, int _moveSpeed = MOVE_SPEED_LOW_CURTAIN, int _moveTime = 10, int _waitTime = 0) {
		// Calling again replaces any move in progress. With the defaults, the object moves down 10
		// steps × 0.025 = 0.25 units.
		moveTime = _moveTime;
		moveSpeed = _moveSpeed;
		moveDirection = _direction;
		waitTime = _waitTime;
	}
	//----------------------------------------------------------------------
	
	public void movement() {

		if (moveSpeed == MOVE_SPEED_NON) return;
		if (moveTime <= 0) return;
		
		// The delay is spent before moveTime starts counting, so a 10-step move with a wait of 5
		// ends on step 15.
		if (waitTime > 0) {
			waitTime--;
			return;
		}
		
		
		moveTime--;
		
		Vector3 pos = tf.position;
		float moveVol = calcMoveSpeed(moveSpeed);
		
		switch (moveDirection) {
		case DIRECTION_DOWN:
			pos.y = pos.y - moveVol;
			break;
		case DIRECTION_UP:
			pos.y = pos.y + moveVol;
			break;
		case DIRECTION_LEFT:
			pos.x = pos.x - moveVol;
			break;
		case DIRECTION_RIGHT:
			pos.x = pos.x + moveVol;
			break;

		}
		
		tf.position = pos;
	}

	

	//-----------------------------
	public float calcMoveSpeed(int _speedType) {
		float ret = 0;
		
		switch (_speedType) {
		case MOVE_SPEED_LOW_CURTAIN:
			ret = 0.025f;
			break;
		case MOVE_SPEED_LOW:
			ret = 0.030f;
			break;
		case MOVE_SPEED_MIDDLE:
			ret = 0.035f;
			break;
		case MOVE_SPEED_HIGH:
			ret = 0.05f;
			break;
		case MOVE_SPEED_HIGH_CURTAIN:
			ret = 0.07f;
			break;
		case MOVE_SPEED_MAX:
			ret = 0.30f;
			break;
			
		// Unknown types give 0, so the object stands still while moveTime still counts down.
		default:
			ret = 0;
			break;
		}
		
		return ret;
	}
}
