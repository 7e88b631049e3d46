/*
 * Plays an item feedback effect and a floating prompt. PlayerItemEffect spins the effect object,
 * driven by Update through driveItemEff, while a TweenScale shrinks it, and OnEffFinished hides it
 * and stops the spin. Prompt clones promptLabel, styles the clone by code, shows it, and then
 * plays the item effect unless the code is the failure code.
 */
using UnityEngine;

public class EnchanceItemEffect : MonoBehaviour
{
    /// <summary>
    /// The three codes that get their own style in Prompt. Any other code is passed straight to
    /// ErrorCodes.GetText.
    /// </summary>
    private const int PROMPT_ENCH_ADD2_SUCCESS = 1108;
    private const int PROMPT_ENCH_FAILED = 1109;
    private const int PROMPT_COMPOSE_SUCCESS = 1110;

    public GameObject itemEffect;

    public UILabel promptLabel;

    //强化成功
    private bool driveItemEff = false;

    private Vector3 rVec = new Vector3();



    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (driveItemEff == true)
        {
            ItemEffectRotation();
        }

    }


    /// <summary>
    /// Resets the z rotation, then scales from 100 down to 1 over 0.5 s with EaseInOut. The spin
    /// runs until the tween's onFinished fires.
    /// </summary>
    public void PlayerItemEffect()
    {
        rVec = itemEffect.transform.eulerAngles;
        rVec.z = 0.0f;
        itemEffect.transform.eulerAngles = rVec;

        itemEffect.transform.localScale = new Vector3(100f, 100f, 1f);
        TweenScale ts = TweenScale.Begin(itemEffect, 0.5f, new Vector3(1f, 1f, 1f));
        ts.method = UITweener.Method.EaseInOut;
        ts.onFinished = OnEffFinished;

        driveItemEff = true;
        itemEffect.SetActive(true);
    }

    void ItemEffectRotation()
    {
        rVec = itemEffect.transform.eulerAngles;
        // Adds 15 degrees per frame, so the spin speed follows the frame rate, for example 900
        // degrees per second at 60 fps.
        rVec.z += 15f;
        itemEffect.transform.eulerAngles = rVec;
    }

    void OnEffFinished(UITweener tween)
    {
        itemEffect.SetActive(false);
        driveItemEff = false;
    }



    public void Prompt(int code)
    {
        if ((null != promptLabel))
        {
            // The clone keeps the template's world position and rotation and is moved under the
            // same parent. promptLabel itself is left unchanged as the template.
            GameObject clone = Instantiate(promptLabel.gameObject, promptLabel.transform.position, promptLabel.transform.rotation) as GameObject;
            clone.transform.parent = promptLabel.gameObject.transform.parent;
            UILabel newLabel = clone.GetComponent<UILabel>();

            switch (code)
            {
                case PROMPT_ENCH_ADD2_SUCCESS:
                    clone.transform.localScale = new Vector3(30f, 30f, 1f);
                    newLabel.color = new Color(0.894f, 0.517f, 0.027f);
                    newLabel.text = ErrorCodes.GetText(ErrorCodes.ENCH_ENCH_EQUIP_SUCCESS2);
                    Debug.Log("爆强化+2 :" + ErrorCodes.GetText(ErrorCodes.ENCH_ENCH_EQUIP_SUCCESS2) + " ,text=" + newLabel.text);
                    break;
                case PROMPT_ENCH_FAILED:
                    Debug.Log("强化失败");
                    clone.transform.localScale = new Vector3(18f, 18f, 1f);
                    newLabel.color = new Color(1.0f, 0f, 0f);
                    newLabel.text = ErrorCodes.GetText(ErrorCodes.ENCH_ENCH_EQUIP_FAILED);
                    break;
                case PROMPT_COMPOSE_SUCCESS:
                    Debug.Log("合成成功");
                    clone.transform.localScale = new Vector3(18f, 18f, 1f);
                    newLabel.color = new Color(0f, 1f, 0f);
                    newLabel.text = ErrorCodes.GetText(ErrorCodes.EQUIP_CONVERT_SUCCESS);
                    break;
                default:
                    {
                        clone.transform.localScale = new Vector3(18f, 18f, 1f);
                        newLabel.color = new Color(0f, 1f, 0f); ;
                        newLabel.text = ErrorCodes.GetText(code);
                        break;
                    }
            }

            clone.SetActive(true);
        }

		if(code != ErrorCodes.ENCH_ENCH_EQUIP_FAILED)
		{
			PlayerItemEffect();
		}
    }
		
    private void DestroyPrompt(UITweener tween)
    {
        NGUITools.Destroy(tween.gameObject);
    }
}
