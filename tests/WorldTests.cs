using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.StandIn;
using UnityPlayer;
using Xunit;
using static GameStartTests;

// Walking and warping as the host plays it. Map 1 has a wall at y 12, x 9 to 11. The role stands
// on (10, 10). A tap on (10, 14), behind the wall, sends Role_RoleWalk with the A* path, and the
// role walks it cell by cell around the wall. A tap on the wall does not move it. A tap on the warp
// cell (15, 10) walks there and sends Role_RoleWarp. The server's answer puts the role on (5, 5) of
// map 2, and the client loads that map. Map 2's warp cell (5, 8) takes it back to (10, 10) of map 1,
// whose NPCs show again, and the map transfer (UIMapTransfer, Transfer_TransferTo) to (5, 5) of map
// 2, from where the row of a task taken from 老村长 on map 1 takes the role to him.
[Collection("Engine")]
public class WorldTests
{
    internal static void Until(Func<bool> done)
    {
        for (var clock = Stopwatch.StartNew(); !done(); Player.Tick())
            if (clock.Elapsed.TotalSeconds > 30) throw new Xunit.Sdk.XunitException("timed out");
    }

    // Taps the screen point of the cell, seen through the tile camera. MapToWorld puts a cell 0.23
    // lower than WorldToMap reads it back, so the point is raised by 0.23.
    internal static void TapCell(int x, int y)
    {
        Vector3 screen = SingletonMono<CameraMgr>.Instance.TileCamera.WorldToScreenPoint(Singleton<MapLogic>.Instance.MapToWorld(x, y) + new Vector3(0, 0.23f));
        Device.Tap(screen.x, screen.y);
    }

    static (long, long) Cell => (Role.Instance.roleAttr.nowPos.x, Role.Instance.roleAttr.nowPos.y);

    [Fact]
    public void ATapWalksAroundTheWallAndAWarpCellLoadsTheNextMap()
    {
        var server = Boot("account\tplayer1\tsecret1\t555\nrole\tplayer1\tgame1\t501\tHero\t3\t0\t0\t0\t0\t0\t100005\n");
        try
        {
            Device.Type("NewLogin/accon", "player1");
            Device.Type("NewLogin/password", "secret1");
            Click("NewLogin/btnLogin");
            Click("SvrPanel/roles/mRoleInfoList/cellClone0/mBtn");
            Shown("mapPanelCtrl/txtMapPos", "1:10,10");
            Transform camera = SingletonMono<CameraMgr>.Instance.TileCamera.transform, role = Singleton<MainLogic>.Instance.m_MainRoleGo.transform;
            Until(() => !Role.Instance.isTransfering && Vector2.Distance(camera.position, role.position) < 0.001f);

            TapCell(10, 14);
            var cells = new List<(long x, long y)> { Cell };
            Until(() =>
            {
                if (Cell != cells[^1]) cells.Add(Cell);
                return Cell == (10, 14) && !Singleton<MainLogic>.Instance.m_MainRoleScript.isRoleMoving();
            });
            for (int i = 1; i < cells.Count; i++)
                Assert.True(Math.Abs(cells[i].x - cells[i - 1].x) <= 1 && Math.Abs(cells[i].y - cells[i - 1].y) <= 1);
            Assert.DoesNotContain(cells, c => c.y == 12 && c.x >= 9 && c.x <= 11);
            Shown("mapPanelCtrl/txtMapPos", "1:10,14");

            Until(() => Vector2.Distance(camera.position, role.position) < 0.001f);
            TapCell(10, 12);
            var waited = Stopwatch.StartNew();
            Until(() => waited.Elapsed.TotalSeconds > 0.5);
            Assert.Equal((10, 14), Cell);

            TapCell(15, 10);
            Shown("mapPanelCtrl/txtMapName", LanguageUtil.GetLanguageMsgByID(90002));
            Shown("mapPanelCtrl/txtMapPos", "2:5,5");
            Assert.Equal((2, 10, 10), (Singleton<MapLogic>.Instance.m_CurMapInfo.mapId, Singleton<MapLogic>.Instance.m_CurMapInfo.width, Singleton<MapLogic>.Instance.m_CurMapInfo.height));

            Until(() => !Role.Instance.isTransfering && Vector2.Distance(camera.position, role.position) < 0.001f);
            TapCell(5, 8);
            Shown("mapPanelCtrl/txtMapName", LanguageUtil.GetLanguageMsgByID(90001));
            Shown("mapPanelCtrl/txtMapPos", "1:10,10");
            Until(() => AOIHandler.Instance.m_OtherRoleScriptMaps.ContainsKey(22001));
            TasksTests.TapNpc(22001);
            Click("funcLayout/22010");
            Click("funcLayout/0");
            Click("mapPanelCtrl/btnOpen");
            Click("UIMapTransfer/points/reuseLayout/cellClone1/90002");
            Shown("mapPanelCtrl/txtMapPos", "2:5,5");

            // The task row's NPC is on map 1: Task_RequestNavigate puts the role on its route's first cell
            // there, and the walk goes on beside the NPC, whose talk opens.
            Until(() => !Role.Instance.isTransfering);
            Click("taskPanelTaskCtrl/2200001");
            Shown("mapPanelCtrl/txtMapPos", "1:11,10");
            Shown("UINPCDialog/txtName", "老村长");
        }
        finally
        {
            Stop(server);
        }
    }
}
