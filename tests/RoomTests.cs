/*
 * Loads level 1, whose room s1 and close-ups Scenes builds, and checks scenePanel_common. The
 * checks cover saved keys restoring a room's state on entry and hotspots switching views. They
 * also cover the door and exit passing both levels into the home screen, solved flags with their
 * events, items with the mask, and the show and hide lists. Save writes each key through
 * GameInfoDataManager with a type name.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoomTests : GameTest
{
    static void Save(string key, object value, string type) { GameInfoDataManager.GetInstance().SaveDataByKey(key, value, type); }

    [Fact]
    public void EnteringARoomRestoresWhatWasSaved()
    {
        // Keys carry L1_, then the room's scene number 1, then the flag number: OverGuiZi13 gives
        // isOver3, and OverEvent12 and OverEvent15 give eventOver2 and eventOver5.
        Save("L1_OverGuiZi13", 1, "int");
        Save("L1_OverEvent12", 1, "int");
        Save("L1_OverEvent15", 1, "int");
        Save("L1_GuiZiState1guizi1", 1, "int");
        Save("L1_GetItemitem1", 1, "int");
        Save("L1_GetItemitem2", 1, "int");
        // Together these keys show guizi1 and the key, which starts hidden, and hide item1, item2
        // and obj1.
        Save("L1_PutItem1key", 1, "int");
        // CanOpen1 "21" shows the hidden exit btn_21, and DontCanOpen1 "1" hides btn_1.
        Save("L1_CanOpen1", "21", "string");
        Save("L1_DontCanOpen1", "1", "string");
        Save("L1_ShowOBJ1", "obj1", "string");
        // The level's inventory comes first in the bag and the kept one after it, which gives rope
        // then lamp.
        Save("L1_Inventory", "rope,", "string");
        Save("AllDontDestoryInventory", "lamp", "string");
        // loadLevel is called directly rather than through Level, so the handlers are attached
        // before any frame runs.
        GameManager.GetInstance().loadLevel(1);
        string fired = "";
        View("s1").valueChange1 += v => fired += "1" + v;
        View("s1").valueChange2 += v => fired += "2" + v;
        View("s1").valueChange5 += v => fired += "5" + v;
        Engine.Run(0.5f);
        // Flag 1 fires false while flags 2 and 5 fire true, in the order 1, 2, 5.
        Assert.Equal("1False2True5True", fired);
        // At 0.5 s the mask is halfway through its fade.
        Assert.InRange(GameObject.Find(Room + "s1/mask").GetComponent<Image>().color.a, 0.3f, 0.7f);
        Engine.Run(0.6f);
        Assert.False(Shown(Room + "s1/mask"));
        scenePanel_common s1 = View("s1");
        Assert.True(s1.isOver3 && s1.eventOver2 && s1.eventOver5 && !s1.isOver1 && !s1.eventOver1);
        Assert.True(Shown(Room + "s1/openGuiziRoot/guizi1") && Shown(Room + "s1/sceneOBJ1/key") && Shown(Room + "s1/btn_21"));
        Assert.False(Shown(Room + "s1/openGuiziRoot/guizi1/item2") || Shown(Room + "s1/getItemRoot/item1") || Shown(Room + "s1/btn_1") || Shown(Room + "s1/showOBJ/obj1"));
        Transform bag = GameObject.Find("Canvas_scene/uiManager/bag").transform;
        Assert.Equal("rope lamp", bag.GetChild(0).name + " " + bag.GetChild(1).name);
    }

    [Fact]
    public void HotspotsShowTheirViewsAndNoEventListButtonsDoNothing()
    {
        Level(1);
        Click(Room + "s1/btn_1");
        Assert.True(Shown(Room + "s1_guizi1") && !Shown(Room + "s1"));
        Click(Room + "s1_guizi1/btn_9");
        Assert.True(Shown(Room + "s1") && !Shown(Room + "s1_guizi1"));
        // A button number in noEventList does nothing, so btn_9 leaves s1_guizi20 open.
        View("s1_guizi20").noEventList = "9";
        Click(Room + "s1/btn_20");
        Click(Room + "s1_guizi20/btn_9");
        Assert.True(Shown(Room + "s1_guizi20"));
    }

    [Fact]
    public void TheDoorOpensAndTheExitPassesEachLevelThenTheGame()
    {
        Level(1);
        for (int level = 1; level <= 2; level++)
        {
            Click(Room + "s1/btn_20");
            // Over20 is called directly to solve the door close-up.
            View("s1").Over20();
            Engine.Run(1.1f);
            Assert.True(Shown(Room + "s1") && Shown(Room + "PJPanel(Clone)") && Shown(Room + "s1/btn_21") && !Shown(Room + "s1/btn_20"));
            // InRoot finds inactive children too, so null means s1_guizi20 was destroyed, not
            // hidden.
            Assert.Null(InRoot("s1_guizi20"));
            // The exit passes level 1 into level 2; on the second pass it passes level 2 and ends
            // the game on the home screen.
            Click(Room + "s1/btn_21");
        }
        Assert.Equal(2, Count("PlayOneShot openDoor"));
        Assert.Equal(2, GameManager.GetInstance().GetCurLevel());
        Assert.Equal(1, GameManager.GetInstance().GetIsPassOver());
        Assert.True(Shown(H + "start_btn"));
    }

    [Fact]
    public void SolvedFlagsFireTheirEventAndSurviveAReload()
    {
        Level(1);
        // The nullable starts as null, so that True and False both prove the event fired, with
        // that value.
        bool? fired = null;
        View("s1").valueChange5 += v => fired = v;
        View("s1").Over5();
        Assert.True(fired);
        // Reloading the level shows that the flag was saved, not only held by the old room.
        Level(1);
        Assert.True(View("s1").isOver5);
        View("s1").valueChange5 += v => fired = v;
        View("s1").ChangeValueToFlase(5);
        Assert.False(fired);
        Level(1);
        Assert.False(View("s1").isOver5);
    }

    [Fact]
    public void ItemsEventsAndTheMask()
    {
        Level(1);
        scenePanel_common s1 = View("s1");
        // Using the key shows sceneOBJ1/key, which the scene builds hidden.
        s1.UseItem1("key");
        s1.OverEvent3();
        s1.openMask();
        Assert.True(Shown(Room + "s1/sceneOBJ1/key") && s1.eventOver3 && Shown(Room + "s1/mask"));
        // The mask opened here is gone within 0.32 s.
        Engine.Run(0.32f);
        Assert.False(Shown(Room + "s1/mask"));
    }

    [Fact]
    public void ButtonAndShowObjectListsShowAndHide()
    {
        Level(1);
        scenePanel_common s1 = View("s1");
        // Each list is comma-separated button numbers. Room s1 has no btn_7, and that entry is
        // passed over without error.
        s1.changeDontOpenGuizi("1,20,7");
        s1.changeOpenGuizi("21");
        s1.heidShowOBJ("obj1");
        Assert.False(Shown(Room + "s1/btn_1") || Shown(Room + "s1/btn_20") || Shown(Room + "s1/showOBJ/obj1"));
        Assert.True(Shown(Room + "s1/btn_21"));
    }
}
