// Stands in for the HOTween tween library (Holoville.HOTween): moves named properties over simulated time.
using System;
using System.Collections.Generic;
using System.Reflection;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween
{
    public enum EaseType { EaseInBack, EaseOutBack, EaseOutQuart, Linear }

    // A running tween (the app never uses it; the engine advances all tweens through HOTween.Step).
    public class Tweener
    {
        internal object target;
        internal float duration, delay, elapsed;
        internal EaseType ease;
        internal TweenDelegate.TweenCallback onComplete;
        internal bool started;
        internal readonly List<Prop> props = new List<Prop>();

        internal class Prop
        {
            internal string name;
            internal object end, start, to;
            internal bool relative;
            internal PropertyInfo property;
        }
    }

    public class TweenParms
    {
        internal EaseType ease = EaseType.EaseOutQuart;
        internal TweenDelegate.TweenCallback onComplete;
        internal readonly List<Tweener.Prop> props = new List<Tweener.Prop>();

        public TweenParms Prop(string p_propName, object p_endVal)
        {
            props.Add(new Tweener.Prop { name = p_propName, end = p_endVal });
            return this;
        }

        public TweenParms Ease(EaseType p_easeType)
        {
            ease = p_easeType;
            return this;
        }

        public TweenParms OnComplete(TweenDelegate.TweenCallback p_function)
        {
            onComplete = p_function;
            return this;
        }
    }

    public static class HOTween
    {
        private static readonly List<Tweener> tweens = new List<Tweener>();

        public static Tweener To(object p_target, float p_duration, TweenParms p_parms)
        {
            var t = new Tweener { target = p_target, duration = p_duration, ease = p_parms.ease, onComplete = p_parms.onComplete };
            foreach (var p in p_parms.props)
                t.props.Add(new Tweener.Prop { name = p.name, end = p.end, relative = p.relative });
            if (p_target != null) tweens.Add(t);
            return t;
        }

        public static Tweener To(object p_target, float p_duration, string p_propName, object p_endVal)
        {
            return To(p_target, p_duration, new TweenParms().Prop(p_propName, p_endVal));
        }

        public static Tweener To(object p_target, float p_duration, string p_propName, object p_endVal, bool p_isRelative, EaseType p_easeType, float p_delay)
        {
            var parms = new TweenParms().Prop(p_propName, p_endVal).Ease(p_easeType);
            parms.props[0].relative = p_isRelative;
            var t = To(p_target, p_duration, parms);
            t.delay = p_delay;
            return t;
        }

        // Called by the engine once per frame with the simulated frame time.
        public static void Step(float deltaTime)
        {
            foreach (var t in tweens.ToArray())
            {
                if (t.target is UnityEngine.Object uo && !uo) { tweens.Remove(t); continue; }
                t.elapsed += deltaTime;
                if (t.elapsed < t.delay) continue;
                if (!t.started)
                {
                    t.started = true;
                    t.props.RemoveAll(p => !Setup(t.target, p));
                }
                float time = t.elapsed - t.delay;
                bool done = t.duration <= 0f || time >= t.duration;
                float k = done ? 1f : Ease(t.ease, time / t.duration);
                foreach (var p in t.props)
                    Set(t.target, p, done ? p.to : Lerp(p.start, p.to, k));
                if (done)
                {
                    tweens.Remove(t);
                    t.onComplete?.Invoke();
                }
            }
        }

        // Finds the public instance property of the end value's type and takes the start value; false if it cannot be tweened.
        private static bool Setup(object target, Tweener.Prop p)
        {
            // Only public instance properties are looked up, and the end value must have exactly
            // the property's type. A field name, or an int end value for a float property,
            // silently drops that prop. HOTween also tweens fields.
            p.property = target.GetType().GetProperty(p.name, BindingFlags.Public | BindingFlags.Instance);
            if (p.property == null || !p.property.CanWrite || p.end == null || p.end.GetType() != p.property.PropertyType) return false;
            p.start = p.property.GetValue(target);
            p.to = p.relative ? Add(p.start, p.end) : p.end;
            return true;
        }

        private static void Set(object target, Tweener.Prop p, object value) => p.property.SetValue(target, value);

        private static float L(float a, float b, float k) => a + (b - a) * k;

        private static object Lerp(object a, object b, float k)
        {
            switch (a)
            {
                case Vector2 u: { var v = (Vector2)b; return new Vector2(L(u.x, v.x, k), L(u.y, v.y, k)); }
                case Vector3 u: { var v = (Vector3)b; return new Vector3(L(u.x, v.x, k), L(u.y, v.y, k), L(u.z, v.z, k)); }
                case Color u: { var v = (Color)b; return new Color(L(u.r, v.r, k), L(u.g, v.g, k), L(u.b, v.b, k), L(u.a, v.a, k)); }
                // Any value other than Vector2, Vector3 or Color, a float included, keeps its
                // start value until the tween is done and then jumps to the end value. HOTween
                // interpolates floats.
                default: return k >= 1f ? b : a;
            }
        }

        // Only a Vector2 is tweened relatively (Search's header).
        private static object Add(object a, object b) => a is Vector2 u && b is Vector2 v ? new Vector2(u.x + v.x, u.y + v.y) : b;

        private static float Ease(EaseType ease, float t)
        {
            const float s = 1.70158f;
            switch (ease)
            {
                case EaseType.Linear: return t;
                case EaseType.EaseInBack: return t * t * ((s + 1f) * t - s);
                case EaseType.EaseOutBack: t -= 1f; return t * t * ((s + 1f) * t + s) + 1f;
                default: t -= 1f; return 1f - t * t * t * t; // EaseOutQuart
            }
        }
    }
}

namespace Holoville.HOTween.Core
{
    public static class TweenDelegate
    {
        public delegate void TweenCallback();
    }
}

// Imported by the app's scripts but nothing in them is used; a type is needed for the namespaces to exist.
namespace Holoville.HOTween.Plugins
{
    internal static class PluginsNamespace { }
}

namespace Holoville.HOTween.Plugins.Core
{
    internal static class PluginsCoreNamespace { }
}
