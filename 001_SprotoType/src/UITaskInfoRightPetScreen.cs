/*
 * Shows one required pet in the task detail panel and marks whether the player owns a matching
 * pet, as 1/1 in green or 0/1 in red.
 */
using Data;

public class UITaskInfoRightPetCtrl : UISubCtrlBase
{
    public CommonPetCtrl petCtrl;
    public TMPro.TextMeshProUGUI txt;
}
public class UITaskInfoRightPetScreen : SubScreenBase
{
    UITaskInfoRightPetCtrl m_Ctrl;
    public UITaskInfoRightPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UITaskInfoRightPetCtrl;
    }
    public void Updata(TaskPetSet task)
    {
        if (task != null)
        {
            var setItemScreen = new CommonPetScreen(m_Ctrl.petCtrl, null);
            setItemScreen.Init();
            setItemScreen.UpdatePet(task.petId, 0, task.petLevel, true, "");

            // A pet matches on equal petId and trans and a level at or above the required one,
            // e.g. required level 30 is met by an owned level 35; the first match ends the scan.
            bool isReach = false;
            foreach (var petinfo in Singleton<Role>.Instance.petInfos)
            {
                if (petinfo.Value.petId == task.petId &&
                    petinfo.Value.trans == task.petTrun &&
                    petinfo.Value.level >= task.petLevel)
                {
                    m_Ctrl.txt.color = UnityEngine.Color.green;
                    m_Ctrl.txt.text = "1/1";
                    isReach = true;
                    break;
                }
            }

            if (!isReach)
            {
                m_Ctrl.txt.color = UnityEngine.Color.red;
                m_Ctrl.txt.text = "0/1";
            }

        }

    }
}
