// Plain stand-in for the engine library (namespace ANGFLib), written from its callers in
// src/MyModule.cs and example/: only the members they call. The engine itself is not rebuilt.
using System;
using System.Collections.Generic;

namespace ANGFLib
{
    public enum Sex
    {
        NEUTRAL,
        MALE
    }
    public class Position
    {
        public int x;
        public int y;
    }
    public delegate bool SimpleMenuAction();
    public class SimpleMenuItem
    {
        public readonly string Name;
        public readonly SimpleMenuAction Action;
        public SimpleMenuItem(string name, SimpleMenuAction action)
        {
            Name = name;
            Action = action;
        }
    }
    public abstract class Module
    {
        public abstract string Id { get; }
        public abstract Place[] GetPlaces();
        public abstract Person[] GetPersons();
        public abstract Item[] GetItems();
    }
    public abstract class Place
    {
        public abstract string Id { get; }
        public abstract string HumanReadableName { get; }
        public abstract Position GetDistance();
        public abstract bool Visible { get; }
        public abstract bool ConstructMenu(List<SimpleMenuItem> list);
    }
    public class Person
    {
        public readonly string Name;
        public Person(string id, string name, Sex sex)
        {
            Name = name;
        }
        /// <summary>
        /// A named person's line is written with the name in front; the monologue, which has no
        /// name, as it is.
        /// </summary>
        public void Say(string text)
        {
            Console.WriteLine(Name == "" ? text : Name + "「" + text + "」");
        }
    }
    public static class DefaultPersons
    {
        public static readonly Person 独白 = new Person("独白", "", Sex.NEUTRAL);
    }
    public abstract class Item
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string BaseDescription { get; set; }
        public int Price { get; set; }
        public int Max { get; set; }
    }
    /// <summary>
    /// The game state: the clock in minutes, what is held and what is worn in each slot.
    /// </summary>
    public static class State
    {
        public static int Minutes;
        public static Dictionary<Item, int> Items;
        public static Dictionary<string, Item> Equipped;
        public static void New()
        {
            Minutes = 0;
            Items = new Dictionary<Item, int>();
            Equipped = new Dictionary<string, Item>();
        }
        public static void GoTime(int minutes)
        {
            Minutes += minutes;
        }
        public static int GetItemCount(Item item)
        {
            return Items.GetValueOrDefault(item);
        }
        public static void GetItem(Item item)
        {
            Items[item] = Math.Min(GetItemCount(item) + 1, item.Max);
        }
    }
}
