// Part of the host: the scenes it can start. Each entry registers the scenes that its program uses
// (Player.RegisterScene: build index, name, and the code that creates the objects the scene holds,
// with their inspector fields set) and returns the build index of the first one. A scene holds what
// its Unity scene holds and no more.
using System;
using System.Collections.Generic;
using SyneRio.InstallApk.Test;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace UnityPlayer
{
    static class Scenes
    {
        internal static readonly Dictionary<string, Func<int>> All = new Dictionary<string, Func<int>>
        {
            ["InstallApkTest"] = () =>
            {
                Player.RegisterScene(0, "InstallApkTest", InstallApkTest);
                return 0;
            },
        };

        // 003's scene: the Test script with its two buttons, under a Canvas.
        static void InstallApkTest()
        {
            var canvas = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas));
            var test = new GameObject("Test", typeof(RectTransform)).AddComponent<Test>();
            test.transform.SetParent(canvas.transform, false);
            test.btnMove = UiButton("btnMove", test.transform);
            test.btnInstall = UiButton("btnInstall", test.transform);
        }

        static Button UiButton(string name, Transform parent)
        {
            var go = new GameObject(name, typeof(RectTransform), typeof(Image));
            go.transform.SetParent(parent, false);
            return go.AddComponent<Button>();
        }
    }
}
