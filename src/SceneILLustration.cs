/*
 * Seven picture-book entries for game scenes, each setting the shared ILLustration fields to fixed
 * text in Reset. ImageIndex equals the number in the class name, 0 to 6, the same count as the
 * scene book slots in Players.
 */
using UnityEngine;

public class SceneILLustration0 : ILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "废墟";
        // Slot 0 is the starting scene; the others follow in progress order.
        ImageIndex = 0;
        GetCondition = "刚开始的场景";
        Remarks = "荒废的城镇, 偶尔会遇到一些魔物, 适合驱魔师在此修行";
    }
}
public class SceneILLustration1 : ILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "森林";
        ImageIndex = 1;
        // GetCondition is display text only, and nothing in Reset checks progress.
        GetCondition = "进度到达100";
        Remarks = "让人感到舒适的大自然, 但要小心森林里的魔物";
    }
}
public class SceneILLustration2 : ILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "毒沼";
        ImageIndex = 2;
        GetCondition = "进度到达300";
        Remarks = "森林的深处, 到处充满危机的地方";
    }
}
public class SceneILLustration3 : ILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "沙漠";
        ImageIndex = 3;
        GetCondition = "进度到达600";
        Remarks = "到处都是沙, 没有任何资源, 如果欠缺食物, 后果是非常严重的";
    }
}
public class SceneILLustration4 : ILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "雪原";
        ImageIndex = 4;
        GetCondition = "进度到达1000";
        Remarks = "能在极度严峻的地方生存下来并与魔物战斗, 你已经是一位优秀的驱魔师了";
    }
}
public class SceneILLustration5 : ILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "魔王城入口";
        ImageIndex = 5;
        GetCondition = "進度进度到达1500到達";
        Remarks = "等等, 你只是一名修行中的驱魔师, 没必要来这里吧？";
    }
}
public class SceneILLustration6 : ILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "魔王宫殿";
        ImageIndex = 6;
        GetCondition = "进度到达2100";
        Remarks = "看来你已经做好准备去消灭魔王了, 希望你不是来这里作死的";
    }
}
