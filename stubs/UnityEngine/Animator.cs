// Stands in for the Unity engine's Animator. Its controller, an asset in Unity, is given by the
// host: named states, each with a StateMachineBehaviour, a length and an animation event at its
// end, and transitions between them.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        class State
        {
            public string name;
            public StateMachineBehaviour behaviour;
            public float length;
            public string animationEvent;
        }

        class Transition
        {
            public string from;
            public string to;
            public string trigger;
            public string boolName;
            public bool boolValue;
        }

        readonly List<State> states = new List<State>();
        readonly List<Transition> transitions = new List<Transition>();
        readonly HashSet<string> triggers = new HashSet<string>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        State state;
        float time;

        // The first state added is the one the animator starts in.
        public void AddState(string name, StateMachineBehaviour behaviour = null, float length = 0f, string animationEvent = null)
        {
            states.Add(new State { name = name, behaviour = behaviour, length = length, animationEvent = animationEvent });
        }

        // Fires on the trigger; without one, on the bool having boolValue; without either, when
        // the state's length has passed.
        public void AddTransition(string from, string to, string trigger = null, string boolName = null, bool boolValue = false)
        {
            transitions.Add(new Transition { from = from, to = to, trigger = trigger, boolName = boolName, boolValue = boolValue });
        }

        // A trigger stays set until a transition consumes it.
        public void SetTrigger(string name) => triggers.Add(name);

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.GetValueOrDefault(name);

        public void SetFloat(string name, float value) => floats[name] = value;

        public float GetFloat(string name) => floats.GetValueOrDefault(name);

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { name = state?.name };

        bool Holds(Transition transition)
        {
            if (transition.trigger != null)
            {
                return triggers.Contains(transition.trigger);
            }
            return transition.boolName != null ? GetBool(transition.boolName) == transition.boolValue : time >= state.length;
        }

        void Enter(State next)
        {
            state = next;
            time = 0f;
            state.behaviour?.OnStateEnter(this, GetCurrentAnimatorStateInfo(0), 0);
        }

        // One frame: the first state is entered; then the first transition that holds fires, or
        // else the state updates; its event is sent when its time reaches its length.
        internal void Step()
        {
            if (state == null)
            {
                Enter(states[0]);
                return;
            }
            float before = time;
            time += Time.deltaTime;
            if (state.animationEvent != null && before < state.length && time >= state.length)
            {
                gameObject.SendMessage(state.animationEvent);
            }
            var transition = transitions.Find(t => t.from == state.name && Holds(t));
            if (transition == null)
            {
                state.behaviour?.OnStateUpdate(this, GetCurrentAnimatorStateInfo(0), 0);
                return;
            }
            triggers.Remove(transition.trigger);
            state.behaviour?.OnStateExit(this, GetCurrentAnimatorStateInfo(0), 0);
            Enter(states.Find(s => s.name == transition.to));
        }
    }

    public struct AnimatorStateInfo
    {
        public string name;
    }

    public abstract class StateMachineBehaviour
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }

        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }

        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }
    }
}
