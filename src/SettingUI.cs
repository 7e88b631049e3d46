/*
 * A settings window that mirrors the static Setting values. Awake copies the music and sound
 * state, both volumes and the hide-players flag into the widgets. OnEnable checks the box for the
 * stored quality level. The handlers write changes back to Setting and apply them to tagged audio
 * objects, roles, the main camera and fog. Most of them save with Setting.SaveLoginDate, and
 * hiding the window saves again. Returning to login or role selection first asks for confirmation
 * in a message box.
 */
using UnityEngine;

public class SettingUI : MonoBehaviour
{
    public UISlider music;
    public DisAbleButton musicbtn;
    public UICheckbox musiccheck;

    public UISlider sound;
    public DisAbleButton soundbtn;
    public UICheckbox soundcheck;

    public UICheckbox[] QualityLevelCkeck;

    public GameObject serviceTab;
    
    public GameObject ServiceAndroid;
    public GameObject ServiceIOS;

    public GameObject btnOne;
    public GameObject btnTwo;
    public UILabel btnOneName;
    public UILabel btnTwoName;

    public UICheckbox HidePlay;

    public static GameObject OpenSettingUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist (36, true, true, true);
    }

    void Awake()
    {
        // The checkboxes mean "playing", so each holds the inverse of its Pause flag.
        musiccheck.isChecked = !Setting.Pause;
        music.sliderValue = Setting.Volume;
        soundcheck.isChecked = !Setting.SoundPause;
        sound.sliderValue = Setting.SoundVolume;
        HidePlay.isChecked = Setting.HideAllPlayer;
        btnOne.SetActive(false);
        btnTwo.SetActive(false);
        ServiceAndroid.SetActive(true);
        ServiceIOS.SetActive(false);
    }

    void OnEnable()
    {
        // Any level other than 0 or 1 checks the third box, so the array needs at least three
        // entries.
        if (Setting.QualityLevel == 0)
        {
            QualityLevelCkeck[0].isChecked = true;
        }
        else if (Setting.QualityLevel == 1)
        {
            QualityLevelCkeck[1].isChecked = true;
        }
        else
        {
            QualityLevelCkeck[2].isChecked = true;
        }
    }

    void OnDisable()
    {
        Setting.SaveLoginDate();
    }

    void OnActivate(bool isPlay)
    {
        // When turned off, music playing on the object tagged "music" is paused. Turning it on
        // calls no Play in this method.
        Setting.Pause = !isPlay;
        GameManager.CreateAudio();

        musicbtn.SetEnabled(isPlay);
        GameObject music = GameObject.FindGameObjectWithTag("music");
        if (music && music.audio && !isPlay && music.audio.isPlaying)
        {
            music.audio.Pause();
        }
        Setting.SaveLoginDate();
    }

    void OnSoundActivate(bool isPlay)
    {
        soundbtn.SetEnabled(isPlay);
        GameObject[] sounds = GameObject.FindGameObjectsWithTag("sound");
        if (sounds != null)
        {
            for (int i = 0; i < sounds.Length; i++)
            {
                if (sounds[i] && sounds[i].audio)
                {
                    // Off pauses sounds that are playing. On restarts stopped sounds at the stored
                    // sound volume.
                    if (!isPlay && sounds[i].audio.isPlaying)
                    {
                        sounds[i].audio.Pause();
                    }
                    else if (isPlay && !sounds[i].audio.isPlaying)
                    {
                        sounds[i].audio.volume = Setting.SoundVolume;
                        sounds[i].audio.Play();
                    }
                }
            }
        }
        Setting.SoundPause = !isPlay;
        Setting.SaveLoginDate();
    }

    void OnSoundSliderChange()
    {
        Setting.SoundVolume = sound.sliderValue;
        // The volume is always stored, but live sources change only while sound is unpaused.
        // Paused sources pick up the stored volume when OnSoundActivate resumes them.
        if (Setting.SoundPause)
        {
            return;
        }
        GameObject[] sounds = GameObject.FindGameObjectsWithTag("sound");
        if (sounds != null)
        {
            for (int i = 0; i < sounds.Length; i++)
            {
                if (sounds[i] && sounds[i].audio)
                {
                    sounds[i].audio.volume = sound.sliderValue;
                }
            }
        }
    }

    void OnSliderChange()
    {
        Setting.Volume = music.sliderValue;
        // While music is paused, only the stored volume changes.
        if (Setting.Pause)
        {
            return;
        }
        GameObject musicObject = GameObject.FindGameObjectWithTag("music");
        if (musicObject && musicObject.audio)
        {
            musicObject.audio.volume = this.music.sliderValue;
        }
    }

    void HideAllPlayers(bool active)
    {
        Setting.HideAllPlayer = active;
        RoleObject.ChangAllPlayerActives();
        Setting.SaveLoginDate();
    }

    void SetQualityLevelLow(bool active)
    {
        // Returns on an uncheck and on an unchanged level, so only a new selection does any work.
        if (!active)
        {
            return;
        }
        if (Setting.QualityLevel == 0)
        {
            return;
        }
        Setting.QualityLevel = 0;

        // Each level passes its own value to UpdateOptimizedRole: 1 for low, 15 for middle, 30 for
        // high. Translucent occlusion is on only at level 2.
        RoleObject.UpdateOptimizedRole(1);
        RoleObject.SetOccludedTranslucent(Setting.QualityLevel == 2);
        SetQualityLevel(0);
    }

    void SetQualityLevelMiddle(bool active)
    {
        if (!active)
        {
            return;
        }
        if (Setting.QualityLevel == 1)
        {
            return;
        }
        Setting.QualityLevel = 1;

        RoleObject.UpdateOptimizedRole(15);
        RoleObject.SetOccludedTranslucent(Setting.QualityLevel == 2);
        SetQualityLevel(1);
    }

    void SetQualityLevelHigh(bool active)
    {
        if (!active)
        {
            return;
        }
        if (Setting.QualityLevel == 2)
        {
            return;
        }
        Setting.QualityLevel = 2;

        RoleObject.UpdateOptimizedRole(30);
        RoleObject.SetOccludedTranslucent(Setting.QualityLevel == 2);
        SetQualityLevel(2);
    }

    void SetQualityLevel(int i)
    {
        // Level 0 uses a different culling mask from levels 1 and 2. Fog reads
        // Setting.QualityLevel, so the caller must store the level before calling this.
        if (i == 0)
        {
            Camera.mainCamera.cullingMask = -34817;
        }
        else
        {
            Camera.mainCamera.cullingMask = -2049;
        }

        RenderSettings.fog = Setting.QualityLevel == 2;
        Setting.SaveLoginDate();
    }

    void GotoLogin()
    {
        CommonMsgBoxUI.CreateCommonMsgBox(
            delegate(CommonMsgBoxUI.CommonMsg om)
            {
                // Only the first button acts. If GamePL.OnLogOut returns false, the game goes back
                // to login here.
                if (om.ct_ == CommonMsgBoxUI.ClickType.First)
                {
                    if (!GamePL.OnLogOut())
                    {
                        GameManager.Instance.ReturnToLogin();
                    }
                }
            },
            ErrorCodes.GetText(ErrorCodes.GAME_SETTING),
            ErrorCodes.GetText(ErrorCodes.SIGN_IS_RETURN_LOGIN),
            ErrorCodes.GetText(ErrorCodes.COMMON_OK),
            ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL),
            0,
            UIWidget.Pivot.Center);
    }

    void GotoRoleSence()
    {
        CommonMsgBoxUI.CreateCommonMsgBox(
            delegate(CommonMsgBoxUI.CommonMsg om)
            {
                if (om.ct_ == CommonMsgBoxUI.ClickType.First)
                {
                    GameLogin.ReturnToRoleSelect();
                }
            },
            ErrorCodes.GetText(ErrorCodes.GAME_SETTING),
            ErrorCodes.GetText(ErrorCodes.SIGN_IS_RETURN_ROLE),
            ErrorCodes.GetText(ErrorCodes.COMMON_OK),
            ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL),
            0,
            UIWidget.Pivot.Center);
    }

    void Close()
    {
        gameObject.SetActive(false);
    }

    void OnBtnOne()
    {
    }

    void OnBtnTwo()
    {
    }

    void ResetPos()
    {
        // The using block disposes the packet after sending, then the window closes.
        using (MsgPacket.BreakTrap bt = new MsgPacket.BreakTrap())
        {
            bt.Send();
        }
        Close();
    }
}
