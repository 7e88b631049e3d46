using UnityEngine;
using Xunit;

// The player panel's title tab (scenario title.json: the role owns titles 1, worn, and 2, not 3): the rows of the title
// table, the second title worn and the worn one taken off through the server's answers, and a title gained meanwhile.
public class TitleTests
{
    const string Page = "UIRoot/MianPlayerProperty/Title";

    /// <summary>The n-th row's collider (child 0 of the grid is the hidden template): off while the row is greyed.</summary>
    static Collider Row(int n) { return GameObject.Find(Page + "/Grid").transform.GetChild(n).GetComponent<Collider>(); }

    [Fact]
    public void The_title_tab_wears_the_chosen_title_takes_the_worn_one_off_and_shows_a_gained_one()
    {
        using (var run = new GameRun(scenario: "title.json"))
        {
            run.EnterWorld();
            run.Click("UIRoot/FuncUI/leftgrid/Bag");
            Assert.True(run.RunUntil(() => GameObject.Find("UIRoot/MianPlayerProperty") != null), run.Screen);
            run.RunFor(0.2);   // the panel's and the rows' Start (tab handlers, checkboxes) run on the next frame
            run.Click("UIRoot/MianPlayerProperty/Tabs/TitleUI");
            Assert.True(run.RunUntil(() => run.Screen.Contains(Page + "/Grid/Item(Clone)/NameCheck: 初出茅庐")), run.Screen);
            Assert.Contains(Page + "/EquipBtn/Label: 卸 下", run.Screen);
            Assert.Contains(Page + "/Grid/Item(Clone)#3/Name: 名扬天下", run.Screen);
            Assert.False(Row(3).enabled);
            run.RunFor(0.2);
            run.Click(Page + "/Grid/Item(Clone)#2");
            run.Click(Page + "/EquipBtn");
            Assert.True(run.RunUntil(() => run.Screen.Contains("Title/TitleName_UI: 小有名气")), run.ServerLog + run.Screen);
            Assert.Contains("C->S pid 21 Misc {equip_title: {index: 2}}", run.ServerLog);
            run.Click(Page + "/EquipBtn");
            Assert.True(run.RunUntil(() => Row(3).enabled), run.ServerLog);
            Assert.Contains("C->S pid 21 Misc {equip_title: {index: 0}}", run.ServerLog);
        }
    }
}
