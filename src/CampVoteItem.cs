/*
 * Shows one candidate in a vote list, with name, fight value, points, head sprite and a bar scaled
 * against its full width. The two vote handlers call the callback given in SetItem with the stored
 * player name and one of two stored vote types.
 */
using UnityEngine;
using static Proto;

public class CampVoteItem : MonoBehaviour
{
    public UILabel lblName;
    public UILabel lblFightValue;
    public UILabel lblPoints;
    public UISprite spriteHead;
    public UISprite spriteBlood;

    float bloodLength;

    string playerName;
    C2SCountry.ClientVote.Type voteTypeNormal;
    C2SCountry.ClientVote.Type voteTypeAmount;
    System.Action<string, C2SCountry.ClientVote.Type> actVoting;

    void Awake()
    {
        // The bar's scale at Awake is taken as its full length. Later scales are set relative to
        // it.
        bloodLength = spriteBlood.transform.localScale.x;
    }

    public void SetItem(
        string name, int fightV, int points, string headPath,
        C2SCountry.ClientVote.Type voteTypeNormal,
        C2SCountry.ClientVote.Type voteTypeAmount,
        System.Action<string, C2SCountry.ClientVote.Type> actVoting,
        float bloodScale = 1
        )
    {
        if (!lblName || !lblFightValue || !lblPoints || !spriteHead || !spriteBlood)
            return;
        this.voteTypeNormal = voteTypeNormal;
        this.voteTypeAmount = voteTypeAmount;
        this.actVoting = actVoting;
        this.playerName = name;

        lblName.text = name;
        lblFightValue.text = fightV.ToString();
        lblPoints.text = points.ToString();

        // An empty head path clears the sprite name, so no stale head remains from an earlier
        // candidate.
        if (string.IsNullOrEmpty(headPath))
        {
            spriteHead.spriteName = null;
        }
        else
        {
            spriteHead.spriteName = headPath;
        }

        Vector3 vecScale = spriteBlood.transform.localScale;
        vecScale.x = bloodScale * bloodLength;
        if (vecScale.x < 0.001f)
        {
            vecScale.x = 0.001f;
        }
        if (vecScale.x > bloodLength)
        {
            vecScale.x = bloodLength;
        }

        // 暂时恒定为普通投票 ~ 不使用扩大人气投票
        vecScale.x = bloodLength;

        spriteBlood.transform.localScale = vecScale;
    }

    // 普通投票
    void OnNormalVote()
    {
        // Without a callback, clicking does nothing.
        if (null != actVoting)
            actVoting(playerName, voteTypeNormal);
    }

    // 扩大人气投票
    void OnAmountVote()
    {
        if (null != actVoting)
            actVoting(playerName, voteTypeAmount);
    }
}
