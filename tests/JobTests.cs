/*
 * Drives the example host's Main in-process with typed lines and checks its printed output.
 * Console and State are process-wide statics, so these tests depend on xUnit running tests of one
 * class one at a time.
 */
using System;
using System.IO;

using Example;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each job run through the example host as a user types it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Each "\n" in input ends one command. Main stops when ReadLine returns null, so empty
        /// input prints only the start-up listing. No args selects the 1980 world.
        /// </summary>
        static string Run(string input, params string[] args)
        {
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            Program.Main(args);
            return output.ToString();
        }

        /// <summary>
        /// Splitting on part gives one more piece than there are occurrences: three matches give
        /// four pieces, so the result is 3.
        /// </summary>
        static int Count(string text, string part)
        {
            return text.Split(part).Length - 1;
        }

        [Fact]
        public void LoadListsModulePersonItemsAndPlace()
        {
            string output = Run("");
            Assert.Contains("モジュール {ca55cf81-9626-4684-adad-7984db535e2b}\n人物 ソフ殿\n", output);
            Assert.Contains("アイテム ソフ殿だい 500円 ソフ殿が大活躍する漫画らしいがぜんぜん面白くないぞ。\n", output);
            Assert.Contains("アイテム ソフ殿バッチ 100円 ソフ殿が描かれたバッジだけどかっこわるいぞ\n", output);
            Assert.Contains("場所 科学要塞ソフトウェア研究所 (-11900, -7880)\nメニュー 見る\n", output);
        }

        [Fact]
        public void PlaceIsHiddenOutsideThe1980World()
        {
            // With "2010" the place is not listed, so it adds no 見る entry, and the clock stays at
            // 0 after the refusal.
            string output = Run("見る\n", "2010");
            Assert.DoesNotContain("科学要塞ソフトウェア研究所", output);
            Assert.Contains("できません: 見る\n時計 0分\n", output);
        }

        [Fact]
        public void LookingGivesTheComicThenTheBadgeThenNothing()
        {
            // Each 見る adds 10 minutes, so the three replies end at 10, 20 and 30. The warning line
            // appears on all three.
            string output = Run("見る\n見る\n見る\n");
            Assert.Equal(3, Count(output, "ソフ殿「あ、こっちの看板は見ちゃダメ!」\n"));
            Assert.Contains("ソフ殿「これを上げるから内緒だよ。じゃあね。」\n時計 10分\n所持 ソフ殿だい×1\n", output);
            Assert.Contains("ソフ殿「付けて歩くとかっこいいよ。じゃあね。」\n時計 20分\n所持 ソフ殿だい×1 ソフ殿バッチ×1\n", output);
            Assert.Contains("ボロ屋を隠した。\n時計 30分\n所持 ソフ殿だい×1 ソフ殿バッチ×1\n", output);
        }

        [Fact]
        public void ReadingTheComicNeedsItHeldAndKeepsIt()
        {
            // The first 使う is refused because the comic is not yet held. 見る brings the clock to
            // 10, reading adds 10 more for 20, and the count stays at 1.
            string output = Run("使う ソフ殿だい\n見る\n使う ソフ殿だい\n");
            Assert.Contains("できません: 使う ソフ殿だい\n時計 0分\n", output);
            Assert.Contains("僕はソフ殿だいを読んでみた。\nでも、面白くなかった。\n時計 20分\n所持 ソフ殿だい×1\n", output);
        }

        [Fact]
        public void TheBadgeIsWornAsAnAccessoryAndTheComicIsNot()
        {
            string output = Run("見る\n見る\n装備 ソフ殿バッチ\n装備 ソフ殿だい\n");
            // The badge goes into the アクセ slot. The comic has no equip map, so Equip returns false
            // and the host refuses.
            Assert.Contains("時計 20分\n所持 ソフ殿だい×1 ソフ殿バッチ×1\n装備 アクセ:ソフ殿バッチ\nできません: 装備 ソフ殿だい\n", output);
        }
    }
}
