/*
 * Loads and saves sound settings through LocalStore. Two sliders set the background and effect
 * volumes. A button flips the all-sound-off flag and broadcasts the new state on OnHandleAllSond.
 */
using UnityEngine.UI;
using DG.Tweening;
public class UIModifierLeftSoundScreen:SubScreenBase
{
    private UIModifierLeftSoundCtrl m_Ctrl;
    
    
    public UIModifierLeftSoundScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        
    }
    
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIModifierLeftSoundCtrl)ctrl;
        // Values are loaded before the listeners are attached, so restoring them neither writes
        // back nor calls ChangeBgVolume.
        InitScreen();
        InitEvent();
    }

    private void InitScreen()
    {
        m_Ctrl.bg.value = LocalStore.GetFloatValue(LocalName.BgMusice, 0);
        m_Ctrl.sound.value = LocalStore.GetFloatValue(LocalName.EffectMusice, 0);
        m_Ctrl.imgSound.SetActiveEx(LocalStore.GetIntValue(LocalName.AllSoundCloseFlg, 0) == 1);
        
    }

    private void InitEvent()
    {
        m_Ctrl.bg.onValueChanged.AddListener(OnValueChangedMusic);
        m_Ctrl.sound.onValueChanged.AddListener(OnValueChangedSound);
        m_Ctrl.btnSound.onClick.AddListener(() =>
        {
            bool open;
            // A stored 1 means all sound is off. The click clears it and broadcasts true,
            // otherwise it sets the flag and broadcasts false; imgSound stays active while sound
            // is off.
            if (LocalStore.GetIntValue(LocalName.AllSoundCloseFlg, 0) == 1)
            {
                open = true;
                LocalStore.SetIntValue(LocalName.AllSoundCloseFlg, 0);
            }
            else
            {
                LocalStore.SetIntValue(LocalName.AllSoundCloseFlg, 1);
                open = false;
            }
            m_Ctrl.imgSound.SetActiveEx(!open);
            EventManager.OnHandleAllSond.BroadcastMessage(open);
        });
    }

    private void OnValueChangedMusic(float v)
    {
        LocalStore.SetFloatValue(LocalName.BgMusice, v, 0);
        SingletonMono<GameMusicMgr>.Instance.ChangeBgVolume();
    }
    private void OnValueChangedSound(float v)
    {
        // The effect volume is only saved here; unlike the background music, no volume update call
        // is made.
        LocalStore.SetFloatValue(LocalName.EffectMusice, v, 0);
    }
}
