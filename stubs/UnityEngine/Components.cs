// Stand-in for the Unity engine, written for this project (Unity is not on these machines).
// Renderers, animators, sound and physics hold their values only: nothing is drawn, animated,
// played or simulated.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        public int sortingOrder;
    }

    public enum AnimatorControllerParameterType
    {
        /// <summary>
        /// Of Unity's parameter types this stub keeps only Int and Bool, with Unity's values, and
        /// leaves out Float and Trigger.
        /// </summary>
        Int = 3,
        Bool = 4,
    }

    public class AnimatorControllerParameter
    {
        public string name;
        public AnimatorControllerParameterType type;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public RuntimeAnimatorController runtimeAnimatorController;

        /// <summary>The parameters set so far (the controller's art is missing).</summary>
        public AnimatorControllerParameter[] parameters
        {
            get
            {
                List<AnimatorControllerParameter> list = new List<AnimatorControllerParameter>();
                foreach (string key in bools.Keys)
                {
                    list.Add(new AnimatorControllerParameter { name = key, type = AnimatorControllerParameterType.Bool });
                }
                foreach (string key in ints.Keys)
                {
                    list.Add(new AnimatorControllerParameter { name = key, type = AnimatorControllerParameterType.Int });
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// Setting a name here creates that parameter, so any name is accepted, whereas Unity only
        /// sets the parameters its controller defines.
        /// </summary>
        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }

        public void SetInteger(string name, int value)
        {
            ints[name] = value;
        }
    }

    /// <summary>No sound output: the source only holds its settings.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;

        public void Play()
        {
        }

        public void PlayOneShot(AudioClip oneShot)
        {
        }
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
    }
}
