using System.Linq;
using TMPro;
using UnityEngine;
using UnityPlayer;
using Xunit;
using static GameStartTests;

// Chat as the host plays it: in the world, the chat strip's sound button opens the chat panel on the
// world channel; the text typed there and sent goes to the game server as Chat_SendMsg, comes back as
// Chat_PushMsg and shows in the panel (the sender's own half of a cell) and in the strip, with the
// role's name. An emote picked in UIBigFace (btnExpression) shows over the role.
[Collection("Engine")]
public class ChatTests
{
    [Fact]
    public void AWorldMessageSentShowsInTheChatWithTheRolesName()
    {
        var server = Boot("account\tplayer1\tsecret1\t555\nrole\tplayer1\tgame1\t501\tHero\t3\t0\t0\t0\t0\t0\t100005\n");
        try
        {
            Device.Type("NewLogin/accon", "player1");
            Device.Type("NewLogin/password", "secret1");
            Click("NewLogin/btnLogin");
            Click("SvrPanel/roles/mRoleInfoList/cellClone0/mBtn");
            Click("UIChatPanel/btnSound");
            Shown("ChatDetailsPanel/inputField");
            Device.Type("ChatDetailsPanel/inputField", "hello all");
            Click("ChatDetailsPanel/btnSend");
            Shown("chatLayout/chatCell(Clone)/rightGo/txtContent", "hello all");
            Shown("chatLayout/chatCell(Clone)/rightGo/txtName", "Hero");
            var strip = Shown("UIChatPanel/simpleChat/chatLayout").GetComponentsInChildren<TMP_Text>().Select(t => t.text);
            Assert.Contains(strip, text => text.Contains("【Hero】") && text.Contains("hello"));

            Click("UIChatPanel/btnExpression");
            Click("UIBigFace/trans/faces/reuseLayout/cellClone4/btn");
            WorldTests.Until(() => SingletonMono<RoleUIMgr>.Instance.GetComponentsInChildren<UnityEngine.UI.Image>().Any(i => i.sprite?.name == "chat_5"));
        }
        finally
        {
            Stop(server);
        }
    }
}
