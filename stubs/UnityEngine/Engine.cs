// A plain stand-in for the Unity engine's player: the frame loop that sends the scripts their
// messages, and the screen as text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        // The fixed step. A frame holds one, unless it is drawn faster.
        public const float step = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<string> sounds = new List<string>();
        public static bool quit;
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        // Clears every object and what was played, for a new scene.
        public static void Reset()
        {
            objects.Clear();
            sounds.Clear();
            started.Clear();
            Physics.touching.Clear();
            quit = false;
        }

        // One frame, in Unity's order: Start, FixedUpdate, the physics step, Update, LateUpdate. A
        // frame drawn faster than the fixed step holds no FixedUpdate and no physics step.
        public static void Frame(string pressed = null, string held = null, float mouseX = 0f, float mouseY = 0f, bool physics = true)
        {
            Input.down = new HashSet<string> { pressed };
            Input.held = new HashSet<string> { held };
            Input.mouseX = mouseX;
            Input.mouseY = mouseY;
            foreach (MonoBehaviour script in Scripts().Where(s => started.Add(s)).ToList()) Send(script, "Start");
            if (physics)
            {
                foreach (MonoBehaviour script in Scripts()) Send(script, "FixedUpdate");
                Physics.Step();
            }
            foreach (MonoBehaviour script in Scripts()) Send(script, "Update");
            foreach (MonoBehaviour script in Scripts()) Send(script, "LateUpdate");
        }

        // Enabled scripts on active objects, of every object or of the ones given.
        static List<MonoBehaviour> Scripts(IEnumerable<GameObject> on = null) =>
            (on ?? objects).Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();

        internal static void Send(GameObject target, string message, object argument)
        {
            foreach (MonoBehaviour script in Scripts(new[] { target })) Send(script, message, argument);
        }

        // Messages are found by name, private ones too. Like Unity, an exception is logged and the
        // frame goes on.
        static void Send(MonoBehaviour script, string message, params object[] arguments)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || method.GetParameters().Length != arguments.Length) return;
            try
            {
                method.Invoke(script, arguments);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        // Each text, button and image on an active object, the enabled cameras, and where each
        // enabled renderer stands.
        public static List<string> Screen()
        {
            var lines = new List<string>();
            foreach (GameObject o in objects.Where(o => o.activeInHierarchy))
                foreach (Component c in o.components)
                    switch (c)
                    {
                        case Text text when text.enabled: lines.Add($"{o.name}: {text.text}"); break;
                        case Button button when button.enabled: lines.Add($"[{o.name}]"); break;
                        case RawImage image when image.enabled: lines.Add($"{o.name}: {image.texture?.name ?? "image"}"); break;
                        case Camera camera when camera.enabled: lines.Add($"camera {o.name}"); break;
                        case Renderer renderer when renderer.enabled: lines.Add($"{o.name} at {o.transform.position} turned {o.transform.eulerAngles}"); break;
                    }
            return lines;
        }
    }
}
