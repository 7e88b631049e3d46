/*
 * Base class for head-top UI components attached above roles. It holds the role references and
 * init flag that subclasses share, and reapplies a fixed world rotation in Start, Update and
 * LateUpdate. PreloadHeadUI loads the player and NPC prefabs, and loads the monster prefab only
 * outside city maps.
 */
using UnityEngine;

public class HeadUI : MonoBehaviour
{
    protected bool isinit = false;

    protected Vector3 rotate = new Vector3(30f, 0, 0);

    protected RoleObject ro_;

    protected ClientRole cr_;

    private Transform tf;

    public virtual void RefreshHeadUI() { }

    public virtual void Clear() { }

    protected virtual void Start()
    {
        this.tf = transform;
        if (this.tf)
        {
            this.tf.eulerAngles = this.rotate;
        }
    }

    protected virtual void LateUpdate()
    {
        if (this.tf)
        {
            this.tf.eulerAngles = this.rotate;
        }
    }

    protected virtual void Update()
    {
        if (this.tf)
        {
            this.tf.eulerAngles = this.rotate;
        }
    }

    public static void PreloadHeadUI()
    {
        HeadUI_Player.LoadPlayerUI();
        HeadUI_Npc.LoadNpcUI();
        if (!World.IsCity())
        {
            HeadUI_Monster.LoadMonsterUI();
        }
    }
}
