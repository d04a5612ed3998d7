// Part of the host: the screen, mouse and keyboard. The screen is printed as the tree of the active
// objects of the loaded scenes, one a line, indented by depth: the name, then [button] for a Button
// (not interactable: [button off]), [input "text"] for an input field, and "text" for a Text or TMP
// text; then the controls that OnGUI drew ("OnGUI [button] "text"", "OnGUI [field label] "text"").
// A click is a pointer press, release and click on the object, passed up to its parents as in
// Unity's event system; typing goes to the object's InputField or TMP_InputField (an exception its
// listeners throw logged, as the event system does). An OnGUI button
// (by its text) or text field (by the label before it) drawn over the screen takes them first. A
// tap is the mouse at a screen point: the left button goes down for a frame, then up for a frame.
// The browser: a URL the game opens (Application.OpenURL) is fetched and printed with its page
// ("browser <url>", then the page's text).
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace UnityPlayer
{
    static class Device
    {
        internal static void PrintScreen()
        {
            foreach (var (go, path) in Shown())
            {
                string line = new string(' ', 2 * path.Count(c => c == '/')) + go.name;
                var button = go.GetComponent<Button>();
                if (button != null) line += button.IsInteractable() ? " [button]" : " [button off]";
                var input = go.GetComponent<InputField>();
                var tmpInput = go.GetComponent<TMP_InputField>();
                if (input != null || tmpInput != null) line += " [input \"" + (input != null ? input.text : tmpInput.text) + "\"]";
                var text = go.GetComponent<Text>();
                var tmp = go.GetComponent<TMP_Text>();
                if (text != null && text.enabled) line += " \"" + text.text + "\"";
                else if (tmp != null && tmp.enabled) line += " \"" + tmp.text + "\"";
                Console.WriteLine(line);
            }
            foreach (var (kind, text, label) in Gui.Drawn)
                Console.WriteLine("OnGUI " + (kind == "field" ? "[field " + label + "] \"" : "[" + kind + "] \"") + text + "\"");
        }

        static int browsed;

        // The pages of the URLs opened since the last call, each fetched and printed.
        internal static List<string> Browse()
        {
            var pages = new List<string>();
            for (; browsed < Player.OpenedUrls.Count; browsed++)
            {
                string url = Player.OpenedUrls[browsed], page;
                try
                {
                    using var http = new System.Net.Http.HttpClient();
                    page = http.GetStringAsync(Player.ResolveUrl(url)).Result;
                }
                catch (Exception e) { page = e.GetBaseException().Message; }
                Console.WriteLine("browser " + url + "\n" + page);
                pages.Add(page);
            }
            return pages;
        }

        internal static void Click(string target)
        {
            if (Gui.Click(target)) return;
            var go = Find(target);
            if (go == null) return;
            var data = new PointerEventData(EventSystem.current);
            Send(go, data, ExecuteEvents.pointerDownHandler);
            Send(go, data, ExecuteEvents.pointerUpHandler);
            Send(go, data, ExecuteEvents.pointerClickHandler);
        }

        // To the object, else to the nearest parent that handles the event.
        static void Send<T>(GameObject go, PointerEventData data, ExecuteEvents.EventFunction<T> handler) where T : IEventSystemHandler
        {
            for (var t = go.transform; t != null && !ExecuteEvents.Execute(t.gameObject, data, handler); t = t.parent) { }
        }

        internal static void Tap(float x, float y)
        {
            Player.MousePosition = new Vector3(x, y, 0);
            Player.SetMouseButton(0, true);
            Player.Tick();
            Player.SetMouseButton(0, false);
            Player.Tick();
        }

        internal static void Type(string target, string typed)
        {
            if (Gui.Type(target, typed)) return;
            var go = Find(target);
            if (go == null) return;
            var input = go.GetComponent<InputField>();
            var tmpInput = go.GetComponent<TMP_InputField>();
            try
            {
                if (input != null) input.TypeText(typed);
                else if (tmpInput != null) tmpInput.TypeText(typed);
                else Console.WriteLine("no input field: " + target);
            }
            catch (Exception e) { Debug.LogException(e); }
        }

        // The active object with that path, else the first one with that name or path end (NewUIRegister/accon);
        // "<target>#n" the n-th of them from 0, where several share it (the rows a screen cloned).
        static GameObject Find(string target)
        {
            var shown = Shown().ToList();
            int hash = target.LastIndexOf('#');
            if (hash <= 0 || !int.TryParse(target.Substring(hash + 1), out int n)) n = 0;
            else target = target.Substring(0, hash);
            var go = shown.Where(s => s.path == target).Concat(shown.Where(s => s.go.name == target || s.path.EndsWith("/" + target))).ElementAtOrDefault(n).go;
            if (go == null) Console.WriteLine("not on the screen: " + target);
            return go;
        }

        static IEnumerable<(GameObject go, string path)> Shown()
        {
            var stack = new Stack<(Transform, string)>(Player.Roots.Reverse().Select(r => (r.transform, r.name)));
            while (stack.Count > 0)
            {
                var (t, path) = stack.Pop();
                if (!t.gameObject.activeInHierarchy) continue;
                yield return (t.gameObject, path);
                for (int i = t.childCount - 1; i >= 0; i--)
                    stack.Push((t.GetChild(i), path + "/" + t.GetChild(i).name));
            }
        }
    }
}
