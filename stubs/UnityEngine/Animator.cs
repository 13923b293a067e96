// Stand-in for UnityEngine.Animator: keeps its parameters and fires the animation events a scene gives it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        [NonSerialized] readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        List<AnimatorEvent> events = new List<AnimatorEvent>();

        /// <summary>
        /// Scene side: the event a clip would raise. When the parameter <paramref name="on"/> is triggered or set true,
        /// or the state of that name is played, <paramref name="method"/> is sent to this object after <paramref name="delay"/> seconds.
        /// </summary>
        public void AddEvent(string on, float delay, string method, object parameter = null)
        {
            events = new List<AnimatorEvent>(events) { new AnimatorEvent { on = on, delay = delay, method = method, parameter = parameter } };
        }

        /// <summary>Scene side: a clip that shows or hides <paramref name="target"/> (an object below this one) when <paramref name="on"/> fires.</summary>
        public void AddActive(string on, float delay, GameObject target, bool active)
        {
            events = new List<AnimatorEvent>(events) { new AnimatorEvent { on = on, delay = delay, target = target, parameter = active } };
        }

        void Fire(string on)
        {
            foreach (AnimatorEvent e in events)
            {
                if (e.on != on) continue;
                AnimatorEvent ev = e;
                Engine.Schedule(Time.exact + e.delay, () =>
                {
                    if (!this || !gameObject.activeInHierarchy) return;
                    if (ev.method == null) { if (ev.target) ev.target.SetActive((bool)ev.parameter); }
                    else gameObject.SendMessage(ev.method, ev.parameter, SendMessageOptions.DontRequireReceiver);
                });
            }
        }

        public void SetTrigger(string name) { parameters[name] = true; Fire(name); }
        public void SetBool(string name, bool value) { parameters[name] = value; if (value) Fire(name); }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && v is bool b && b; }
        public int GetInteger(string name) { object v; return parameters.TryGetValue(name, out v) && v is int i ? i : 0; }
        public void Play(string stateName) { Fire(stateName); }

        /// <summary>Host side: every parameter given so far, with its value, so the host can print it.</summary>
        public IEnumerable<KeyValuePair<string, object>> Parameters() { return parameters; }

        sealed class AnimatorEvent
        {
            public string on, method;
            public object parameter;
            public float delay;
            public GameObject target;
        }
    }
}
