// Plain stand-in for the maker's shared 1980 module (namespace EightyCommon), written from its
// callers in src/MyModule.cs and example/: only the members they call.
using System;

using ANGFLib;

namespace EightyCommon
{
    public abstract class EightCommonItem : Item
    {
        public Sex 性別 { get; set; }
        public Func<bool> 消費Sub { get; set; }
        /// <summary>
        /// The slots the item may be worn in, and the slots it takes when worn.
        /// </summary>
        public string[] AvailableEquipMap { get; set; }
        public string[] SameTimeEquipMap { get; set; }
        /// <summary>
        /// Wears the item in the first slot it may take, freeing the slots it takes; false when it
        /// has no equip map.
        /// </summary>
        public bool Equip()
        {
            if (AvailableEquipMap == null)
            {
                return false;
            }
            foreach (string slot in SameTimeEquipMap ?? AvailableEquipMap)
            {
                State.Equipped.Remove(slot);
            }
            State.Equipped[AvailableEquipMap[0]] = this;
            return true;
        }
    }
    public class EightCommonItemTemplate : EightCommonItem
    {
    }
    public static class EightyCommonConstants
    {
        public static readonly string[] アクセ = { "アクセ" };
    }
    public static class EightyCommonGeneral
    {
        /// <summary>
        /// The current world, a setting the host sets at its start.
        /// </summary>
        public static string World = "1980";
        public static bool Is1980World()
        {
            return World == "1980";
        }
    }
}
