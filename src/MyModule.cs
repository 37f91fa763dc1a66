/*
 * Defines a module that hands the framework one place, one person and two items through its Get
 * overrides. The person and items are static readonly fields, so the place's code speaks and gives
 * gifts through the same instances the module reports. The place shows only when
 * EightyCommonGeneral.Is1980World() returns true and offers a single 見る menu entry. Choosing it
 * plays a fixed exchange, gives the comic or the badge, and advances time by 10.
 */
using System.Collections.Generic;

using ANGFLib;
using EightyCommon;

namespace Shimotakaido
{
    /// <summary>
    /// 下高井戸
    /// </summary>
    public class MyModule : Module
    {
        public override string Id
        {
            get
            {
                return "{ca55cf81-9626-4684-adad-7984db535e2b}";
            }
        }
        public override Place[] GetPlaces()
        {
            return new Place[]{new Place科学要塞ソフトウェア研究所()};
        }
        public override Person[] GetPersons()
        {
            // Returns the same static instance that the place's dialogue speaks through, so both
            // refer to one person object.
            return new Person[] { ソフ殿 };
        }
        public override Item[] GetItems()
        {
            // Both items are the static fields below, so the gift code in the place hands out
            // these exact instances.
            return new Item[] { Itemソフ殿だい, Itemソフ殿バッチ };
        }
        #region Persons
        /// <summary>
        /// ソフ殿
        /// </summary>
        public static readonly Person ソフ殿 = new Personソフ殿();
        #endregion
        #region Items
        /// <summary>
        /// ソフ殿だい
        /// </summary>
        public static readonly EightCommonItem Itemソフ殿だい = new EightCommonItemTemplate()
        {
            Id = "{b1674c3c-f251-463e-92cb-e83c0befc2c7}",
            BaseDescription = "ソフ殿が大活躍する漫画らしいがぜんぜん面白くないぞ。",
            Price = 500,
            Max = 1,
            Name = "ソフ殿だい",
            性別 = Sex.NEUTRAL,
            消費Sub = (() =>
            {
                // Reading the comic plays two monologue lines and advances time by 10, and the
                // lambda always returns false.
                DefaultPersons.独白.Say("僕はソフ殿だいを読んでみた。");
                DefaultPersons.独白.Say("でも、面白くなかった。");
                State.GoTime(10);
                return false;
            })
        };
        /// <summary>
        /// ソフ殿バッチ
        /// </summary>
        public static readonly EightCommonItem Itemソフ殿バッチ = new EightCommonItemTemplate()
        {
            Id = "{ec53514a-19fe-4a64-9407-67f811bc80f4}",
            BaseDescription = "ソフ殿が描かれたバッジだけどかっこわるいぞ",
            Price = 100,
            Max = 1,
            Name = "ソフ殿バッチ",
            性別 = Sex.NEUTRAL,
            AvailableEquipMap = EightyCommonConstants.アクセ,
            SameTimeEquipMap = EightyCommonConstants.アクセ,
        };
        #endregion
    }
    #region Persons
    /// <summary>
    /// ソフ殿
    /// </summary>
    public class Personソフ殿 : Person
    {
        public Personソフ殿()
            : base(
            id: "{7270ad82-a021-47c4-b9e1-ecf0f92a0e25}",
            name: "ソフ殿",
            sex: Sex.MALE
            )
        {
        }
    }
    #endregion

    #region Places
    /// <summary>
    /// 科学要塞ソフトウェア研究所
    /// </summary>
    public class Place科学要塞ソフトウェア研究所 : Place
    {
        public override string Id
        {
            get
            {
                return "{2ccfc203-d605-419f-a22e-c03bddc6b52d}";
            }
        }
        public override string HumanReadableName
        {
            get
            {
                return "科学要塞ソフトウェア研究所";
            }
        }

        public override Position GetDistance()
        {
            return new Position() { x = -11900, y = -7880 };
        }
        public override bool Visible
        {
            get
            {
                // A getter runs on each read, so the place appears or hides as Is1980World()
                // changes rather than being fixed once.
                return EightyCommonGeneral.Is1980World();
            }
        }
        bool see()
        {
            DefaultPersons.独白.Say("僕は立派な施設を見あげた。");
            DefaultPersons.独白.Say("でもよく見るとベニヤ板にペンキで描いてあるだけだった。");
            DefaultPersons.独白.Say("ベニヤ板の向こう側を見ると、ボロ屋が1つあった。");
            DefaultPersons.独白.Say("ボロ屋には科学要塞ソフトウェア公衆便城と書いてあった。");
            MyModule.ソフ殿.Say("我が科学要塞ソフトウェア研究所に何か御用かな。わしはソフトの神様ソフ殿じゃ。");
            MyModule.ソフ殿.Say("あ、こっちの看板は見ちゃダメ!");
            DefaultPersons.独白.Say("ソフ殿は慌ててボロ屋を隠した。");
            // One gift per visit, in order: with no comic the player gets the comic; the badge
            // branch runs only once a comic is held; with both held, no gift is given but the
            // dialogue above still plays.
            if (State.GetItemCount(MyModule.Itemソフ殿だい) == 0)
            {
                MyModule.ソフ殿.Say("仕方がないなあ。君にはいいものをあげよう。");
                State.GetItem(MyModule.Itemソフ殿だい);
                DefaultPersons.独白.Say("僕は、ソフ殿だい、というコミックをもらった。");
                MyModule.ソフ殿.Say("これを上げるから内緒だよ。じゃあね。");
            }
            else if (State.GetItemCount(MyModule.Itemソフ殿バッチ) == 0)
            {
                MyModule.ソフ殿.Say("仕方がないなあ。特別にいいものをあげよう。");
                State.GetItem(MyModule.Itemソフ殿バッチ);
                DefaultPersons.独白.Say("僕は、ソフ殿バッチ、というアクセサリをもらった。");
                MyModule.ソフ殿.Say("付けて歩くとかっこいいよ。じゃあね。");
            }
            // Runs after either gift branch or neither, so every visit advances time by 10.
            State.GoTime(10);
            return true;
        }
        public override bool ConstructMenu(List<SimpleMenuItem> list)
        {
            // The only entry this place adds, bound to the private see method.
            list.Add(new SimpleMenuItem("見る", new SimpleMenuAction(see)));
            return true;
        }

    }
    #endregion
}
