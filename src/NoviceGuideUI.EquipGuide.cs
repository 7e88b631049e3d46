/// <summary>
/// Guide step numbers named by the equipment windows.
/// </summary>
public partial class NoviceGuideUI
{
	/// <summary>
	/// Step 2: equip an item from the bag, then close the player window.
	/// </summary>
	public const int NOVICE_ACTION_EQUIP_BTN = 2;

	public enum TriggerAction
	{
		EquipEnchance = 13,
	}
}
