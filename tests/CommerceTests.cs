using System;
using UnityPlayer;
using Xunit;
using static GameStartTests;

// The world the commerce tests share: the account player1's role Hero (rid 501) in the world, with
// the money of a new role (root/settings.txt: denar 100, gold 100).
public sealed class CommerceWorld : IDisposable
{
    internal readonly GameServer.Server Server = World();
    public void Dispose() => Stop(Server);
}

// The mall and shops, the exchange, trade and the bounty board as the host plays them, each test
// leaving the home screen as it found it.
[Collection("Engine")]
public class CommerceTests : IClassFixture<CommerceWorld>
{
    static string Text(string end) => Shown(end).GetComponent<TMPro.TMP_Text>().text;

    // btnStore opens the mall on its denar tab: a cell per ShopMall row of group 1 with its price,
    // the first row on the right. Buying two of it (btnAdd, btnOk, the confirm box) takes twice its
    // price off the role's denar and puts two in the bag (the tip of the items got); the second row
    // costs more than is left for two, and the code refuses to buy it.
    [Fact]
    public void TheMallSellsTwoForTwiceThePriceAndRefusesWhatTheMoneyDoesNotCover()
    {
        Click("TopCenter/Object/topFunctions/btnStore");
        Shown("UIStore/goods/reuseLayout/21002/txtPrice", "50");
        Shown("UIStore/goods/reuseLayout/21001/txtPrice", "10");
        Shown("UIStore/ctrlBase/txtTitle", "回春药");
        long money = long.Parse(Text("UIStore/ctrlBase/txtHasDiamond"));
        int had = Singleton<ItemLogic>.Instance.GetItemCount(21001);

        Click("UIStore/ctrlBase/btnAdd");
        Shown("UIStore/ctrlBase/txtCost", "20");
        Click("UIStore/ctrlBase/btnOk");
        Click("UIConfirmMsgBox/mBtn");
        Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(70829, StringUtil.GetItemColor("回春药", "#69B0FF"), 2));
        Shown("UIStore/ctrlBase/txtHasDiamond", (money - 20).ToString());
        Assert.Equal(had + 2, Singleton<ItemLogic>.Instance.GetItemCount(21001));

        Click("UIStore/goods/reuseLayout/21002/tog");
        Shown("UIStore/ctrlBase/txtTitle", "铁剑");
        Click("UIStore/ctrlBase/btnAdd");
        Shown("UIStore/ctrlBase/txtCost", "100");
        Click("UIStore/ctrlBase/btnOk");
        Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(70315));
        Assert.Equal(money - 20, Role.Instance.roleAttr.denar);
        Click("UIStore/btnClose");
    }
}
