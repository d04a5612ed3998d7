/*
 * Holds only public UI references, with no logic of its own: buttons, TextMeshPro texts, images, a
 * list of UINiuNiuPlayerCtrl entries and a Transform, all assigned from outside.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 牛牛界面
/// </summary>
public class UINiuNiuCtrl : UICtrlBase
{
    //邀请赛
    public Button btnClose;
    //房号
    public TextMeshProUGUI txtFanghao;
    //下线
    public TextMeshProUGUI txtXiaxian;
    //底池
    public TextMeshProUGUI txtDichi;
    //倒计时容器
    public Image imgDaojis;
    //倒计时数值
    public TextMeshProUGUI txtDaohis;
    //玩家
    public List<UINiuNiuPlayerCtrl> niuPlayerCtrls;
    //牌
    public Image pai;
    public Button btnJiazhu;
    public Button btnNoJiazhu;
    public Button btnZunbei;
    public Button btnTouzhu;
    public Button btnLiangPai;
    public Image huobi;
    public Transform huobiTrans;
    public Button btnNext;
}
