// Stands in for Unity's immediate-mode GUI (GUI, GUILayout, GUILayoutOption). The player loop calls
// OnGUI once a frame, after LateUpdate (StandIn/Loop.cs); the controls drawn in that pass are kept in
// StandIn.Gui.Drawn for the host's screen. A click or typing that the host queues for a control of the
// last pass (a button or toggle by its text, a text field by the label drawn just before it) is what
// that control returns in the next pass. Layout groups and sizes place nothing here.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GUILayoutOption { }

    public static class GUILayout
    {
        public static GUILayoutOption Width(float width) => new GUILayoutOption();
        public static GUILayoutOption Height(float height) => new GUILayoutOption();
        public static void Label(string text, params GUILayoutOption[] options) => StandIn.Gui.Draw("label", text);
        public static bool Button(string text, params GUILayoutOption[] options) => StandIn.Gui.Draw("button", text) != null;
        public static bool Toggle(bool value, string text, params GUILayoutOption[] options) => StandIn.Gui.Draw(value ? "toggle on" : "toggle", text) != null ? !value : value;
        public static string TextField(string text, params GUILayoutOption[] options) => StandIn.Gui.Draw("field", text) ?? text;
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
    }

    public static class GUI
    {
        public static void Box(Rect position, string text) => StandIn.Gui.Draw("box", text);
    }
}

namespace UnityEngine.StandIn
{
    public static class Gui
    {
        // The last pass's controls: (kind, text, label drawn before it).
        public static IReadOnlyList<(string kind, string text, string label)> Drawn { get; private set; } = new List<(string, string, string)>();
        static List<(string kind, string text, string label)> pass = new List<(string, string, string)>();
        static string clicked, typedLabel, typed;

        // Non-null when the host's input of this pass is for this control: "" for a click, the text typed.
        internal static string Draw(string kind, string text)
        {
            string label = pass.LastOrDefault(c => c.kind == "label").text;
            pass.Add((kind, text, label));
            if (kind == "field" && typed != null && label == typedLabel) { string t = typed; typed = null; return t; }
            if ((kind == "button" || kind.StartsWith("toggle")) && clicked == text) { clicked = null; return ""; }
            return null;
        }

        internal static void BeginPass() => pass = new List<(string, string, string)>();
        internal static void EndPass()
        {
            Drawn = pass;
            clicked = typed = null;
        }

        // Queues a click on the button or toggle with that text; false if the last pass drew none.
        public static bool Click(string text)
        {
            if (!Drawn.Any(c => (c.kind == "button" || c.kind.StartsWith("toggle")) && c.text == text)) return false;
            clicked = text;
            return true;
        }

        // Queues typing into the text field drawn after that label; false if the last pass drew none.
        public static bool Type(string label, string text)
        {
            if (!Drawn.Any(c => c.kind == "field" && c.label == label)) return false;
            (typedLabel, typed) = (label, text);
            return true;
        }
    }
}
