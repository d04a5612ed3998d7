// Part of the host: the scenes it can start. Each entry registers the scenes that its program uses
// (Player.RegisterScene: build index, name, and the code that creates the objects the scene holds,
// with their inspector fields set) and returns the build index of the first one. A scene holds what
// its Unity scene holds and no more.
using System;
using System.Collections.Generic;
using System.IO;
using SyneRio.InstallApk.Test;
using UnityEngine;
using UnityEngine.EventSystems;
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
            // 001, the game: its servers (stubs/GameServer) start with it unless Servers = false; the
            // boot scene, then the login scene (1) and the world scene (2) that SceneSwitchMgr loads.
            ["Game"] = () =>
            {
                if (Program.Servers) new GameServer.Server(Path.Combine(Program.Root, "stubs", "GameServer", "root")).Start();
                return Game();
            },
        };

        internal static int Game()
        {
            Player.RegisterScene(0, "Boot", Boot);
            Player.RegisterScene(1, "Login", World);
            Player.RegisterScene(2, "World", World);
            return 0;
        }

        // The game's first scene: the update check (UIUpdate) and GameFrame with the four UI managers
        // it instantiates; the inspector references not set here are wired as the scene's are.
        static void Boot()
        {
            new GameObject("EventSystem", typeof(EventSystem));
            Player.Wire(new GameObject("UIUpdate", typeof(RectTransform), typeof(Canvas), typeof(UIUpdate)));
            var frame = new GameObject("GameFrame").AddComponent<GameFrame>();
            frame.GameUIMgr = Player.Prefab("GameUIMgr",
                "  GameUIMgr: GameUIManager(m_uiRoot=@UICamera/Canvas/uiRoot)",
                "    UICamera: Camera",
                "      Canvas: RectTransform, Canvas(renderMode=ScreenSpaceCamera; worldCamera=@UICamera), CanvasScaler",
                "        screenShot: RawImage",
                "        uiRoot: RectTransform");
            frame.hUDMgr = Player.Prefab("HUDMgr",
                "  HUDMgr: HUDManager",
                "    hudRoot",
                "    Canvas: RectTransform, Canvas");
            // m_chatGo: the chat bubble copied for a role, its text in a child.
            frame.roleUIMgr = Player.Prefab("RoleUIMgr", "  RoleUIMgr: RectTransform, Canvas, RoleUIMgr", "    m_chatGo", "      txt: TextMeshProUGUI");
            // m_chat: a fighter's speech bubble (a capture's tip), its text in a child.
            frame.battleUIMgr = Player.Prefab("BattleUIMgr", "  BattleUIMgr: RectTransform, BattleUIMgr(m_Canvas=@Canvas)", "    Canvas: Canvas", "    m_chat", "      txt: TextMeshProUGUI");
        }

        // Scenes 1 and 2: the cameras CameraMgr finds by name, and the event system. The cameras that
        // look at the map carry CameraFollow, which keeps them on the main role (MainLogic.MoveCamera).
        static void World()
        {
            new GameObject("EventSystem", typeof(EventSystem));
            foreach (string name in new[] { "UIRoleCamera", "HudCamera" })
                new GameObject(name, typeof(Camera));
            foreach (string name in new[] { "TileCamera", "ObjCamera", "ParticleCamera", "MiniMapCamera" })
                new GameObject(name, typeof(Camera), typeof(CameraFollow));
            var mapBg = new GameObject("MapBgCamera", typeof(Camera));
            var canvas = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas));
            canvas.transform.SetParent(mapBg.transform, false);
            foreach (string name in new[] { "FightBgImage", "MapBg" })
                new GameObject(name, typeof(RectTransform), typeof(Image)).transform.SetParent(canvas.transform, false);
        }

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
