/*
 * Defines picture-book entries for enemies. An abstract base adds an image count and an element
 * index to the shared ILLustration fields, and fourteen subclasses each set every field to fixed
 * values in Reset. Unity calls a component's Reset when it is first added or reset in the editor,
 * and other code may also call it directly, so the values are restored each time it runs.
 * AttributeIndex picks one of the seven suffixes from Attribute.
 */
using UnityEngine;
using System;


public abstract class EnemyILLustration : ILLustration
{
    /// <summary>
    /// Each Reset sets this to 1, 2 or 4 next to ImageIndex, and nothing here checks it against any
    /// image list.
    /// </summary>
    public int ImageCount;
    /// <summary>
    /// Index into Attribute, 0 to 6. Slot 6 is the empty string, which the final boss entry uses.
    /// </summary>
    public int AttributeIndex;
    public string[] Attribute
    {
        // Each read builds a fresh seven-element array, so a caller may change the result without
        // affecting later reads. Index it with AttributeIndex.
        get
        {
            return new string[7] { " (火)", " (水)", " (风)", " (土)", " (光)", " (暗)", string.Empty };
        }
        private set
        {
            Attribute = new string[7] { "火", " 水", " 风", " 土", " 光", " 暗", string.Empty };
        }
    }
}
public class EnemyILLustration0 : EnemyILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "史莱姆";
        ImageIndex = 1;
        // At 4, this is the largest image count among these entries.
        ImageCount = 4;
        // 0 selects the first suffix in Attribute.
        AttributeIndex = 0;
        GetCondition = "进度0或以上有几率遇到";
        Remarks = "粘粘的魔物, 看起来不是很危险, 应该吧？";
    }
}
public class EnemyILLustration1 : EnemyILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "小恶魔";
        ImageIndex = 5;
        ImageCount = 1;
        // 5 selects the sixth suffix, and several entries below share it.
        AttributeIndex = 5;
        GetCondition = "进度0或以上有几率遇到";
        Remarks = "喜欢作弄冒险者, 生气时具有攻击性, 必须去除掉！";
    }
}
public class EnemyILLustration10 : EnemyILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "高手";
        ImageIndex = 17;
        // This is the only entry with an image count of 2.
        ImageCount = 2;
        AttributeIndex = 4;
        GetCondition = "进度0或以上有几率遇到";
        Remarks = "优秀的驱魔师, 与他们切磋可以大幅提升自己的能力";
    }
}
public class EnemyILLustration11 : EnemyILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "旅行者";
        ImageIndex = 19;
        ImageCount = 4;
        AttributeIndex = 0;
        GetCondition = "进度0或以上有几率遇到";
        Remarks = "四处游历的人, 他们热情友好, 但如果你袭击他们, 你就麻烦了";
    }
}
public class EnemyILLustration12 : EnemyILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "宝箱怪";
        ImageIndex = 24;
        ImageCount = 1;
        AttributeIndex = 5;
        GetCondition = "进度0或以上有几率遇到";
        Remarks = "伪装成宝箱的怪物, 当你看到宝箱的时候, 请想清楚是否要打开";
    }
}
public class EnemyILLustration13 : EnemyILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "魔王";
        ImageIndex = 25;
        ImageCount = 1;
        // 6 is the last slot of Attribute, an empty string, so no element suffix is shown for this
        // entry.
        AttributeIndex = 6;
        GetCondition = "进度为3000时必定遇到";
        Remarks = "魔物的首领, 驱魔师的最终目标";
    }
}
public class EnemyILLustration2 : EnemyILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "元素精灵";
        ImageIndex = 6;
        ImageCount = 4;
        AttributeIndex = 0;
        GetCondition = "进度100或以上有几率遇到";
        Remarks = "它们很乐意帮助修行中的驱魔师, 好好把握机会跟它们切磋切磋";
    }
}
public class EnemyILLustration3 : EnemyILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "魔法石像";
        ImageIndex = 10;
        ImageCount = 1;
        AttributeIndex = 4;
        GetCondition = "进度100或以上有几率遇到";
        Remarks = "装上魔法宝石后能够自由行动的石像";
    }
}
public class EnemyILLustration4 : EnemyILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "骷髅";
        ImageIndex = 11;
        ImageCount = 1;
        AttributeIndex = 5;
        GetCondition = "进度300或以上有几率遇到";
        Remarks = "受到黑暗魔法的影响而复活的尸体, 失去人性, 十分危险";
    }
}
public class EnemyILLustration5 : EnemyILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "战斗天使";
        ImageIndex = 12;
        ImageCount = 1;
        AttributeIndex = 4;
        GetCondition = "进度600或以上有几率遇到";
        Remarks = "天神的使者, 负责锻炼驱魔师, 对驱魔师的修行大有帮助";
    }
}
public class EnemyILLustration6 : EnemyILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "黑暗士兵";
        ImageIndex = 13;
        ImageCount = 1;
        AttributeIndex = 5;
        GetCondition = "进度600或以上有几率遇到";
        Remarks = "魔界的士兵, 驱除它们是驱魔师的职责";
    }
}
public class EnemyILLustration7 : EnemyILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "灵鸟";
        ImageIndex = 14;
        ImageCount = 1;
        AttributeIndex = 4;
        GetCondition = "进度1000或以上有几率遇到";
        Remarks = "传说的神鸟, 它会赐给驱魔师大量财富, 但前提是你要打败它";
    }
}
public class EnemyILLustration8 : EnemyILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "魔龙";
        ImageIndex = 15;
        ImageCount = 1;
        AttributeIndex = 5;
        GetCondition = "进度1500或以上有几率遇到";
        Remarks = "极度危险的生物, 强度仅此于魔王";
    }
}
public class EnemyILLustration9 : EnemyILLustration
{
    public override void Reset()
    {
        //基本訊息
        Name = "强盗";
        ImageIndex = 16;
        ImageCount = 1;
        AttributeIndex = 5;
        GetCondition = "进度0或以上有几率遇到";
        Remarks = "虽然是人类, 但已经没有道德的底线了";
    }
}
