/*
 * Builds a fixed table of the game's items keyed by their string ids. The Items constructor calls
 * Add once per item. Add fills an Item with its name and description, an icon file name derived
 * from the id, and its own copy of the Stats tags given for it. The ids include every one that
 * Champions passes as default items. picBox is left unset by Add.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SkinSelect
{
    /// <summary>
    /// The stats the item editor filters by, one checkbox each.
    /// </summary>
    public enum Stats
    {
        /// <summary>
        /// Members take the values 0 to 18 in declaration order, so inserting or reordering one
        /// renumbers every member after it.
        /// </summary>
        AttackDamage,
        AttackSpeed,
        CriticalStrike,
        ArmorPenetration,
        Lifesteal,
        Armor,
        Health,
        HealthRegen,
        MagicResistance,
        DodgeChance,
        AbilityPower,
        MagicPenetration,
        CooldownReduction,
        Mana,
        ManaRegen,
        SpellVamp,
        MovementSpeed,
        /// <summary>
        /// Tags boots, whose descriptions give an Enhanced Movement level. MovementSpeed tags a
        /// percentage bonus instead, such as Phantom Dancer's or Zeal's.
        /// </summary>
        EnhancedMovement,
        /// <summary>
        /// Tags the potions and elixirs, which carry no other tag even where their description
        /// grants health, mana or ability power.
        /// </summary>
        Consume
    }

    /// <summary>
    /// One entry of the table, created only by Items.Add.
    /// </summary>
    public class Item
    {
        /// <summary>
        /// The item's id, also its key in Items.Dict and the value written into an inibin.
        /// </summary>
        public string index;
        public string name;
        public string description;
        /// <summary>
        /// The icon's file name under air\assets\images\items\.
        /// </summary>
        public string imgPath;
        /// <summary>
        /// Each item carries from one tag (Long Sword) to seven (Trinity Force), in the order Add
        /// received them.
        /// </summary>
        public List<Stats> stats;
        /// <summary>
        /// Add leaves it null.
        /// </summary>
        public PictureBox picBox;
    }

    /// <summary>
    /// The items of the game, keyed by id, in the order the item grid shows them.
    /// </summary>
    public class Items
    {
        /// <summary>
        /// Keys are the ids as strings, such as "1055", the same text Champions passes as default
        /// items, so a lookup needs exactly that text.
        /// </summary>
        public Dictionary<string, Item> Dict = new Dictionary<string, Item>();

        /// <summary>
        /// Adds the items in ascending id order. A second Add with an id already present would
        /// throw from Dictionary.Add and abort the constructor.
        /// </summary>
        public Items()
        {
            Add("1001", "Boots of Speed", "Enhanced Movement 1: +1 movement speed.", Stats.EnhancedMovement);
            Add("1004", "Faerie Charm", "+3 mana regen per 5 seconds.", Stats.ManaRegen);
            Add("1006", "Rejuvenation Bead", "+5 health regen per 5 seconds.", Stats.HealthRegen);
            Add("1011", "Giant's Belt", "+430 health.", Stats.Health);
            Add("1018", "Cloak of Agility", "+18% critical strike chance.", Stats.CriticalStrike);
            Add("1026", "Blasting Wand", "+40 ability power.", Stats.AbilityPower);
            Add("1027", "Sapphire Crystal", "+200 mana.", Stats.Mana);
            Add("1028", "Ruby Crystal", "+180 health.", Stats.Health);
            Add("1029", "Cloth Armor", "+18 armor.", Stats.Armor);
            Add("1031", "Chain Vest", "+45 armor.", Stats.Armor);
            Add("1033", "Null-Magic Mantle", "+24 magic resist.", Stats.MagicResistance);
            Add("1036", "Long Sword", "+10 attack damage.", Stats.AttackDamage);
            Add("1037", "Pickaxe", "+25 attack damage.", Stats.AttackDamage);
            Add("1038", "B. F. Sword", "+45 attack damage.", Stats.AttackDamage);
            Add("1042", "Dagger", "+12% attack speed.", Stats.AttackSpeed);
            Add("1043", "Recurve Bow", "+30% attack speed.", Stats.AttackSpeed);
            Add("1052", "Amplifying Tome", "+20 ability power.", Stats.AbilityPower);
            Add("1053", "Vampiric Scepter", "+10% life steal.", Stats.Lifesteal);
            // An item with several stats is tagged with each: Doran's Shield has Health, Armor and
            // HealthRegen.
            Add("1054", "Doran's Shield", "+100 health, +10 armor, +8 health regen per 5 seconds.", Stats.Health, Stats.Armor, Stats.HealthRegen);
            Add("1055", "Doran's Blade", "+100 health, +10 attack damage, +3% life steal.", Stats.Health, Stats.AttackDamage, Stats.Lifesteal);
            Add("1056", "Doran's Ring", "+100 health, +15 ability power, +5 mana regen per 5 seconds.", Stats.Health, Stats.AbilityPower, Stats.ManaRegen);
            Add("1057", "Negatron Cloak", "+48 magic resist.", Stats.MagicResistance);
            Add("1058", "Needlessly Large Rod", "+80 ability power.", Stats.AbilityPower);
            Add("2003", "Health Potion", "Click to consume: restores 150 health over 15 seconds.", Stats.Consume);
            Add("2004", "Mana Potion", "Click to consume: restores 100 mana over 15 seconds.", Stats.Consume);
            Add("2037", "Elixir of Fortitude", "Click to consume: +235 health and +15 attack damage for 3 minutes.", Stats.Consume);
            Add("2039", "Elixir of Brilliance", "Click to consume: +25 ability power and 10% cooldown reduction for 3 minutes.", Stats.Consume);
            Add("3001", "Abyssal Scepter", "+70 ability power, +57 magic resist. Lowers the magic resist of nearby enemies.", Stats.AbilityPower, Stats.MagicResistance);
            Add("3003", "Archangel's Staff", "+45 ability power, +250 mana, +10 mana regen. Grows with mana spent.", Stats.AbilityPower, Stats.Mana, Stats.ManaRegen);
            Add("3006", "Berserker's Greaves", "+20% attack speed. Enhanced Movement 2.", Stats.AttackSpeed, Stats.EnhancedMovement);
            Add("3020", "Sorcerer's Shoes", "+20 magic penetration. Enhanced Movement 2.", Stats.MagicPenetration, Stats.EnhancedMovement);
            Add("3026", "Guardian Angel", "+30 armor, +30 magic resist. Revives on death.", Stats.Armor, Stats.MagicResistance);
            Add("3027", "Rod of Ages", "+450 health, +525 mana, +60 ability power. Grows over time.", Stats.Health, Stats.Mana, Stats.AbilityPower);
            Add("3031", "Infinity Edge", "+70 attack damage, +25% critical strike chance. Critical strikes deal more damage.", Stats.AttackDamage, Stats.CriticalStrike);
            Add("3035", "Last Whisper", "+40 attack damage, 40% armor penetration.", Stats.AttackDamage, Stats.ArmorPenetration);
            Add("3046", "Phantom Dancer", "+50% attack speed, +30% critical strike chance, +12% movement speed, +15% dodge.", Stats.AttackSpeed, Stats.CriticalStrike, Stats.MovementSpeed, Stats.DodgeChance);
            Add("3047", "Ninja Tabi", "+12% dodge. Enhanced Movement 2.", Stats.DodgeChance, Stats.EnhancedMovement);
            Add("3057", "Sheen", "+25 ability power, +200 mana. Empowers the next attack after a spell.", Stats.AbilityPower, Stats.Mana);
            Add("3065", "Spirit Visage", "+200 health, +50 magic resist, 15% cooldown reduction, +20 health regen.", Stats.Health, Stats.MagicResistance, Stats.CooldownReduction, Stats.HealthRegen);
            Add("3068", "Sunfire Cape", "+450 health, +45 armor. Burns nearby enemies.", Stats.Health, Stats.Armor);
            Add("3072", "The Bloodthirster", "+60 attack damage, +12% life steal. Grows with kills.", Stats.AttackDamage, Stats.Lifesteal);
            Add("3078", "Trinity Force", "+30 attack damage, +30% attack speed, +30 ability power, +250 health, +250 mana, +12% movement speed, +15% critical strike chance.", Stats.AttackDamage, Stats.AttackSpeed, Stats.AbilityPower, Stats.Health, Stats.Mana, Stats.MovementSpeed, Stats.CriticalStrike);
            Add("3083", "Warmog's Armor", "+920 health, +35 health regen. Grows with kills.", Stats.Health, Stats.HealthRegen);
            Add("3086", "Zeal", "+18% attack speed, +10% critical strike chance, +5% movement speed.", Stats.AttackSpeed, Stats.CriticalStrike, Stats.MovementSpeed);
            Add("3089", "Rabadon's Deathcap", "+140 ability power. Raises ability power by 30%.", Stats.AbilityPower);
            Add("3100", "Lich Bane", "+80 ability power, +350 mana, +7% movement speed. Empowers the next attack after a spell.", Stats.AbilityPower, Stats.Mana, Stats.MovementSpeed);
            Add("3110", "Frozen Heart", "+99 armor, +500 mana, 20% cooldown reduction. Slows nearby enemies' attacks.", Stats.Armor, Stats.Mana, Stats.CooldownReduction);
            // Tenacity has no Stats member, so only the magic resist and the boots tag are
            // recorded.
            Add("3111", "Mercury's Treads", "+25 magic resist, 35% tenacity. Enhanced Movement 2.", Stats.MagicResistance, Stats.EnhancedMovement);
            Add("3117", "Boots of Mobility", "Enhanced Movement 5, out of combat.", Stats.EnhancedMovement);
            Add("3134", "The Brutalizer", "+25 attack damage, 10% cooldown reduction, +15 armor penetration.", Stats.AttackDamage, Stats.CooldownReduction, Stats.ArmorPenetration);
            Add("3135", "Void Staff", "+70 ability power, 40% magic penetration.", Stats.AbilityPower, Stats.MagicPenetration);
            Add("3152", "Will of the Ancients", "+50 ability power, 20% spell vamp for nearby allies.", Stats.AbilityPower, Stats.SpellVamp);
            Add("3158", "Ionian Boots of Lucidity", "15% cooldown reduction. Enhanced Movement 2.", Stats.CooldownReduction, Stats.EnhancedMovement);
        }

        /// <summary>
        /// params lets each call list any number of stats; a call with none would give an empty
        /// stats list.
        /// </summary>
        void Add(string index, string name, string description, params Stats[] stats)
        {
            Item item = new Item();
            item.index = index;
            item.name = name;
            item.description = description;
            // The icon name is the id plus ".png", for example "3031.png" for Infinity Edge;
            // whether that file exists is not checked here.
            item.imgPath = index + ".png";
            // Copies the params array into a new list, so each Item holds a list of its own.
            item.stats = new List<Stats>(stats);
            // Throws ArgumentException if index is already a key, and the item is then not stored.
            Dict.Add(index, item);
        }
    }
}
