/*
 * Plays scripted story scenes in Unity. A control component picks one stage script by a global
 * stage number, and that script advances a numbered step machine on each fixed frame. Its steps
 * create event characters and make them walk, turn, animate and fade, and they set message text.
 * Each character moves itself through a remaining offset, one step on every second fixed frame,
 * until less than one step is left. It then clears its move animation. Characters fade in over 20
 * fixed frames after Start, and they destroy themselves at the end of a 20-frame fade-out.
 */
using UnityEngine;

public class EventScene_Character : MonoBehaviour
{
    public int waitTime = 0;
    public GameObject gObj;
    public SpriteRenderer spr;
    public Transform tf;
    public Animator ani;
    /// <summary>
    /// Moves write through this field while tf is read; Start points both at the same Transform, so
    /// each move builds on the current position.
    /// </summary>
    public Transform eventAutoMoveTf;
    /// <summary>
    /// Remaining offset still to travel, not a target point; each move step takes one step off
    /// every nonzero axis until that axis reaches 0.
    /// </summary>
    public Vector2 eventAutoMovePos;
    /// <summary>
    /// Speed type for calcMoveSpeed; nonzero means a move is in progress, and the move's end sets
    /// it back to 0.
    /// </summary>
    public int eventAutoMoveSpeed = 0;
    public float moveSpeed = 0;
    /// <summary>
    /// Fade counters count down by one per FixedUpdate from 20; 0 means that fade is not running.
    /// </summary>
    private int fadeInTime = 0;
    private int fadeOutTime = 0;
    /// <summary>
    /// Goes 1 and then 2, so a move advances only on every second fixed frame.
    /// </summary>
    public int eventAutoMoveWaitCount = 0;
    public int objectType;
    /// <summary>
    /// 0 gives a positive x scale and any other value mirrors the sprite; see setDirection.
    /// </summary>
    public int direction = 0;
    /// <summary>
    /// Stored by moveEventObject so the bool animation parameter can be cleared when the move ends.
    /// </summary>
    private bool setAnime = false;
    private string setAnimePattern = string.Empty;
    /// <summary>
    /// When false, setDirection calls are ignored; a move can lock facing, and its end unlocks it
    /// again.
    /// </summary>
    private bool isChangeDirection = true;



	void Start ()
    {
        gObj        = this.gameObject;
        spr         = gObj.GetComponent<SpriteRenderer>();
        // updateAutoMovement reads tf and writes eventAutoMoveTf, so both must refer to this one
        // Transform.
        tf = eventAutoMoveTf = gObj.GetComponent<Transform>();
        fadeInTime  = 20;
        // Starts fully transparent; with fadeInTime at 20, updateFadeIn raises the alpha over the
        // next 20 fixed frames.
        spr.color   = new Color(1, 1, 1, 0);
        waitTime    = 0;
	}
	

	void FixedUpdate ()
    {
        // Fade-out runs last because it may destroy the object on this frame.
        updateAutoMovement();
        updateFadeIn();
        updateFadeOut();
	}

    public void updateAutoMovement()
    {
        if (eventAutoMoveSpeed == 0)
        {
            return;
        }

        eventAutoMoveWaitCount++;

        // First frame after a reset: count 1, skip; next frame: count 2, reset to 0 and move.
        if (eventAutoMoveWaitCount <= 1)
        {
            return;
        }
        else
        {
            eventAutoMoveWaitCount = 0;
        }

        Vector2 pos = tf.position;
        // Example: type 3 gives 0.035 per move step.
        moveSpeed = calcMoveSpeed(eventAutoMoveSpeed);

        // The move continues while either axis has more than one step left. Example: x=1.0 at type
        // 3 reaches 0.055 after 27 steps, and step 28 leaves 0.02, which is below 0.035 and is
        // zeroed. So 0.98 is travelled, and the next call takes the stop branch.
        if (Mathf.Abs(eventAutoMovePos.x) > moveSpeed || Mathf.Abs(eventAutoMovePos.y) > moveSpeed)
        {
            if (eventAutoMovePos.x != 0.0f)
            {
                float amX = moveSpeed;
                // The sign of the remainder picks the direction, so a negative offset moves left
                // and the remainder rises toward 0.
                if (eventAutoMovePos.x <= 0.0f)
                {
                    amX = -1.0f * moveSpeed;
                }
                eventAutoMovePos.x -= amX;
                // The small leftover is dropped rather than travelled, and this call still moved a
                // full step.
                if (Mathf.Abs(eventAutoMovePos.x) < Mathf.Abs(amX))
                {
                    eventAutoMovePos.x = 0.0f;
                }
                pos.x += amX;
            }

            if (eventAutoMovePos.y != 0.0f)
            {
                float amY = moveSpeed;
                if (eventAutoMovePos.y <= 0.0f)
                {
                    amY = -1.0f * moveSpeed;
                }
                eventAutoMovePos.y -= amY;

                // Like x, the remainder is zeroed once it is smaller than a step.
                if (Mathf.Abs(eventAutoMovePos.y) < Mathf.Abs(amY))
                {
                    eventAutoMovePos.y = 0.0f;
                }
                pos.y += amY;
            }

            eventAutoMoveTf.position = pos;
        }
        else
        {
            // Arrival: clearing the speed makes isMoving return false and turns later calls into
            // no-ops.
            eventAutoMoveSpeed = 0;

            // Only a move started with an animation clears one, using the parameter name stored by
            // moveEventObject.
            if (setAnime)
            {
                setAnime = false;
                resetAnimation(setAnimePattern);
            }

            // Facing is unlocked after every move, whatever that move requested.
            isChangeDirection = true;
        }
    }

    public void updateFadeIn()
    {
        if (fadeInTime == 0)
        {
            return;
        }
        Color cSprite = spr.color;
        // counter runs 0 to 19 as fadeInTime falls from 20 to 1, so the alpha goes 0, 0.06 and on
        // to 1.14; it first passes 1 at counter 17 (1.02).
        int counter = 20 - fadeInTime;
        cSprite.a = 0.06f * counter;
        spr.color = cSprite;
        fadeInTime--;
    }

    public void updateFadeOut()
    {
        if (fadeOutTime == 0)
        {
            return;
        }
        Color cSprite = spr.color;
        int counter = 20 - fadeOutTime;
        // Over 20 calls the alpha goes 1.0, 0.95 and on down to 0.05; the call that brings the
        // counter to 0 destroys the whole GameObject.
        cSprite.a = 1.0f - 0.05f * counter;
        spr.color = cSprite;
        fadeOutTime--;
        if (fadeOutTime == 0)
        {
            Object.Destroy(gObj);
        }
    }

    public void setFadeout()
    {
        // Calling this again restarts the count at 20.
        fadeOutTime = 20;
    }

    /// <summary>
    /// Returns the distance per move step. Moves happen on every other fixed frame, so type 1
    /// covers 0.025 per two frames. Types other than 1 to 10 and 100 give 0.
    /// </summary>
    public float calcMoveSpeed(int _speedType)
    {
        float ret = 0.0f;

        switch (_speedType)
        {
            case 1:
                ret = 0.025f;
                break;
            case 2:
                ret = 0.03f;
                break;
            case 3:
                ret = 0.035f;
                break;
            case 4:
                ret = 0.05f;
                break;
            case 5:
                ret = 0.065f;
                break;
            case 6:
                ret = 0.08f;
                break;
            case 7:
                ret = 0.095f;
                break;
            case 8:
                ret = 0.11f;
                break;
            case 9:
                ret = 0.125f;
                break;
            case 10:
                ret = 0.14f;
                break;
            case 100:
                ret = 0.3f;
                break;
            default:
                ret = 0.0f;
                break;
        }
        return ret;
    }

    /// <summary>
    /// True from moveEventObject until updateAutoMovement reaches its stop branch.
    /// </summary>
    public bool isMoving()
    {
        if (eventAutoMoveSpeed == 0)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Rebinds the component fields, tf included, so this can run before Start. It then loads the
    /// animator controller and first sprite for objectType from Resources; values outside 0 to 10
    /// leave both untouched. Direction is applied last, so the scale matches the stored direction
    /// field.
    /// </summary>
    public void setCharacterFromObjectType()
    {
        gObj = gameObject;
        spr = gObj.GetComponent<SpriteRenderer>();
        tf  = transform;
        switch (objectType)
        {
            case 0: // ルーミア
                ani = gObj.GetComponent<Animator>();
                ani.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprites/CharacterRumia/ルーミア_Anim");
                spr.sprite = Module_ThisGame.getSpriteFromMultiple("Sprites/CharacterRumia/ルーミア", "ルーミア_0");
                break;
            case 1: // ブナピー
                ani = gObj.GetComponent<Animator>();
                ani.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animations/Character/ブナピー_Anim");
                spr.sprite = Module_ThisGame.getSpriteFromMultiple("Sprites/Stage/ブナピ赤", "ブナピ赤_0");
                break;
            case 2: // おすし
                ani = gObj.GetComponent<Animator>();
                ani.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprites/Stage/犬_anime");
                spr.sprite = Module_ThisGame.getSpriteFromMultiple("Sprites/Stage/犬", "犬_0");
                break;
            case 3:
                ani = gObj.GetComponent<Animator>();
                ani.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprites/Ending/end4_0");
                spr.sprite = Module_ThisGame.getSpriteFromMultiple("Sprites/Ending/end4", "end4_0");
                break;
            case 4: // 歩くゴンザ
                ani = gObj.GetComponent<Animator>();
                ani.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprites/Stage/ゴンザ_Anim");
                spr.sprite = Module_ThisGame.getSpriteFromMultiple("Sprites/Stage/ゴンザ", "ゴンザ_0");
                break;
            case 5: // 歩くねず吉
                ani = gObj.GetComponent<Animator>();
                ani.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprites/Stage/ねず吉_Anim");
                spr.sprite = Module_ThisGame.getSpriteFromMultiple("Sprites/Stage/ねず吉", "ねず吉_0");
                break;
            case 6: // 助けるブナピ
                ani = gObj.GetComponent<Animator>();
                ani.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprites/Stage/ブナピと船_Anim");
                spr.sprite = Module_ThisGame.getSpriteFromMultiple("Sprites/Stage/ブナピと船", "ブナピと船_0");
                break;
            case 7:
                ani = gObj.GetComponent<Animator>();
                ani.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprites/Ending/scene_obj3_Anim");
                spr.sprite = Module_ThisGame.getSpriteFromMultiple("Sprites/Ending/scene_obj3", "scene_obj3_0");
                break;
            case 8: // 光（連続パターン）
                ani = gObj.GetComponent<Animator>();
                ani.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprites/Stage/光（小）_50_50_Anim");
                // This type also starts its animation at once by setting isFlush.
                ani.SetBool("isFlush", true);
                spr.sprite = Module_ThisGame.getSpriteFromMultiple("Sprites/Stage/光（小）_50_50", "光（小）_50_50_0");
                break;
            case 9: // くまごろ
                ani = gObj.GetComponent<Animator>();
                ani.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprites/Stage/くまごろ_0");
                spr.sprite = Module_ThisGame.getSpriteFromMultiple("Sprites/Stage/くまごろ", "くまごろ_0");
                break;
            case 10: // 宝箱
                ani = gObj.GetComponent<Animator>();
                ani.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprites/Stage/宝箱_0");
                spr.sprite = Module_ThisGame.getSpriteFromMultiple("Sprites/Stage/宝箱", "宝箱_0");
                break;
        }

        setDirection(direction);
    }

    public void setDirection(int _direction = 0)
    {
        // While a move has locked facing, the direction field also keeps its old value.
        if (!isChangeDirection)
        {
            return;
        }

        direction = _direction;

        if (direction == 0)
        {
            // Scale 2 on both axes; only the sign of the x scale changes to flip the facing.
            tf.localScale = new Vector3(2, 2, 1);
        }
        else
        {
            tf.localScale = new Vector3(-2, 2, 1);
        }
    }

    public void setAnimation(string _ani)
    {
        // The Animator is fetched on each call, so this works even if ani was never set; _ani
        // names a bool parameter.
        ani = gObj.GetComponent<Animator>();
        ani.SetBool(_ani, true);
    }

    public void resetAnimation(string _ani)
    {
        ani = gObj.GetComponent<Animator>();
        ani.SetBool(_ani, false);
    }

    /// <summary>
    /// _pos is an offset from the current position, not an absolute point. A new call replaces any
    /// move in progress. With _setAnim false, the stored animation flag and name keep their earlier
    /// values.
    /// </summary>
    public void moveEventObject(Vector2 _pos, int _speed = 1, bool _setAnim = true, bool _isChangeDirection = true, string _animPattern = "isWalk")
    {
        eventAutoMovePos = _pos;
        eventAutoMoveSpeed = _speed;
        // Set before the stage script's next setDirection call, so false turns those calls into
        // no-ops until arrival.
        isChangeDirection = _isChangeDirection;

        if (_setAnim)
        {
            setAnime = _setAnim;
            setAnimePattern = _animPattern;
            setAnimation(_animPattern);
        }
    }

    public void setOrderInLayer(int _i)
    {
        // A higher order draws on top; Stage001 puts eventOsushi at 102 over eventRumia at 101.
        spr.sortingOrder = _i;
    }

    public void callSE(string _seName)
    {
        Module_ThisGame.audioSE_Play(_seName, "SE3");
    }
}

public class EventScene_Control : MonoBehaviour
{
    private GameObject gObj;
    private EventScene es;

    void Start()
    {
        gObj = this.gameObject;
        // All six stage scripts must sit on this GameObject. They are all disabled first, so only
        // the one chosen by ThisGameGlobal.callScenarioStageNum keeps getting updates. Value 6, or
        // any value outside 0 to 5, leaves all of them disabled.
        gObj.GetComponent<EventScene_Stage001>().enabled = false;
        gObj.GetComponent<EventScene_Stage002>().enabled = false;
        gObj.GetComponent<EventScene_Stage003>().enabled = false;
        gObj.GetComponent<EventScene_Stage004>().enabled = false;
        gObj.GetComponent<EventScene_Stage005>().enabled = false;
        gObj.GetComponent<EventScene_Stage006>().enabled = false;

        switch (ThisGameGlobal.callScenarioStageNum)
        {
            case 0:
                gObj.GetComponent<EventScene_Stage001>().enabled = true;
                es = gObj.GetComponent<EventScene_Stage001>();
                break;
            case 1:
                gObj.GetComponent<EventScene_Stage002>().enabled = true;
                es = gObj.GetComponent<EventScene_Stage002>();
                break;
            case 2:
                gObj.GetComponent<EventScene_Stage003>().enabled = true;
                es = gObj.GetComponent<EventScene_Stage003>();
                break;
            case 3:
                gObj.GetComponent<EventScene_Stage004>().enabled = true;
                es = gObj.GetComponent<EventScene_Stage004>();
                break;
            case 4:
                gObj.GetComponent<EventScene_Stage005>().enabled = true;
                es = gObj.GetComponent<EventScene_Stage005>();
                break;
            case 5:
                gObj.GetComponent<EventScene_Stage006>().enabled = true;
                es = gObj.GetComponent<EventScene_Stage006>();
                break;
            case 6: 
                break;
        }
    }

    void Update()
    {
    }

    /// <summary>
    /// Ends the current stage's scene at once through its endScene, choosing the stage by the same
    /// number as Start; with 6 nothing happens.
    /// </summary>
    public void setSkip()
    {
        switch (ThisGameGlobal.callScenarioStageNum)
        {
            case 0:
                gObj.GetComponent<EventScene_Stage001>().endScene();
                break;
            case 1:
                gObj.GetComponent<EventScene_Stage002>().endScene();
                break;
            case 2:
                gObj.GetComponent<EventScene_Stage003>().endScene();
                break;
            case 3:
                gObj.GetComponent<EventScene_Stage004>().endScene();
                break;
            case 4:
                gObj.GetComponent<EventScene_Stage005>().endScene();
                break;
            case 5:
                gObj.GetComponent<EventScene_Stage006>().endScene();
                break;
            case 6:
                break;
        }

    }
}

public class EventScene_DotMove : MonoBehaviour
{
    private Vector3 cachePosition;

    void Start()
    {
    }

    void Update()
    {
        // The unrounded value is cached, and OnRenderObject puts it back after drawing. Other code
        // keeps moving the object by fractions, while it is drawn on whole units; Mathf.RoundToInt
        // sends exact halves to the even integer.
        cachePosition = transform.localPosition;
        transform.localPosition = new Vector3(
            Mathf.RoundToInt(cachePosition.x),
            Mathf.RoundToInt(cachePosition.y),
            Mathf.RoundToInt(cachePosition.z)
          );
    }

    void OnRenderObject()
    {
        transform.localPosition = cachePosition;
    }
}

public class EventScene_Stage001 : EventScene
{
    private EventScene_Character eventRumia;
    private string storyRumia = "RumiaEvent";
    private EventScene_Character eventOsushi;
    private string storyOsushi = "OsushiEvent";

    void Start()
    {
        // Resets the message and step state inherited from EventScene; waitTime 100 delays step 0
        // by 100 fixed frames.
        updateMessageCount = 0;
        displayMessageText = string.Empty;
        clickWaitTime = 0;
        eventCount = 0;
        waitTime = 100;

        ThisGameGlobal.rumiaScene = 0;

        Module_ThisGame.createScenarioBGObject(new Vector3(-2.45f, 0.3f, 0.0f), "tree1", "Sprites/Ending/scene_obj1", 10, 100);
        Module_ThisGame.createScenarioBGObject(new Vector3(1.55f, 0.2f, 0.0f), "tree2", "Sprites/Ending/scene_obj2", 20, 100);
    }

    void FixedUpdate()
    {
        // Message and click state are updated first, so executeNextCommand sees this frame's
        // values.
        updateMessage();
        checkClicked();
        executeNextCommand();
    }

    /// <summary>
    /// Runs at most one script step per fixed frame. It waits while a message is showing or a click
    /// wait is pending, and waitTime counts down only on frames where those checks pass.
    /// </summary>
    public void executeNextCommand()
    {
        if (clickWaitTime > 0)
        {
            return;
        }

        if (updateMessageCount > 0)
        {
            return;
        }

        if (isMessageWaiting)
        {
            return;
        }

        if (waitTime > 0)
        {
            waitTime--;
            return;
        }

        Debug.Log("event :" + eventCount);
        // Steps are numbered in tens, leaving room for inserted steps such as 81, and each case
        // sets the next eventCount. Step 150 has no case, so once it is reached the script does
        // nothing more.
        switch (eventCount)
        {
            case 0:
                Module_ThisGame.audioBGM_Play("masyumaro", 0.3f);

                eventCount = 10;
                break;
            case 10:
                Module_ThisGame.createScenarioEventCharacter(
                    new Vector3(-1.5f, 0.2f, 0f),
                    new Vector3(2.0f, 2.0f, 2.0f),
                    storyRumia,
                    0,
                    0,
                    "Prefabs/EventScene_Character"
                  );
                // The character is found again by the same name string it was created with, so the
                // two must match.
                eventRumia = Module_ThisGame.getGameObjectFromName(storyRumia).GetComponent<EventScene_Character>();
                eventRumia.setOrderInLayer(101);

                Module_ThisGame.createScenarioEventCharacter(
                    new Vector3(-2.48f, 0.1f, -1f),
                    new Vector3(2.0f, 2.0f, 2.0f),
                    storyOsushi,
                    2,
                    1,
                    "Prefabs/EventScene_Character"
                  );
                eventOsushi = Module_ThisGame.getGameObjectFromName(storyOsushi).GetComponent<EventScene_Character>();
                eventOsushi.setDirection(1);
                eventOsushi.setOrderInLayer(102);

                eventCount = 20;
                waitTime = 60;
                break;
            case 20:
                // Moves are not awaited: the next step starts after waitTime 60 whether or not the
                // walks have finished. eventRumia covers 1.0 at 0.035 per move step, and
                // eventOsushi covers 1.25 at 0.03.
                eventRumia.moveEventObject(new Vector2(1f, 0), 3, true, true, "isWalkSlow");
                eventOsushi.moveEventObject(new Vector2(1.25f, 0), 2, true, true, "isWalk");
                eventCount = 30;
                waitTime = 60;
                break;
            case 30:
                // Turning works here because the move in progress was started with facing
                // unlocked.
                eventRumia.setDirection(1);
                displayMessageText = "さあー、きょうはどこへお散歩へ行こう？";
                // clickWaitTime and updateMessageCount both hold back the next step until the
                // message is done.
                clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText);
                updateMessageCount = 10;
                eventCount = 40;
                break;
            case 40:
                waitTime = 20;
                eventCount = 50;
                break;
            case 50:
                eventOsushi.setAnimation("isBark");
                displayMessageText = "ワン！";
                clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText);
                updateMessageCount = 10;
                eventCount = 60;
                waitTime = 30;
                break;
            case 60:
                eventRumia.setAnimation("isSit");
                waitTime = 30;
                eventCount = 70;
                break;
            case 70:
                displayMessageText = "うん、どうしたの？";
                clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText);
                updateMessageCount = 10;
                eventCount = 80;
                break;
            case 80:
                eventOsushi.resetAnimation("isBark");
                eventOsushi.setDirection(1);
                // eventOsushi's earlier move has ended and unlocked facing, so the turn applies
                // before this 2.75 run at type 4 (0.05 per move step).
                eventOsushi.moveEventObject(new Vector2(2.75f, 0), 4, true, true, "isRun");
                eventRumia.resetAnimation("isSit");
                eventCount = 81;
                waitTime = 30;
                break;
            case 81:
                waitTime = 90;
                eventRumia.setDirection(0);
                eventCount = 90;
                break;
            case 90:
                eventOsushi.setAnimation("isBark");
                eventOsushi.setDirection(0);
                displayMessageText = "ワンワン！";
                clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText);
                updateMessageCount = 10;
                eventCount = 100;
                break;
            case 100:
                eventOsushi.resetAnimation("isBark");
                eventOsushi.setDirection(1);
                // Type 6 gives 0.08 per move step, over 4.75.
                eventOsushi.moveEventObject(new Vector2(4.75f, 0), 6, true, true, "isRun");
                waitTime = 40;
                eventCount = 110;
                break;
            case 110:
                displayMessageText = "ついてきてって事かな？";
                clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText);
                updateMessageCount = 10;
                eventCount = 120;
                break;
            case 120:
                eventRumia.moveEventObject(new Vector2(6f, 0), 5, true, true, "isWalk");
                waitTime = 30;
                eventCount = 130;
                break;
            case 130:
                displayMessageText = "ねえ、待ってよー。　そんなに急がないでよー";
                clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText);
                updateMessageCount = 10;
                waitTime = 120;
                eventCount = 140;
                break;
            case 140:
                // Same end sequence as endScene; eventCount 150 has no case, so the script stops
                // here.
                Module_ThisGame.createFadeInOutBG("Prefabs/BlackWall");
                disposeThisScene();
                waitTime = 10;
                eventCount = 150;
                ThisGameGlobal.isAddStage_0StageOpeningEnd = true;
                Module_ThisGame.saveData(0);
                // The map scene is added on top, so objects of this scene stay unless
                // disposeThisScene has removed them.
                Application.LoadLevelAdditive("selectMap");
                break;
        }
    }

    public void disposeThisScene()
    {
        // Characters are faded out rather than destroyed here; each removes itself after 20 fixed
        // frames. Unity's bool test on objects skips ones that are missing or already destroyed.
        if (eventOsushi)
        {
            eventOsushi.setFadeout();
        }
        if (eventRumia)
        {
            eventRumia.setFadeout();
        }
        GameObject gObj = Module_ThisGame.getGameObjectFromName("SceneEvent");
        if (gObj)
        {
            Object.Destroy(gObj);
        }
        gObj = Module_ThisGame.getGameObjectFromName("Title_Main Camera");
        if (gObj)
        {
            Object.Destroy(gObj);
        }
    }

    public void endScene()
    {
        // Reached through EventScene_Control.setSkip. It repeats step 140 and sets eventCount to
        // 150, so no later step runs once any pending waits run out.
        Module_ThisGame.createFadeInOutBG("Prefabs/BlackWall");
        disposeThisScene();
        waitTime = 10;
        eventCount = 150;
        ThisGameGlobal.isAddStage_0StageOpeningEnd = true;
        Module_ThisGame.saveData(0);
        Application.LoadLevelAdditive("selectMap");
    }
}
