/*
 * Builds every object the game's scripts expect and wires their fields by hand so each system and
 * page can reach the others. The systems come first, then a Canvas whose PageController holds
 * thirteen page components, then each page's texts, images and buttons, and last the message boxes
 * that sit over the pages. Handlers are bound through Btn, which names each button after its
 * handler so the host can click it by name. Row and cell prototypes hang under an inactive
 * Templates root, so they never wake, update or show on screen. BuildBook and BuildPlay fill the
 * two largest pages, and the small helpers at the end make named objects, components and blank
 * placeholder assets.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scene in code, as Unity's scene file would: every object, every public field
/// the scripts read. Art and sound are blank placeholders with names.
/// </summary>
public static class GameScene
{
    /// <summary>
    /// LoadPending runs this while the engine's loaded flag is false, so WakeAll skips every Awake
    /// while fields are still being wired. All components wake only after Build returns, in the
    /// order they were added here.
    /// </summary>
    public static void Build()
    {
        var gs = Add<GameSystem>("GameSystem", null);
        var rs = Add<ResourcesSystem>("ResourcesSystem", null);
        // Numbered("Item", 1, 10) yields Item1 through Item10, and Many gives each name its own
        // child object carrying the class of that name.
        rs.ItemList = Many<Item>(rs.transform, Numbered("Item", 1, 10));
        // Ten item sprites, ItemImage0 to ItemImage9, as many as the items above; twelve race
        // sprites follow.
        rs.ItemImageList = Placeholders<Sprite>("ItemImage", 10);
        rs.RaceImage = Placeholders<Sprite>("Race", 12);

        var bg = Add<Background>("Background", null);
        // The AudioSource sits on the Background object itself; Host.Screen reads its clip and
        // volume for the music line.
        bg.AS = bg.gameObject.AddComponent<AudioSource>();
        bg.BGIMG = Img("BGIMG", bg.transform);
        bg.Music = Placeholders<AudioClip>("Music", 13);
        // Music0 is set and started here, before any script runs, so music is playing from the
        // first frame.
        bg.AS.clip = bg.Music[0];
        bg.AS.Play();
        bg.BackgroundImage = Placeholders<Sprite>("BackgroundImage", 13);
        var se = Add<SoundEffect>("SoundEffect", null);
        se.AS = se.gameObject.AddComponent<AudioSource>();
        se.Sound = Placeholders<AudioClip>("Sound", 19);

        var ps = Add<PlaySystem>("PlaySystem", null);
        ps.SC = Add<ShowCharacters>("ShowCharacters", ps.transform);
        // Both flag arrays start all false, and their lengths, ten and nine, bound what PlaySystem
        // can index.
        ps.CanUse = new bool[10];
        ps.CanClick = new bool[9];
        // These are AheadEvent0 to AheadEvent7, TrainingEvent0 to TrainingEvent3 and EnemyEvent0
        // to EnemyEvent9, each a child of PlaySystem.
        ps.AheadEventList = Many<Event>(ps.transform, Numbered("AheadEvent", 0, 8));
        ps.TrainingEventList = Many<TrainingEvent>(ps.transform, Numbered("TrainingEvent", 0, 4));
        ps.EnemyList = Many<EnemyEvent>(ps.transform, Numbered("EnemyEvent", 0, 10));
        ps.ItemAttribute = new[] { 5, 7, 4, 6, 9, 8 };
        ps.RoadCondition = new[] { 100, 300, 600, 1000, 1500, 2100, 3000 };
        // Pure green and pure red in RGB, with alpha left at 1.
        ps.Increase = new Color(0, 1, 0);
        ps.Decrease = new Color(1, 0, 0);

        // Templates is inactive, so nothing under it, including the HList row and the item cells
        // below, is awoken, updated or listed on the host's screen.
        Transform templates = Obj("Templates", null, false).transform;
        // One row object serves as HList for both the honor shop and the book's characters page.
        GameObject row = Obj("HList", templates);
        Transform canvas = Obj("Canvas", null).transform;
        var pc = canvas.gameObject.AddComponent<PageController>();
        // The array's order fixes each page's index in Pages, and the casts below depend on it;
        // only index 0, LoadingPage, starts active. Each page object is named after its class and
        // gets its component by type, so every listed class must derive from Page for the cast to
        // hold.
        pc.Pages = new[] { typeof(LoadingPage), typeof(StartPage), typeof(RestartPage), typeof(SelectPage), typeof(BookPage),
            typeof(HonorShopPage), typeof(MemberPage), typeof(PlayPage), typeof(ItemPage), typeof(ShopPage),
            typeof(GameoverPage), typeof(ClearancePage), typeof(SettingPage) }
            .Select((type, i) => (Page)Obj(type.Name, canvas, i == 0).AddComponent(type)).ToArray();
        // Indexes 1 to 9 and 12 are read back with casts; 10 and 11 are reached straight through
        // Pages further down.
        var start = (StartPage)pc.Pages[1];
        var restart = (RestartPage)pc.Pages[2];
        var select = (SelectPage)pc.Pages[3];
        var book = (BookPage)pc.Pages[4];
        var honor = (HonorShopPage)pc.Pages[5];
        var member = (MemberPage)pc.Pages[6];
        var play = (PlayPage)pc.Pages[7];
        var itemPage = (ItemPage)pc.Pages[8];
        var shop = (ShopPage)pc.Pages[9];
        var setting = (SettingPage)pc.Pages[12];

        gs.RSInstance = rs;
        gs.BGInstance = bg;
        gs.SEInstance = se;
        gs.SPInstance = select;
        gs.PPInstance = play;
        gs.GOPInstance = (GameoverPage)pc.Pages[10];

        // Btn names these Continue, Restart, Book, HonorShop, Member and Setting; the setting
        // button is the only one not kept in a field.
        start.Continue = Btn(start.transform, start.Continue_Click);
        start.Restart = Btn(start.transform, start.Restart_Click);
        start.Book = Btn(start.transform, start.Book_Click);
        start.HonorShop = Btn(start.transform, start.HonorShop_Click);
        start.Member = Btn(start.transform, start.Member_Click);
        Btn(start.transform, start.Setting_Click);

        // The dialog's two buttons are named Yes and No.
        Btn(restart.transform, restart.Yes_Click);
        Btn(restart.transform, restart.No_Click);

        select.GSInstance = gs;
        // Rerandom is a bare object, distinct from the button named ReRandom below; the host
        // compares names with case, so click ReRandom reaches only the button.
        select.Rerandom = Obj("Rerandom", select.transform);
        select.CharactersInfo = Obj("CharactersInfo", select.transform);
        select.img = Img("img", select.CharactersInfo.transform);
        // Four texts, all named BeText, under CharactersInfo.
        select.BeText = Texts("BeText", select.CharactersInfo.transform, 4);
        Btn(select.CharactersInfo.transform, select.ReRandom_Click);
        Btn(select.CharactersInfo.transform, select.Confirm_Click);
        select.CharacterList = Many<Behavior>(select.transform, "RaceRed", "RaceYellow", "RaceGreen", "RaceBlue", "RaceLight", "RaceBlack");
        // Bad1 to Bad11 and Good1 to Good15.
        select.BadBehavior = Many<Behavior>(select.transform, Numbered("Bad", 1, 11));
        select.GoodBehavior = Many<Behavior>(select.transform, Numbered("Good", 1, 15));

        BuildBook(book, play, gs, templates, row);

        honor.GSInstance = gs;
        honor.SP = select;
        honor.HonorText = Txt("HonorText", honor.transform);
        // Twelve icons, BehaviorIcon0 to BehaviorIcon11.
        honor.BehaviorIconList = Placeholders<Sprite>("BehaviorIcon", 12);
        honor.Content = Content(honor.transform);
        honor.HList = row;
        // The shop row prototype sits under the inactive Templates root; its buttons are named
        // BehaviorIconBtn and BehaviorBuy.
        var honorItem = Add<HonorItem>("HonorItem", templates);
        honorItem.BehaviorIcon = Img("BehaviorIcon", honorItem.transform);
        Btn(honorItem.transform, honorItem.BehaviorIconBtn_Click);
        honorItem.BehaviorName = Txt("BehaviorName", honorItem.transform);
        honorItem.BehaviorPriceBtn = Btn(honorItem.transform, honorItem.BehaviorBuy_Click);
        // The price text is a child of the buy button, not of the row.
        honorItem.BehaviorPriceText = Txt("BehaviorPriceText", honorItem.BehaviorPriceBtn.transform);
        honor.HonorItem = honorItem.gameObject;
        // The info box starts hidden. Its back handler ends in _click, which Btn also strips, so
        // that button is named BehaviorBack.
        honor.BehaviorInfoBox = Obj("BehaviorInfoBox", honor.transform, false);
        Transform infoBox = honor.BehaviorInfoBox.transform;
        honor.BehaviorIcon = Img("BehaviorIcon", infoBox);
        honor.BehaviorName = Txt("BehaviorName", infoBox);
        honor.BehaviorEffect = Txt("BehaviorEffect", infoBox);
        honor.BehaviorGetMethod = Txt("BehaviorGetMethod", infoBox);
        honor.BehaviorRemarks = Txt("BehaviorRemarks", infoBox);
        Btn(infoBox, honor.BehaviorBack_click);
        Btn(honor.transform, honor.Back_Click);

        Btn(member.transform, member.taptapURL_Click);
        Btn(member.transform, member.Back_Click);

        BuildPlay(play, ps, gs, rs, select, canvas);

        itemPage.MoneyText = Txt("MoneyText", itemPage.transform);
        itemPage.Content = Content(itemPage.transform);
        itemPage.Distance = 110;
        var itemShow = Add<ItemShow>("ItemShow", templates);
        itemShow.ItemImage = Img("ItemImage", itemShow.transform);
        itemShow.ItemName = Txt("ItemName", itemShow.transform);
        itemShow.ItemQ = Txt("ItemQ", itemShow.transform);
        itemShow.ItemInfo = Txt("ItemInfo", itemShow.transform);
        itemShow.Use = Btn(itemShow.transform, itemShow.UseItem);
        itemShow.Sell = Btn(itemShow.transform, itemShow.SellItem);
        itemShow.SellText = Txt("SellText", itemShow.Sell.transform);
        itemPage.ItemShow = itemShow.gameObject;
        Btn(itemPage.transform, itemPage.Back_Click);

        // Four fixed slots, and for each slot the four array entries and its Buy button all belong
        // to the same ShopItem object.
        shop.ItemImage = new Image[4];
        shop.ItemName = new Text[4];
        shop.ItemInfo = new Text[4];
        shop.ItemPrice = new Text[4];
        for (int i = 0; i < 4; i++)
        {
            // The loop variable is shared by every pass, so without this copy all four lambdas
            // would call Buy_Click(4) once the loop ends.
            int index = i;
            Transform goods = Obj("ShopItem", shop.transform).transform;
            shop.ItemImage[i] = Img("ItemImage", goods);
            shop.ItemName[i] = Txt("ItemName", goods);
            shop.ItemInfo[i] = Txt("ItemInfo", goods);
            shop.ItemPrice[i] = Txt("ItemPrice", goods);
            // A lambda carries no handler name to strip, so each button is named Buy, and the host
            // picks a slot with click Buy N.
            Btn(goods, () => shop.Buy_Click(index), "Buy");
        }
        shop.Money = Txt("Money", shop.transform);
        Btn(shop.transform, shop.Back_Click);

        ((ClearancePage)pc.Pages[11]).waitTime = 3;

        setting.GSInstance = gs;
        setting.SE = se;
        setting.Music = Add<Scrollbar>("Music", setting.transform);
        // The listeners drop the new value, and both handlers take no argument.
        setting.Music.onValueChanged.AddListener(value => setting.MusicBar_Change());
        setting.Sound = Add<Scrollbar>("Sound", setting.transform);
        setting.Sound.onValueChanged.AddListener(value => setting.SoundBar_Change());
        Btn(setting.transform, setting.TestSoundBtn_click);
        Btn(setting.transform, setting.Back_Click);

        // The message boxes lie over every page.
        ps.MessageBox = new GameObject[3];
        // Three message boxes, all inactive. Because they are created last, they come after every
        // page among Canvas's children in the host's depth-first walk.
        ps.MessageText = new Text[3];
        ps.MessageButtonText = new Text[3];
        for (int i = 0; i < 3; i++)
        {
            ps.MessageBox[i] = Obj("MessageBox" + i, canvas, false);
            ps.MessageText[i] = Txt("MessageText", ps.MessageBox[i].transform);
        }
        // Box 0 gets no button, box 1 one and box 2 two: MessageButtonText[0] labels box 1's
        // Button1, and [1] and [2] label box 2's Button1 and Button2. With both boxes visible,
        // click Button1 2 reaches box 2.
        ps.MessageButtonText[0] = Txt("MessageButtonText", Btn(ps.MessageBox[1].transform, ps.Button1_click).transform);
        ps.MessageButtonText[1] = Txt("MessageButtonText", Btn(ps.MessageBox[2].transform, ps.Button1_click).transform);
        ps.MessageButtonText[2] = Txt("MessageButtonText", Btn(ps.MessageBox[2].transform, ps.Button2_click).transform);
        // MessageGetBox is a fourth overlay, inactive, held by PlayPage rather than PlaySystem;
        // its button is named GetMessageBox.
        play.MessageGetBox = Obj("MessageGetBox", canvas, false);
        play.MessageText = Txt("MessageText", play.MessageGetBox.transform);
        play.buttonText = Txt("buttonText", Btn(play.MessageGetBox.transform, play.GetMessageBox_Click).transform);
    }

    static void BuildBook(BookPage book, PlayPage play, GameSystem gs, Transform templates, GameObject row)
    {
        book.PP = play;
        book.EnemySceneUnknowImage = new Sprite { name = "EnemySceneUnknowImage" };
        // Of the three subpages only IndexPage starts active; BookPageList keeps them in the order
        // index, characters, enemy scene.
        var index = Add<IndexPage>("IndexPage", book.transform);
        var characters = Add<BookCharactesPage>("BookCharactesPage", book.transform, false);
        var enemyScene = Add<BookEnemyGameScenePage>("BookEnemyGameScenePage", book.transform, false);
        book.BookPageList = new Page[] { index, characters, enemyScene };
        // These four buttons sit on the index page but call BookPage handlers. They are named
        // CharactesBtn, EnemyBtn, GameSceneBtn and Back.
        Btn(index.transform, book.CharactesBtn_Click);
        Btn(index.transform, book.EnemyBtn_Click);
        Btn(index.transform, book.GameSceneBtn_Click);
        Btn(index.transform, book.Back_Click);

        characters.BP = book;
        characters.GSInstance = gs;
        characters.RaceUnknowImage = new Sprite { name = "RaceUnknowImage" };
        characters.ShowItemList = Obj("ShowItemList", characters.transform);
        characters.Content = Content(characters.ShowItemList.transform);
        Btn(characters.ShowItemList.transform, characters.BackBtn_Click);
        // The race detail panel is an inactive object named ShowItemInfo. Its back button calls
        // the characters page's ItemBackBtn_Click and so is named ItemBackBtn.
        var raceInfo = Add<CharactersILLustrationItem>("ShowItemInfo", characters.transform, false);
        raceInfo.ImageIcon = Img("ImageIcon", raceInfo.transform);
        raceInfo.Idle = raceInfo.gameObject.AddComponent<Animator>();
        raceInfo.NameText = Txt("NameText", raceInfo.transform);
        raceInfo.GetConditionText = Txt("GetConditionText", raceInfo.transform);
        raceInfo.RemarksText = Txt("RemarksText", raceInfo.transform);
        Btn(raceInfo.transform, characters.ItemBackBtn_Click);
        characters.ShowItemInfo = raceInfo;
        // Six RaceILLustration classes, one per color, each found by its exact class name.
        characters.RI = Many<RaceILLustration>(characters.transform, "RaceILLustrationRed", "RaceILLustrationYellow",
            "RaceILLustrationGreen", "RaceILLustrationBlue", "RaceILLustrationLight", "RaceILLustrationBlack");
        characters.HList = row;
        // A cell prototype under Templates; Btn_Click leaves its button named Btn.
        var raceCell = Add<BookCharactersItem>("CharactersItem", templates);
        raceCell.button = Btn(raceCell.transform, raceCell.Btn_Click);
        raceCell.ImageIcon = Img("ImageIcon", raceCell.transform);
        raceCell.NameText = Txt("NameText", raceCell.transform);
        characters.CharactersItem = raceCell.gameObject;

        enemyScene.BP = book;
        enemyScene.PP = play;
        enemyScene.GSInstance = gs;
        enemyScene.NameText = Txt("NameText", enemyScene.transform);
        enemyScene.ShowItemList = Obj("ShowItemList", enemyScene.transform);
        enemyScene.Content = Content(enemyScene.ShowItemList.transform);
        Btn(enemyScene.ShowItemList.transform, enemyScene.BackBtn_Click);
        // This has the same layout as the race panel, but its back button calls the panel's own
        // handler, and the panel holds the page in BEGSP.
        var info = Add<EnemyGameSceneILLustrationItem>("ShowItemInfo", enemyScene.transform, false);
        info.BEGSP = enemyScene;
        info.ImageIcon = Img("ImageIcon", info.transform);
        info.NameText = Txt("NameText", info.transform);
        info.GetConditionText = Txt("GetConditionText", info.transform);
        info.RemarksText = Txt("RemarksText", info.transform);
        Btn(info.transform, info.BackBtn_Click);
        enemyScene.ShowItemInfo = info;
        // EnemyILLustration0 to EnemyILLustration13 and SceneILLustration0 to SceneILLustration6.
        enemyScene.EnemyList = Many<EnemyILLustration>(enemyScene.transform, Numbered("EnemyILLustration", 0, 14));
        enemyScene.GameSceneList = Many<ILLustration>(enemyScene.transform, Numbered("SceneILLustration", 0, 7));
        var cell = Add<BookEnemyGameSceneItem>("EnemyGameSceneItem", templates);
        cell.button = Btn(cell.transform, cell.Btn_Click);
        cell.EnemyBackgroundImage = Obj("EnemyBackgroundImage", cell.transform);
        cell.GameSceneBackgroundImage = Obj("GameSceneBackgroundImage", cell.transform);
        cell.ImageIcon = Img("ImageIcon", cell.transform);
        cell.NameText = Txt("NameText", cell.transform);
        enemyScene.EnemyGameSceneItem = cell.gameObject;
    }

    static void BuildPlay(PlayPage play, PlaySystem ps, GameSystem gs, ResourcesSystem rs, SelectPage select, Transform canvas)
    {
        play.GSInstance = gs;
        play.RSInstance = rs;
        play.SP = select;
        play.PS = ps;
        // PlayPage and PlaySystem point at each other. PlaySystem's texts and sliders below are
        // also placed inside PlayPage's journey view.
        ps.PP = play;
        play.waitTime = 0.5f;
        // EventImage0 to EventImage26 and GameBackground0 to GameBackground6.
        play.EventImageList = Placeholders<Sprite>("EventImage", 27);
        play.GameBackground = Placeholders<Sprite>("GameBackground", 7);
        play.MinMoney = 100;
        play.MaxMoney = 1000;
        play.TreasureRange = new[] { 3, 4, 3 };
        play.TreasureBehaviorList = new[] { "2-0", "2-4", "2-5", "2-6", "2-8", "1-0", "1-1", "1-6", "1-7", "1-8", "1-9" };
        play.AdsWaitTime = 300;
        // All three views start active; index 1 is the journey view and index 2 the treasure view,
        // which the next blocks fill.
        play.ShowPage = new[] { Obj("LoadingView", play.transform), Obj("JourneyView", play.transform), Obj("TreasureView", play.transform) };

        Transform journey = play.ShowPage[1].transform;
        play.GameScene = Img("GameScene", journey);
        play.ImageIcon = Img("ImageIcon", journey);
        play.RaceRun = Obj("RaceRun", journey).AddComponent<Animator>();
        play.EventImage = Img("EventImage", journey);
        play.ATKText = Txt("ATKText", journey);
        play.ATKEffect = Obj("ATKEffect", journey).AddComponent<Animator>();
        play.BehaviorList = Texts("BehaviorList", journey, 4);
        ps.Atk = Txt("Atk", journey);
        ps.AtkChange = Txt("AtkChange", journey);
        ps.Money = Txt("Money", journey);
        ps.MoneyChange = Txt("MoneyChange", journey);
        ps.HP = Txt("HP", journey);
        ps.HPChange = Txt("HPChange", journey);
        ps.HPSlider = Img("HPSlider", journey);
        ps.MP = Txt("MP", journey);
        ps.MPChange = Txt("MPChange", journey);
        ps.MPSlider = Img("MPSlider", journey);
        ps.SP = Txt("SP", journey);
        ps.SPChange = Txt("SPChange", journey);
        ps.SPSlider = Img("SPSlider", journey);
        ps.Road = Txt("Road", journey);
        ps.RoadSlider = Img("RoadSlider", journey);
        // The array order sets each button's index in btn, from 0 Ahead through 8 Treasure. Back
        // here shares its name with other pages' back buttons, so the host clicks the first active
        // one unless N is given.
        play.btn = new[] { Btn(journey, play.Ahead_Click), Btn(journey, play.Fighting_Click), Btn(journey, play.Magic_Click),
            Btn(journey, play.Item_Click), Btn(journey, play.Shop_Click), Btn(journey, play.Training_Click),
            Btn(journey, play.Rest_Click), Btn(journey, play.Back_Click), Btn(journey, play.Treasure_Click) };
        // ExtraMoney lives inside the journey view, so the engine runs it only while that view and
        // PlayPage are both active.
        var extra = Add<ExtraMoney>("ExtraMoney", journey);
        extra.GSInstance = gs;
        extra.Distance = 300;
        extra.MinMoney = 100;
        extra.MaxMoney = 500;
        extra.TimeText = Txt("TimeText", extra.transform);
        extra.Image = Obj("Image", extra.transform);
        extra.ExtraBtn = Btn(extra.transform, extra.Extra_Click);
        play.extraMoney = extra;

        Transform treasure = play.ShowPage[2].transform;
        play.MoneyText = Txt("MoneyText", treasure);
        play.HonorText = Txt("HonorText", treasure);
        // Buttons named Treasure_Honor, Treasure_Money and Treasure_Ads, kept in the order honor,
        // money, ads.
        play.TransureBtn = new[] { Btn(treasure, play.Treasure_Honor_Click), Btn(treasure, play.Treasure_Money_Click), Btn(treasure, play.Treasure_Ads_Click) };
        play.TimeText = Txt("TimeText", treasure);
        play.TreasureTimeImage = Obj("TreasureTimeImage", treasure);
        Btn(treasure, play.TreasureBackBtn_Click);
    }

    static GameObject Obj(string name, Transform parent, bool active = true)
    {
        var go = new GameObject(name);
        // A null parent makes a root, which Engine.Roots lists and the host's screen walks from.
        go.transform.SetParent(parent);
        go.SetActive(active);
        return go;
    }

    static T Add<T>(string name, Transform parent, bool active = true) where T : Component
    {
        return Obj(name, parent, active).AddComponent<T>();
    }

    static Text Txt(string name, Transform parent) { return Add<Text>(name, parent); }

    static Text[] Texts(string name, Transform parent, int count)
    {
        // Makes count sibling objects sharing one name; the host tells them apart only by their
        // position.
        return Enumerable.Range(0, count).Select(i => Txt(name, parent)).ToArray();
    }

    static Image Img(string name, Transform parent) { return Add<Image>(name, parent); }

    /// <summary>
    /// The cast assumes every transform is a RectTransform, as the engine's CopyTree also does.
    /// </summary>
    static RectTransform Content(Transform parent) { return (RectTransform)Obj("Content", parent).transform; }

    /// <summary>A button is named after its handler, less "_Click".</summary>
    static Button Btn(Transform parent, UnityAction handler, string name = null)
    {
        // Replace strips both spellings anywhere in the name, not just at the end: Continue_Click
        // becomes Continue, and BehaviorBack_click becomes BehaviorBack. A name passed in is used
        // instead.
        var button = Add<Button>(name ?? handler.Method.Name.Replace("_Click", "").Replace("_click", ""), parent);
        button.onClick.AddListener(handler);
        return button;
    }

    /// <summary>Blank art or sound placeholders, named name0, name1, ...</summary>
    static T[] Placeholders<T>(string name, int count) where T : UnityEngine.Object, new()
    {
        // Placeholders<Sprite>("Race", 12) gives Race0 to Race11, blank assets that only carry a
        // name for the screen to print.
        return Numbered(name, 0, count).Select(n => new T { name = n }).ToArray();
    }

    static string[] Numbered(string name, int first, int count)
    {
        // The second number is a count, not an end: Numbered("Good", 1, 15) gives Good1 to Good15.
        return Enumerable.Range(first, count).Select(i => name + i).ToArray();
    }

    /// <summary>One object a script, each named after the script's class.</summary>
    static T[] Many<T>(Transform parent, params string[] classNames)
    {
        // Assembly.GetType needs the full type name, so each name must be a class with no
        // namespace in the same assembly as GameSystem. The cast goes through object because T has
        // no constraint.
        return classNames.Select(n => (T)(object)Obj(n, parent).AddComponent(typeof(GameSystem).Assembly.GetType(n))).ToArray();
    }
}
