// Stand-in for UnityEngine.Animation, AnimationState and Animator: there are no clips; they record
// what was last played (and each state's speed) and nothing moves.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        // The clip last played; "" for the default clip.
        public string playing { get; private set; }

        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                if (!states.TryGetValue(name, out state))
                {
                    states[name] = state = new AnimationState();
                }
                return state;
            }
        }

        public bool Play() { return Play(""); }
        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }
    }

    public sealed class AnimationState
    {
        public float speed { get; set; } = 1f;
    }

    public class Animator : Behaviour
    {
        // The state last played.
        public string playing { get; private set; }

        public void Play(string stateName) { playing = stateName; }
    }
}
