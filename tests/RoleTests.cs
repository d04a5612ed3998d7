using System.Linq;
using UnityPlayer;
using Xunit;
using static GameStartTests;

// Role creation as the host plays it: the empty slot of the server list opens UICreateRoleScreen,
// which picks the first portrait and spends the element and base points itself; a name and the
// confirmation send CreateRole to the account service, the server list takes the new role, and as
// no role is in the world yet the new one enters it, among the NPCs of the settings: one tapped talks.
[Collection("Engine")]
public class RoleTests
{
    [Fact]
    public void EmptySlotCreatesARoleThatEntersTheWorld()
    {
        var server = Boot("account\tplayer1\tsecret1\t555\n");
        try
        {
            Device.Type("NewLogin/accon", "player1");
            Device.Type("NewLogin/password", "secret1");
            Click("NewLogin/btnLogin");
            Click("SvrPanel/roles/mRoleInfoList/cellClone0/mBtn");
            Shown("UICreateRole/heads/reuseLayout/cellClone0/imgSelected");
            Click("UICreateRole/heads/reuseLayout/cellClone3/btn");
            Device.Type("UICreateRole/inputField", "Hero");
            Click("UICreateRole/btnCreate");
            Click("UIConfirmMsgBox/mBtn");
            Shown("UIHome/userBaseInfoCtrl/txtName", "Hero");
            var role = Singleton<AreaList>.Instance.m_areaList.Single().m_serverList.Single().m_roleList.Single();
            Assert.Equal(("Hero", 4L, Role.curLoginRid), (role.m_name, role.m_headId, role.m_rid));
            TasksTests.TapNpc(22001);
            Shown("UINPCDialog/txtName", "老村长");
        }
        finally
        {
            Stop(server);
        }
    }
}
