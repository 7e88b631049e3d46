/*
 * Builds and drives the head UI for NPC roles: a name label, plus a quest marker for quest NPCs.
 * OpenNpcUI clones the prefab above the role and sends Init by name. For quest NPCs only, Init
 * subscribes to the main player's four quest events and sets the marker right away. Clear removes
 * those handlers under the same condition and runs from OnDestroy.
 */
using UnityEngine;
using static XYCoroutineEngine;

public class HeadUI_Npc : HeadUI
{
	public UILabel RoleName_UI, Task_UI;

    public static void OpenNpcUI(RoleObject ro)
    {
        if (!ro || ro.cr == null || !GameManager.isInGame) return;

        GameObject go = Instantiate(LoadNpcUI()) as GameObject;
        if (!go) return;
        if (!go.activeInHierarchy) go.SetActive(true);
        go.name = ro.Name + "_HeadUI";
        go.transform.parent = ro.Transform;
        Vector3 pos = ro.Transform.position;
        pos.y += ro.BoxcolliderSize.y * ro.BaseRoleConfig.Scale.x;
        go.transform.position = pos;
        go.transform.localEulerAngles = Vector3.zero;
        go.transform.localScale = Vector3.one * 0.01375f;

        go.SendMessage("Init", ro, SendMessageOptions.DontRequireReceiver);
    }

    public static GameObject LoadNpcUI()
    {
        GameObject go = UIManager.GetUIprefab("HeadUI_Npc");
        go.SetActive(false);
        go.hideFlags = HideFlags.HideInHierarchy;
        return go;
    }
    
    private void Init(RoleObject ro)
    {
        if (isinit || !ro || ro.cr == null) return;

        ro.SetHeadUI(this);

        isinit = true;
        ro_ = ro;
        cr_ = ro.cr;
        // 设置任务提示
        if (cr_.IsQuestNpc)
        {
            MainPlayer.OnQuestAcceptEvent += this.OnQuestChange;
            MainPlayer.OnQuestCancelEvent += this.OnQuestChange;
            MainPlayer.OnQuestSubmitEvent += this.OnQuestChange;
            MainPlayer.OnQuestStatusChangeEvent += this.OnQuestChange;
			// Called directly once so the marker is correct before any quest event fires; the
			// default parameters make this direct call possible.
			this.OnQuestChange();
        }
		RefreshHeadUI();
	}

	public override void RefreshHeadUI()
    {
        base.gameObject.SetActive(true);
        RoleName_UI.text = cr_.Name;
    }

	protected override void Update()
	{
		if (!isinit) return;

		base.Update();

		if (!ro_ || cr_ == null)
		{
			// Destroys only this component; OnDestroy then runs Clear to remove the quest
			// handlers.
			Destroy(this);
			return;
		}
	}

	public override void Clear()
	{
		isinit = false;

		// Unsubscribes under the same IsQuestNpc check used when subscribing, so cr_ must still be
		// set when this runs.
		if (cr_ != null && cr_.IsQuestNpc)
		{
			MainPlayer.OnQuestAcceptEvent -= this.OnQuestChange;
			MainPlayer.OnQuestCancelEvent -= this.OnQuestChange;
			MainPlayer.OnQuestSubmitEvent -= this.OnQuestChange;
			MainPlayer.OnQuestStatusChangeEvent -= this.OnQuestChange;
		}

		ro_ = null;
		cr_ = null;
	}

	void OnDestroy()
	{
		Clear();
	}

    /// <summary>
    /// 任务状态改变时更新npc
    /// </summary>
    private void OnQuestChange(System.Object sender = null, MainPlayer.QuestEventArgs e = null)
    {
        string TaskIcon = string.Empty;
        // A submittable quest takes priority over an acceptable one. When there is neither, the
        // empty text disables the label and hides its object.
        if (NpcQuestList.HaveCanSubmitQuest(cr_.refid))
        {
            TaskIcon = "Acc";
        }
        else if (NpcQuestList.HaveCanAcceptQuestList(cr_.refid))
        {
            TaskIcon = "Task";
        }
        this.Task_UI.text = TaskIcon;
        this.Task_UI.enabled = !string.IsNullOrEmpty(TaskIcon);
        this.Task_UI.gameObject.SetActive(this.Task_UI.enabled);
    }	
}
