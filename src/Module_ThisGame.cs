using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Helpers the scenes share: finding objects and sprites, the message window, sound, creating the
/// scenario objects, and saving.
/// </summary>
public static class Module_ThisGame {

	/// <summary>
	/// The scene object of that name, hidden ones included; null if there is none.
	/// </summary>
	public static GameObject getGameObjectFromName(string _name) {
		foreach (GameObject gObj in Resources.FindObjectsOfTypeAll<GameObject>()) {
			if (gObj.name == _name) {
				return gObj;
			}
		}
		return null;
	}

	public static SpriteRenderer getSpriteRendererFromName(string _name) {
		return getGameObjectFromName(_name).GetComponent<SpriteRenderer>();
	}

	public static Sprite getSpriteFromSigle(string _path) {
		return Resources.Load<Sprite>(_path);
	}

	/// <summary>
	/// The frame of that name in a multi-sprite sheet; null if the sheet has none.
	/// </summary>
	public static Sprite getSpriteFromMultiple(string _sheet, string _frameName) {
		foreach (Sprite sp in Resources.LoadAll<Sprite>(_sheet)) {
			if (sp.name == _frameName) {
				return sp;
			}
		}
		return null;
	}

	/// <summary>
	/// The ticks a text needs before it may be clicked away.
	/// </summary>
	public static int calcDisplayTime(string _text, int _speed = 1) {
		return _text.Length * _speed;
	}

	public static void startPowerMessage(string _text, int _time, string _labelName) {
		setMessage(_text, _labelName);
		audioSE_Play("message", "SE");
	}

	public static void startPowerMessageForOpening(string _text, int _time, string _labelName) {
		startPowerMessage(_text, _time, _labelName);
	}

	public static void startPowerMessageMuteSE(string _text, int _time, string _labelName) {
		setMessage(_text, _labelName);
	}

	private static void setMessage(string _text, string _labelName) {
		getGameObjectFromName(_labelName).GetComponent<Text>().text = _text;
	}

	/// <summary>
	/// Plays Sounds/BGM/_name looped; an empty name gives no clip, so the music stops.
	/// </summary>
	public static void audioBGM_Play(string _name, float _volume) {
		AudioSource audio = getGameObjectFromName("BGM").GetComponent<AudioSource>();
		audio.clip = Resources.Load<AudioClip>("Sounds/BGM/" + _name);
		audio.loop = true;
		audio.volume = _volume;
		audio.Play();
	}

	public static void setBGMVolume(float _volume) {
		getGameObjectFromName("BGM").GetComponent<AudioSource>().volume = _volume;
	}

	public static void audioSE_Play(string _name, string _channelName) {
		AudioSource audio = getGameObjectFromName(_channelName).GetComponent<AudioSource>();
		audio.PlayOneShot(Resources.Load<AudioClip>("Sounds/SE/" + _name));
	}

	/// <summary>
	/// The character is set up at once, so the caller can look it up by name and use it before its
	/// Start.
	/// </summary>
	public static void createScenarioEventCharacter(Vector3 _pos, Vector3 _scale, string _name, int _objectType, int _direction, string _prefabName = "Prefabs/EventScene_Character") {
		GameObject gObj = createPrefabs(_pos, _prefabName, _name);
		gObj.transform.localScale = _scale;
		EventScene_Character character = gObj.GetComponent<EventScene_Character>();
		character.objectType = _objectType;
		character.direction = _direction;
		character.setCharacterFromObjectType();
	}

	/// <summary>
	/// _fadeInTime is the ticks it fades in over (0: at once), _order its sorting order; a zero
	/// _scale keeps the prefab's.
	/// </summary>
	public static void createScenarioBGObject(Vector3 _pos, string _name, string _spritePath, int _fadeInTime, int _order, Vector3 _scale = new Vector3(), string _prefabName = "Prefabs/SceneBGObject") {
		GameObject gObj = createPrefabs(_pos, _prefabName, _name);
		SpriteRenderer spr = gObj.GetComponent<SpriteRenderer>();
		spr.sprite = getSpriteFromSigle(_spritePath);
		spr.sortingOrder = _order;
		if (_scale != Vector3.zero) {
			gObj.transform.localScale = _scale;
		}
		gObj.GetComponent<SceneObjectFade>().setFade(_fadeInTime, 0);
	}

	/// <summary>
	/// The black wall in front of everything: opaque within 10 ticks, then it fades out over 20 and
	/// destroys itself.
	/// </summary>
	public static void createFadeInOutBG(string _prefabName) {
		GameObject gObj = createPrefabs(Vector3.zero, _prefabName, "FadeInOutBG");
		gObj.GetComponent<SpriteRenderer>().sortingOrder = 1000;
		gObj.GetComponent<SceneObjectFade>().setFade(10, 20);
	}

	/// <summary>
	/// _pattern picks the balloon shown.
	/// </summary>
	public static void createAnimationIcon(Vector3 _pos, string _prefabName, string _name, int _pattern) {
		GameObject gObj = createPrefabs(_pos, _prefabName, _name);
		gObj.GetComponent<Animator>().SetInteger("pattern", _pattern);
	}

	public static GameObject createPrefabs(Vector3 _pos, string _prefabName, string _name) {
		GameObject gObj = Object.Instantiate(Resources.Load<GameObject>(_prefabName), _pos, Quaternion.identity);
		gObj.name = _name;
		return gObj;
	}

	/// <summary>
	/// Writes the progress flags into PlayerPrefs under keys that carry the slot.
	/// </summary>
	public static void saveData(int _slot) {
		PlayerPrefs.SetInt("save" + _slot + "_isAddStage_0StageOpeningEnd", ThisGameGlobal.isAddStage_0StageOpeningEnd ? 1 : 0);
		PlayerPrefs.Save();
	}
}
