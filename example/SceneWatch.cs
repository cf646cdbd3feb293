using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Prints, with the step number, what the scene shows that changed since the last step: objects
/// made and gone, shown and hidden, sprites, alpha, animator flags, gravity, texts, music, and
/// where a moving object sets off from and comes to rest.
/// </summary>
public class SceneWatch {

	private class ObjectState {
		public Dictionary<string, string> values = new Dictionary<string, string>();
		public Vector3 position;
		public bool isMoving = false;
		public int stillSteps = 0;
	}

	private Dictionary<GameObject, ObjectState> states = new Dictionary<GameObject, ObjectState>(ReferenceEqualityComparer.Instance);
	private Func<string, bool> isFineAlpha;
	private int levelCount = 0;

	/// <summary>
	/// _isFineAlpha names the objects whose alpha is printed in tenths; the others print only
	/// 0, 1 and "fading".
	/// </summary>
	public SceneWatch(Func<string, bool> _isFineAlpha) {
		isFineAlpha = _isFineAlpha;
		watch(0);
	}

	/// <summary>
	/// Step 0 prints the scene as it was built; later, a new object prints only where it is made.
	/// </summary>
	public void watch(int _step) {
		HashSet<GameObject> seen = new HashSet<GameObject>(ReferenceEqualityComparer.Instance);
		foreach (GameObject gObj in Resources.FindObjectsOfTypeAll<GameObject>()) {
			seen.Add(gObj);
			ObjectState state;
			bool isNew = !states.TryGetValue(gObj, out state);
			if (isNew) {
				state = new ObjectState();
				state.position = gObj.transform.position;
				states[gObj] = state;
				print(_step, "+ " + gObj.name + " at " + (Vector2)state.position);
			}
			foreach (KeyValuePair<string, string> pair in readValues(gObj)) {
				string old;
				bool isKnown = state.values.TryGetValue(pair.Key, out old);
				// A flag first seen lowered, or an object first seen shown, is as a scene starts.
				bool isDefault = pair.Value == "lowered" || pair.Value == "shown";
				if ((isKnown && old != pair.Value) || (!isKnown && !isDefault && (!isNew || _step == 0))) {
					print(_step, gObj.name + " " + pair.Key + " " + pair.Value);
				}
				state.values[pair.Key] = pair.Value;
			}
			watchMotion(gObj, state, _step);
		}
		foreach (GameObject gone in new List<GameObject>(states.Keys)) {
			if (!seen.Contains(gone)) {
				print(_step, "- " + gone.name);
				states.Remove(gone);
			}
		}
		for (; levelCount < SceneHost.LoadedLevels.Count; levelCount++) {
			print(_step, "level loaded: " + SceneHost.LoadedLevels[levelCount]);
		}
	}

	private Dictionary<string, string> readValues(GameObject _gObj) {
		Dictionary<string, string> values = new Dictionary<string, string>();
		values["is"] = _gObj.activeSelf ? "shown" : "hidden";
		SpriteRenderer spr = _gObj.GetComponent<SpriteRenderer>();
		if (spr != null) {
			values["sprite"] = spr.sprite == null ? "none" : spr.sprite.name;
			float alpha = spr.color.a;
			values["alpha"] = isFineAlpha(_gObj.name) ? Math.Min(1, Math.Max(0, alpha)).ToString("0.0")
				: alpha >= 1 ? "1" : alpha <= 0 ? "0" : "fading";
		}
		Animator ani = _gObj.GetComponent<Animator>();
		if (ani != null) {
			foreach (AnimatorControllerParameter param in ani.parameters) {
				if (param.type == AnimatorControllerParameterType.Bool) {
					values[param.name] = ani.GetBool(param.name) ? "raised" : "lowered";
				}
			}
		}
		Rigidbody2D body = _gObj.GetComponent<Rigidbody2D>();
		if (body != null) {
			values["gravity"] = body.gravityScale.ToString();
		}
		Text label = _gObj.GetComponent<Text>();
		if (label != null) {
			values["says"] = "\"" + label.text.Replace("\n", "\\n") + "\"";
		}
		AudioSource audio = _gObj.GetComponent<AudioSource>();
		if (audio != null) {
			values["plays"] = audio.clip == null ? "nothing" : audio.clip.name + " at volume " + audio.volume;
		}
		return values;
	}

	/// <summary>
	/// Scenario characters step every other tick, so an object is at rest after two still steps.
	/// </summary>
	private void watchMotion(GameObject _gObj, ObjectState _state, int _step) {
		Vector3 position = _gObj.transform.position;
		if (position != _state.position) {
			if (!_state.isMoving) {
				print(_step, _gObj.name + " moving from " + (Vector2)_state.position);
			}
			_state.isMoving = true;
			_state.stillSteps = 0;
			_state.position = position;
			return;
		}
		_state.stillSteps++;
		if (_state.isMoving && _state.stillSteps >= 2) {
			_state.isMoving = false;
			print(_step, _gObj.name + " at " + (Vector2)position);
		}
	}

	private static void print(int _step, string _line) {
		Console.WriteLine("step " + _step + ": " + _line);
	}
}
