/*
 * Renders one row of the clan-war list. UIFamilyClanWarsItemCtrl holds the row's widgets, and
 * UIFamilyClanWarsItemScreen fills them. The parent list calls Updata for each visible row, and
 * Updata caches the manor config that the join button later sends. OnInit wires the guard and join
 * buttons. The row's status decides which of the peace, guard and join elements is shown.
 */
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyClanWarsItemCtrl : UISubCtrlBase
{
    public CreateFamilyItemCtrl itemCtrl;
    public Image icon;
    public GameObject peace;
    public Button join;
    public Button guard;
    public TextMeshProUGUI txtWkf;
    public TextMeshProUGUI txtDd;
}
public class UIFamilyClanWarsItemScreen : SubScreenBase
{
    private UIFamilyClanWarsItemCtrl m_Ctrl;
    private ManorSetDefine manorSet;

    public UIFamilyClanWarsItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIFamilyClanWarsItemCtrl;
        // The guard button opens a confirmation box, and only a Yes result opens the video screen.
        m_Ctrl.guard.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
                new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70446),
                    isOK =>
                    {
                        if (isOK == EResult.Yes)
                        {
                            SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyVideoScreen>();
                        }
                    }, null, EBoxStyle.Yes));
        });
        m_Ctrl.join.onClick.AddListener(() =>
        {
            // Sends the ID of the manor cached by the latest Updata call that had non-null info.
            ClientSendProtocolMsg.SendNewGuildWarp(manorSet.ID);
        });
    }

    public void Updata(NewGuildWarListInfo info,long key)
    {
        if (info!=null)
        {
            // The manor ID is cast to int for the config lookup, and the icon and name both come
            // from this entry.
            manorSet = Common.m_Configs.GetManorSetByID((int)info.manorId);
            var manorName = LanguageUtil.GetLanguageMsgByID(manorSet.manorName);
            m_Ctrl.icon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"),
                manorSet.giftImg);
            m_Ctrl.icon.SetNativeSize();
            // Each update wraps the row's itemCtrl in a new CreateFamilyItemScreen and writes the
            // manor name, formatted fight time and mode text into slot 0.
            var items= new CreateFamilyItemScreen(m_Ctrl.itemCtrl);
            items.Init();
            items.UpdateItem(0, manorName, TimeUtil.ConvertUnixTimeToString(info.fightTime),
                $"{info.mode} VS {info.mode}", "", "", "");
            // Status 1 shows peace, 2 shows guard and 3 shows join. Any other status hides all
            // three.
            m_Ctrl.peace.SetActive(info.status==1);
            m_Ctrl.join.SetActiveEx( info.status == 3);
            m_Ctrl.guard.SetActiveEx(info.status == 2);
            // Only rows whose prefab assigns txtWkf run the manor-fight check below.
            if (m_Ctrl.txtWkf!=null)
            {
                bool inManorFight = false;
                // If the manor appears in the config's manorFight table, it keeps its fight time
                // and hides both labels. Otherwise slot 0 is rewritten with only the name, and
                // both labels are shown.
                foreach (var fight in Common.m_Configs.GetConfig().manorFight)
                {
                    if (fight.manorId == info.manorId)
                    {
                        inManorFight = true;
                        m_Ctrl.txtWkf.SetActiveEx(false);
                        m_Ctrl.txtDd.SetActiveEx(false);
                        break;
                    }
                }

                if (!inManorFight)
                {
                    items.UpdateItem(0, manorName, "", "", "", "", "");
                    m_Ctrl.txtWkf.SetActiveEx(true);
                    m_Ctrl.txtDd.SetActiveEx(true);
                }
            }
        }
    }
}
