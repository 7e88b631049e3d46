/*
 * Drives one main-screen slot chosen by index_. In the field it shows that shortcut's skill with a
 * cooldown fill and casts it on click. In the city, ChangeBg swaps in a city background and a
 * click opens a menu chosen by index_. UpdateIcon disables the component, and so Update, when the
 * shortcut has no skill. RefreshFill keeps cooling_ current, which OnClick checks before casting.
 */
using UnityEngine;

public class MianFaceSkillCtrl : MonoBehaviour {

    public int index_ = 0;

    public UISprite skillIcon_;

    public GameObject background_;
    public GameObject background_city_;

    public UIFilledSprite cooldown;


    ClientSkill clientskill_ = null;

    bool cooling_ = false;
    void Start () {
        UpdateIcon();
        RefreshFill();
    }

    public void UpdateIcon()
    {
        ShortCut shortcut = MainPlayer.Instance.GetShortCut(index_);

        clientskill_ = MainPlayer.Instance.SkillGetByRefid(shortcut.refid, false);

        if (clientskill_ != null)
        {
            SkillReference sr = clientskill_.reference;

            skillIcon_.spriteName = sr.Icon;
            skillIcon_.enabled = true;

            cooldown.spriteName = sr.Icon;
            cooldown.enabled = true;
            // The overlay starts full until RefreshFill, on an even frame, sets the real fraction.
            cooldown.fillAmount = 1.0f;

            // Update, and so RefreshFill, runs only while a skill is bound.
            enabled = true;
        }
        else
        {
            cooldown.enabled = false;
            skillIcon_.enabled = false;
            enabled = false;
        }
    }

    public bool ShortCutSkill()
    {
        return clientskill_ != null;
    }

    
    public UnityEngine.GameObject Effect_;
    /// <summary>
    /// bAdd is set only when the visible background does not match isCity, so repeating a call
    /// changes nothing. Slot 0 also shows or hides the VIP nimbus.
    /// </summary>
    public void ChangeBg(bool isCity)
    {
        bool bAdd = false;

        if (Effect_)
        {
            Effect_.SetActive(isCity);
        }

        if (background_.activeInHierarchy && isCity)
        {
            background_.SetActive(false);
            skillIcon_.gameObject.SetActive(false);
            cooldown.gameObject.SetActive(false);
            bAdd = true;
        }
        else if (background_city_.gameObject.activeInHierarchy && !isCity)
        {
            background_city_.gameObject.SetActive(false);
            bAdd = true;
        }

        if(bAdd)
        {
            if (isCity)
            {
                background_city_.gameObject.SetActive(true);
            }
            else
            {
                background_.SetActive(true);
                skillIcon_.gameObject.SetActive(true);
                cooldown.gameObject.SetActive(true);
            }
        }

        if (index_ == 0)
        {
            VIPIcon vi = gameObject.GetComponent<VIPIcon>();

            if (null != vi)
            {
                if (isCity)
                {
                    vi.ShowNimbus();
                }
                else
                {
                    vi.HideNimbus();
                }
            }
        }
    }

    void OnClick()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(CommandId.OPEN_Shop))
        {
            NoviceGuideUI.SetNoviceAction(-1);
        }
        // In the city the slot is a menu button: 0 opens VIP, 1 the chart, 2 the shop and 3 the
        // assistant; other indexes do nothing.
        if (World.IsCity())
        {
            // in city
            switch (index_)
            {
                case 0:
                    MianFaceUI.OpenVip();
                    break;
                case 1:
                    MianFaceUI.OpenChart();
                    break;
                case 2:
                    FuncUI.instance_.OpenShopUI();
                    break;
                case 3:
                    MianFaceUI.OpenAssistant();
                    break;
                default:
                    break;
            }
        }
        else
        {
            if (clientskill_ != null)
            {
                // Clicks are ignored while the skill is cooling down.
                if (cooling_)
                {
                    return;
                }

                // On a selected target the skill is cast only if CanCastSkillOnTarget returns OK;
                // otherwise nothing happens.
                if (GameData.curSelected != null)
                {
                    int nError = MainPlayer.Instance.CanCastSkillOnTarget(clientskill_, GameData.curSelected);

                    if (ErrorCodes.IsOK(nError))
                    {
                        XYRoleBound.ProcessAttack(GameData.curSelected, clientskill_);
                    }
                }
                else
                {
                    // With nothing selected, the nearest enemy is used; a self-only skill is cast
                    // on the player instead, also when no enemy is near.
                    RoleObject target = NearRoleList.GetEnemyTarget();

                    if (target != null)
                    {
                        int nError = MainPlayer.Instance.CanCastSkillOnTarget(clientskill_, target.cr);

                        if (ErrorCodes.IsOK(nError))
                        {
                            XYRoleBound.ProcessAttack(target.cr, clientskill_);
                        }
                        else if (nError == ErrorCodes.SKILL_SELF_CAST_ONLY)
                        {
                            XYRoleBound.ProcessAttack(RoleObject.mainPlayer, clientskill_);
                        }
                    }
                    else if (clientskill_.CastOnSelf)
                    {
                        XYRoleBound.ProcessAttack(RoleObject.mainPlayer, clientskill_);
                    }
                }
            }
        }

    }

    void Update()
    {
        RefreshFill();
    }

    void RefreshFill()
    {
        if (clientskill_ == null)
        {
            return;
        }

		// Odd frames return early, so the overlay refreshes every other frame.
		if(Time.frameCount % 2 != 0)
		{
			return;
		}

        if (clientskill_.cdremain == 0)
        {
            cooldown.fillAmount = 0;
            cooling_ = false;
        }
        else
        {
            // The fill is the remaining fraction of the cooldown; e.g. 3000 remaining of 10000
            // gives 0.3. cooling_ stays true until cdremain is exactly 0.
            cooldown.fillAmount = (float)(clientskill_.cdremain) / (float)(clientskill_.cooldown);
            cooling_ = true;
        }
    }
}
