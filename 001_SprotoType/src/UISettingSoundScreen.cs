/*
 * Binds the sound settings panel to values kept in LocalStore. OnInit copies the stored music,
 * effect and voice volumes and the mute-all flag into the controls, then subscribes handlers so
 * that every later change is written back at once. OnDestroy removes the same four handlers that
 * OnInit added.
 */
using UnityEngine;
using UnityEngine.Events;

public class UISettingSoundScreen : SubScreenBase
{
    private UISettingSoundCtrl m_Ctrl;

    public UISettingSoundScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        // If the passed control is not a UISettingSoundCtrl, m_Ctrl is null and every later member
        // access on it throws.
        m_Ctrl = ctrl as UISettingSoundCtrl;
    }

    protected override void OnInit()
    {
        base.OnInit();

        // Values are assigned before any listener is attached, so loading stored settings does not
        // write them back or change live volumes.
        m_Ctrl.sliderMusic.value = LocalStore.GetFloatValue(LocalName.BgMusice);
        m_Ctrl.sliderSound.value = LocalStore.GetFloatValue(LocalName.EffectMusice);
        m_Ctrl.sliderVoice.value = LocalStore.GetFloatValue(LocalName.TalkMusice);
        // Only a stored value of exactly 1 shows the toggle on; any other value shows it off.
        m_Ctrl.togSound.IsOn = LocalStore.GetIntValue(LocalName.AllSoundCloseFlg) == 1 ? true : false;

        m_Ctrl.sliderMusic.onValueChanged.AddListener(OnValueChangedMusic);
        m_Ctrl.sliderSound.onValueChanged.AddListener(OnValueChangedSound);
        m_Ctrl.sliderVoice.onValueChanged.AddListener(OnValueChangedVoice);
        m_Ctrl.togSound.onValueChanged.AddListener(OnValueChangedAllSound);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        m_Ctrl.sliderMusic.onValueChanged.RemoveListener(OnValueChangedMusic);
        m_Ctrl.sliderSound.onValueChanged.RemoveListener(OnValueChangedSound);
        m_Ctrl.sliderVoice.onValueChanged.RemoveListener(OnValueChangedVoice);
        m_Ctrl.togSound.onValueChanged.RemoveListener(OnValueChangedAllSound);
    }

    void OnValueChangedMusic(float v)
    {
        LocalStore.SetFloatValue(LocalName.BgMusice, v);
        GameMusicMgr.Instance.ChangeBgVolume();
    }

    void OnValueChangedSound(float v)
    {
        // The effect volume is only stored here; unlike music and voice, no manager is told about
        // the new value.
        LocalStore.SetFloatValue(LocalName.EffectMusice, v);
    }

    void OnValueChangedVoice(float v)
    {
        LocalStore.SetFloatValue(LocalName.TalkMusice, v);
        VoiceManager.Instance.SetVolume(v);
    }

    void OnValueChangedAllSound(bool v)
    {
        if (v)
            LocalStore.SetIntValue(LocalName.AllSoundCloseFlg, 1);
        else
            LocalStore.SetIntValue(LocalName.AllSoundCloseFlg, 0);
        // The broadcast carries the inverse of the toggle: turning mute-all on stores 1 and
        // broadcasts false.
        EventManager.OnHandleAllSond.BroadcastMessage(!v);
    }
}
