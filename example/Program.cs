// Example host: does the engine's part for MyModule on typed commands, one a line. The engine's
// rules stay in the stand-ins of stubs/; this only drives them.
using System;
using System.Collections.Generic;
using System.Linq;

using ANGFLib;
using EightyCommon;
using Shimotakaido;

namespace Example
{
    /// <summary>
    /// Lists the module's contents once, then treats each input line as a command and prints the
    /// clock, held items and worn slots after every line, successful or not.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // World is static, so it has to be set here before the module is built and its places
            // are filtered. With no argument it is "1980".
            EightyCommonGeneral.World = args.Length > 0 ? args[0] : "1980";
            // The State dictionaries are null until New runs. Calling it each time Main starts
            // also clears items and slots left over from an earlier run in the same process.
            State.New();
            Module module = new MyModule();
            Console.WriteLine("モジュール " + module.Id);
            foreach (Person person in module.GetPersons())
            {
                Console.WriteLine("人物 " + person.Name);
            }
            Item[] items = module.GetItems();
            foreach (Item item in items)
            {
                Console.WriteLine("アイテム " + item.Name + " " + item.Price + "円 " + item.BaseDescription);
            }
            // Holds the entries of every visible place in one list. If two entries share a name,
            // FirstOrDefault below picks the first one added.
            List<SimpleMenuItem> menu = new List<SimpleMenuItem>();
            foreach (Place place in module.GetPlaces().Where(p => p.Visible))
            {
                Position position = place.GetDistance();
                Console.WriteLine("場所 " + place.HumanReadableName + " (" + position.x + ", " + position.y + ")");
                List<SimpleMenuItem> list = new List<SimpleMenuItem>();
                // The bool ConstructMenu returns is ignored. A fresh list per place means each
                // printed menu line shows only that place's entries.
                place.ConstructMenu(list);
                Console.WriteLine("メニュー " + string.Join(" ", list.Select(m => m.Name)));
                menu.AddRange(list);
            }
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Splits into at most 2 parts, so "装備 ソフ殿バッチ" gives "装備" and "ソフ殿バッチ". A line with
                // no space gives one word, which leaves item null.
                string[] words = line.Split(' ', 2);
                SimpleMenuItem action = menu.FirstOrDefault(m => m.Name == line);
                // Matches only items that are held (count above 0), so "使う ソフ殿だい" fails until the
                // comic has been obtained.
                EightCommonItem item = items.OfType<EightCommonItem>()
                    .FirstOrDefault(i => words.Length > 1 && i.Name == words[1] && State.GetItemCount(i) > 0);
                if (action != null)
                {
                    action.Action();
                }
                else if (words[0] == "使う" && item != null && item.消費Sub != null)
                {
                    item.消費Sub();
                }
                else if (words[0] != "装備" || item == null || !item.Equip())
                {
                    Console.WriteLine("できません: " + line);
                }
                Console.WriteLine("時計 " + State.Minutes + "分");
                Console.WriteLine("所持 " + string.Join(" ", State.Items.Select(p => p.Key.Name + "×" + p.Value)));
                Console.WriteLine("装備 " + string.Join(" ", State.Equipped.Select(p => p.Key + ":" + p.Value.Name)));
            }
        }
    }
}
