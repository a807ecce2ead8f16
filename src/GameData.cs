public partial class GameData {
    /// <summary>
    /// Release version strings in ascending order. The static constructor adds five of them and
    /// passes `versions.Count`, which is 5 here, to InitializeGameData. Adding or removing a string
    /// changes that argument.
    /// </summary>
    public static System.Collections.Generic.List<string> versions;
    /// <summary>
    /// Maps each species to an inner table from an int key to its summoning cost. Every inner table
    /// built here holds the single key 1, so a lookup reads index 1; for example, Armadillo maps to
    /// {1: 20}. InitializeGameData replaces the whole outer dictionary each time it runs.
    /// </summary>
    public static System.Collections.Generic.Dictionary<CreatureSpecies, System.Collections.Generic.Dictionary<int, int>> dictCreatureSummonCost;
    /// <summary>
    /// Maps each species to a max-health table keyed by 1. Most species store 50. Crow, Ent,
    /// Phoenix_Egg, Hatchling, Mummy and Soldier_Ant store 30. Opponent and Player store 100.
    /// </summary>
    public static System.Collections.Generic.Dictionary<CreatureSpecies, System.Collections.Generic.Dictionary<int, int>> dictCreatureMaxHealth;
    /// <summary>
    /// Maps each species to a strength table keyed by 1. Every AddCreature call in
    /// InitializeGameData passes 10.
    /// </summary>
    public static System.Collections.Generic.Dictionary<CreatureSpecies, System.Collections.Generic.Dictionary<int, int>> dictCreatureStrength;
    /// <summary>
    /// Maps each species to an armor table keyed by 1. Every AddCreature call passes 5.
    /// </summary>
    public static System.Collections.Generic.Dictionary<CreatureSpecies, System.Collections.Generic.Dictionary<int, int>> dictCreatureArmor;
    /// <summary>
    /// Maps each species to a movement-range table keyed by 1. Every AddCreature call passes 6.
    /// </summary>
    public static System.Collections.Generic.Dictionary<CreatureSpecies, System.Collections.Generic.Dictionary<int, int>> dictCreatureMovementRange;
    /// <summary>
    /// Maps each species to a base-delay table keyed by 1. Most species store 3, Phoenix_Egg stores
    /// 20 and Opponent stores 15.
    /// </summary>
    public static System.Collections.Generic.Dictionary<CreatureSpecies, System.Collections.Generic.Dictionary<int, int>> dictCreatureBaseDelay;
    /// <summary>
    /// Unlike the stat tables, this holds a plain float per species rather than an int-keyed table.
    /// Each AddCreature call passes 0.3f.
    /// </summary>
    public static System.Collections.Generic.Dictionary<CreatureSpecies, float> dictCreatureWalkTime;
    /// <summary>
    /// Maps each species to the List of TraitType passed to AddCreature. The dictionary keeps the
    /// same list object, so mutating a list returned from here changes the stored data. Each trait
    /// can be looked up in dictTypeAbilities, which is only filled near the end of
    /// InitializeGameData.
    /// </summary>
    public static System.Collections.Generic.Dictionary<CreatureSpecies, System.Collections.Generic.List<TraitType>> dictCreatureTypes;
    /// <summary>
    /// Maps each species to its scientific-name text. Each AddCreature call here passes the same
    /// string.
    /// </summary>
    public static System.Collections.Generic.Dictionary<CreatureSpecies, string> dictCreatureScientificName;
    /// <summary>
    /// Maps each species to its bio text. Each AddCreature call here passes the same string.
    /// </summary>
    public static System.Collections.Generic.Dictionary<CreatureSpecies, string> dictCreatureBio;
    /// <summary>
    /// Maps each species to its body sprite. The static constructor creates this dictionary once,
    /// and InitializeGameData does not recreate it, so entries survive repeated initialisation.
    /// AddCreature adds a key only when it is absent. If Resources.Load finds no asset, the stored
    /// value is null and stays null for the rest of the run.
    /// </summary>
    public static System.Collections.Generic.Dictionary<CreatureSpecies, UnityEngine.Sprite> dictCreatureSprite;
    /// <summary>
    /// Maps each species to its face sprite, loaded from the body path plus "_face". It has the
    /// same lifetime as dictCreatureSprite: it is created only in the static constructor and filled
    /// only when a key is absent.
    /// </summary>
    public static System.Collections.Generic.Dictionary<CreatureSpecies, UnityEngine.Sprite> dictCreatureSpriteFace;
    /// <summary>
    /// The reverse of dictTypeAbilities: maps each ability to the one trait whose list names it.
    /// AddTypeAbilities fills it. An ability registered with AddAbility but named in no type list
    /// gets no entry; Arc_Lightning, Dodge, Elusion, Metabolize, Static_Shock and Supercharge are
    /// the six cases.
    /// </summary>
    public static System.Collections.Generic.Dictionary<AbilityName, TraitType> dictAbilityType;
    /// <summary>
    /// Maps each ability to an energy-cost table keyed by 1. Most abilities store 10. Basic_Attack
    /// and Infuse_Fount store 0, and Movement and Summon_Creature store Int32.MinValue.
    /// </summary>
    public static System.Collections.Generic.Dictionary<AbilityName, System.Collections.Generic.Dictionary<int, int>> dictAbilityEnergyCost;
    /// <summary>
    /// Maps each ability to a delay table keyed by 1. Most store 5. Animate, Summon_Creature and
    /// Gale-free exceptions aside, Animate and Summon_Creature store 10, Masochistic_Fury stores 0
    /// and Movement stores Int32.MinValue.
    /// </summary>
    public static System.Collections.Generic.Dictionary<AbilityName, System.Collections.Generic.Dictionary<int, int>> dictAbilityDelay;
    /// <summary>
    /// Maps each ability to a strength-ratio table keyed by 1. The values stored here are 0, 1, 2,
    /// or Int32.MinValue for Automate and Frostbite.
    /// </summary>
    public static System.Collections.Generic.Dictionary<AbilityName, System.Collections.Generic.Dictionary<int, int>> dictAbilityStrengthRatio;
    /// <summary>
    /// Maps each ability to a flat-amount table keyed by 1. The values stored here are 0, 5, 10 or
    /// 30.
    /// </summary>
    public static System.Collections.Generic.Dictionary<AbilityName, System.Collections.Generic.Dictionary<int, int>> dictAbilityFlat;
    /// <summary>
    /// Maps each ability to a hit-count table keyed by 1. The values stored here are 1, 4 or 5; for
    /// example, Armor_Shredder, Maim, Slashing_Frenzy, Corrosive_Breath and Spine_Storm store 5.
    /// </summary>
    public static System.Collections.Generic.Dictionary<AbilityName, System.Collections.Generic.Dictionary<int, int>> dictAbilityNumHits;
    /// <summary>
    /// Maps each ability to its description text, stored exactly as passed, including the $ marks.
    /// Several abilities store string.Empty.
    /// </summary>
    public static System.Collections.Generic.Dictionary<AbilityName, string> dictAbilityInfo;
    /// <summary>
    /// Maps each ability to its icon sprite. It is created once in the static constructor and
    /// filled by AddAbility only when the key is absent, so re-running InitializeGameData never
    /// reloads icons.
    /// </summary>
    public static System.Collections.Generic.Dictionary<AbilityName, UnityEngine.Sprite> dictAbilitySprite;
    /// <summary>
    /// Abilities whose AddAbility call passed `usesCreatureEnergy` as true, in registration order.
    /// It is a List, not a set, so a membership check scans it. InitializeGameData recreates it, so
    /// repeated initialisation does not duplicate entries.
    /// </summary>
    public static System.Collections.Generic.List<AbilityName> listUseCreatureEnergyType;
    /// <summary>
    /// Maps each creature status to its description text, including the $ marks, as passed to
    /// AddCreatureStatus.
    /// </summary>
    public static System.Collections.Generic.Dictionary<StatusEffect, string> dictCreatureStatusDescription;
    /// <summary>
    /// Maps each creature status to its StackingRule. Each of the 42 AddCreatureStatus calls
    /// supplies one.
    /// </summary>
    public static System.Collections.Generic.Dictionary<StatusEffect, StackingRule> dictCreatureStatusReplaceType;
    /// <summary>
    /// Maps each creature status to a GameEventType. Every call here passes Buff or Debuff, except
    /// Mirage, which passes Null.
    /// </summary>
    public static System.Collections.Generic.Dictionary<StatusEffect, GameEventType> dictCreatureStatusSFXType;
    public static System.Collections.Generic.Dictionary<StatusEffect, int> dictCreatureStatusDelay;
    /// <summary>
    /// True only for statuses registered with `atEndTick` true. Among creature statuses, that is
    /// Incubating alone.
    /// </summary>
    public static System.Collections.Generic.Dictionary<StatusEffect, bool> dictCreatureStatusAtEndTick;
    /// <summary>
    /// True for Asleep, Bleeding, Burning, Poisoned and Soothed, which are the creature statuses
    /// registered with `atEveryTick` true.
    /// </summary>
    public static System.Collections.Generic.Dictionary<StatusEffect, bool> dictCreatureStatusAtEveryTick;
    /// <summary>
    /// True for Confused and Frost only. Tile statuses have no counterpart to this table.
    /// </summary>
    public static System.Collections.Generic.Dictionary<StatusEffect, bool> dictCreatureStatusAtTurnEnd;
    /// <summary>
    /// Maps each tile FountState to its description. The fount descriptions keep a $ mark verbatim.
    /// </summary>
    public static System.Collections.Generic.Dictionary<FountState, string> dictTileStatusDescription;
    /// <summary>
    /// Maps each tile state to its StackingRule. The eight fount states (the Left_ and Right_ ones
    /// plus Unclaimed_Fount) all use ReplaceIfHigherNumOrDelay.
    /// </summary>
    public static System.Collections.Generic.Dictionary<FountState, StackingRule> dictTileStatusReplaceType;
    /// <summary>
    /// Maps each tile state to a GameEventType. Every AddTileStatus call here passes
    /// GameEventType.Null.
    /// </summary>
    public static System.Collections.Generic.Dictionary<FountState, GameEventType> dictTileStatusSFXType;
    public static System.Collections.Generic.Dictionary<FountState, int> dictTileStatusDelay;
    /// <summary>
    /// True only for FountState.Burning among the tile states.
    /// </summary>
    public static System.Collections.Generic.Dictionary<FountState, bool> dictTileStatusAtEndTick;
    /// <summary>
    /// True only for FountState.Burning among the tile states.
    /// </summary>
    public static System.Collections.Generic.Dictionary<FountState, bool> dictTileStatusAtEveryTick;
    /// <summary>
    /// Maps each TerrainType to help text. InitializeGameData adds twelve entries directly with Add
    /// rather than through a helper.
    /// </summary>
    public static System.Collections.Generic.Dictionary<TerrainType, string> dictTerrainInfo;
    /// <summary>
    /// Maps each trait to the list of abilities it grants. AddTypeAbilities fills it and, in the
    /// same call, records the reverse in dictAbilityType. TraitType.Summon maps to an empty list.
    /// </summary>
    public static System.Collections.Generic.Dictionary<TraitType, System.Collections.Generic.List<AbilityName>> dictTypeAbilities;
    /// <summary>
    /// Maps ElementType values 0 through 11 to GUI icons. It is filled once in the static
    /// constructor and not touched by InitializeGameData.
    /// </summary>
    public static System.Collections.Generic.Dictionary<ElementType, UnityEngine.Sprite> dictEnergySprite;
    /// <summary>
    /// The first component paired with a combined element; for example, Forest maps to Earth.
    /// Together with energyCombo2, it gives the two elements linked to each combined one.
    /// </summary>
    public static System.Collections.Generic.Dictionary<ElementType, ElementType> energyCombo1;
    /// <summary>
    /// The second component for a combined element; for example, Forest maps to Water. Both combo
    /// tables have the same six keys: Forest, Decay, Machine, Frost, Desert and Astral.
    /// </summary>
    public static System.Collections.Generic.Dictionary<ElementType, ElementType> energyCombo2;
    /// <summary>
    /// Lists the elements tied to each element. For each of the four keys Earth, Sky, Fire and
    /// Water, the list holds the combined elements whose combo1 or combo2 is that key. For each
    /// combined key, the list is its combo1 followed by its combo2. No code derives this table from
    /// the combo tables, so it must be edited in step with them.
    /// </summary>
    public static System.Collections.Generic.Dictionary<ElementType, System.Collections.Generic.List<ElementType>> energyRelated;
    /// <summary>
    /// Maps each ElementType to a UI color. Null, Animancer and Summon all map to white.
    /// </summary>
    public static System.Collections.Generic.Dictionary<ElementType, UnityEngine.Color> energyColors;
    /// <summary>
    /// Set to RGB (0.2, 1, 0.2), mostly green, with alpha 1.
    /// </summary>
    public static UnityEngine.Color buffed;
    /// <summary>
    /// Set to RGB (1, 0.2, 0.2), mostly red, with alpha 1.
    /// </summary>
    public static UnityEngine.Color debuffed;
    /// <summary>
    /// The species that have an ability loadout, numbered as Player.ParseCreatureAbilities reads
    /// them.
    /// </summary>
    public static System.Collections.Generic.List<CreatureSpecies> creatureNames;
    /// <summary>
    /// Loaded from Sprite/Gui/gui_spr_empty on every InitializeGameData call. If the asset is
    /// absent, the field is null.
    /// </summary>
    public static UnityEngine.Sprite emptySprite;
    /// <summary>
    /// Loaded from the Sprite/Gui/gui_spr_iconplayer path on every InitializeGameData call.
    /// </summary>
    public static UnityEngine.Sprite unknownSprite;
    /// <summary>
    /// Reassigned to the same fixed string literal on each InitializeGameData call. Nothing in
    /// GameData reads or parses it.
    /// </summary>
    public static string defaultCreatureAbilities;
    /// <summary>
    /// Set to (-200, -200, 0) on every InitializeGameData call.
    /// </summary>
    public static UnityEngine.Vector3 removedPos;
    /// <summary>
    /// Does nothing. All GameData state is static, so an instance carries no data of its own.
    /// </summary>
    public GameData() {
    }
    /// <summary>
    /// C# runs this once, before the first use of any GameData static. The order of steps matters.
    /// The sprite dictionaries must exist before InitializeGameData runs, because AddCreature and
    /// AddAbility call ContainsKey on them without a null check; reversing the order would throw
    /// NullReferenceException on the first creature.
    /// </summary>
    static GameData() {
        // The list is built only here and never rebuilt, so later InitializeGameData calls see the
        // same five entries.
        GameData.versions = new System.Collections.Generic.List<System.String>();
        GameData.versions.Add("0.0.1");
        GameData.versions.Add("0.0.2");
        GameData.versions.Add("0.0.3");
        GameData.versions.Add("0.0.4");
        // The last of five entries, so `versions.Count` is 5 when passed to InitializeGameData.
        GameData.versions.Add("0.1.0");
        // Built once here; InitializeGameData leaves it untouched.
        GameData.creatureNames = new System.Collections.Generic.List<CreatureSpecies>();
        // Iterates 1 to 30 inclusive, giving 30 entries. A C# int-to-enum cast does not check that
        // the enum has a member with that value, so each cast succeeds whatever CreatureSpecies
        // defines.
        for (System.Int32 i = 1; i <= 30; i += 1) {
            GameData.creatureNames.Add((CreatureSpecies)i);
        }
        // These two creature-sprite tables and the ability-sprite table are created only here.
        // That lets sprites loaded during the first InitializeGameData survive later calls, which
        // the ContainsKey guards in AddCreature and AddAbility rely on.
        GameData.dictCreatureSprite = new System.Collections.Generic.Dictionary<CreatureSpecies, UnityEngine.Sprite>();
        GameData.dictCreatureSpriteFace = new System.Collections.Generic.Dictionary<CreatureSpecies, UnityEngine.Sprite>();
        GameData.dictAbilitySprite = new System.Collections.Generic.Dictionary<AbilityName, UnityEngine.Sprite>();
        // Built and filled only here; InitializeGameData does not touch it.
        GameData.dictEnergySprite = new System.Collections.Generic.Dictionary<ElementType, UnityEngine.Sprite>();
        // Loops 0 through 11, giving twelve keys. Each path is "Sprite/Gui/gui_spr_icon" plus the
        // lowercased enum name; for a value whose name is Fire, the path is
        // Sprite/Gui/gui_spr_iconfire. Resources.Load returns null when no asset matches, and that
        // null is stored.
        for (System.Int32 i = 0; i < 12; i += 1) {
            GameData.dictEnergySprite.Add((ElementType)i, UnityEngine.Resources.Load<UnityEngine.Sprite>("Sprite/Gui/gui_spr_icon" + ((ElementType)i).ToString().ToLower()));
        }
        // Runs last, after every table InitializeGameData reads already exists, and passes 5 here.
        InitializeGameData(GameData.versions.Count);
    }
    /// <summary>
    /// Public and re-runnable. Each call creates new dictionaries for the stat, text, status,
    /// terrain, type and energy tables, then refills them. Code holding a reference to an old
    /// dictionary keeps seeing the old contents. The sprite tables are not recreated, which is why
    /// the Add helpers check ContainsKey before loading.
    /// </summary>
    public static void InitializeGameData(System.Int32 versionToLoad) {
        // Creature stats.
        GameData.dictCreatureSummonCost = new System.Collections.Generic.Dictionary<CreatureSpecies, System.Collections.Generic.Dictionary<System.Int32, System.Int32>>();
        GameData.dictCreatureMaxHealth = new System.Collections.Generic.Dictionary<CreatureSpecies, System.Collections.Generic.Dictionary<System.Int32, System.Int32>>();
        GameData.dictCreatureStrength = new System.Collections.Generic.Dictionary<CreatureSpecies, System.Collections.Generic.Dictionary<System.Int32, System.Int32>>();
        GameData.dictCreatureArmor = new System.Collections.Generic.Dictionary<CreatureSpecies, System.Collections.Generic.Dictionary<System.Int32, System.Int32>>();
        GameData.dictCreatureMovementRange = new System.Collections.Generic.Dictionary<CreatureSpecies, System.Collections.Generic.Dictionary<System.Int32, System.Int32>>();
        GameData.dictCreatureBaseDelay = new System.Collections.Generic.Dictionary<CreatureSpecies, System.Collections.Generic.Dictionary<System.Int32, System.Int32>>();
        GameData.dictCreatureWalkTime = new System.Collections.Generic.Dictionary<CreatureSpecies, System.Single>();
        GameData.dictCreatureTypes = new System.Collections.Generic.Dictionary<CreatureSpecies, System.Collections.Generic.List<TraitType>>();
        GameData.dictCreatureScientificName = new System.Collections.Generic.Dictionary<CreatureSpecies, System.String>();
        GameData.dictCreatureBio = new System.Collections.Generic.Dictionary<CreatureSpecies, System.String>();
        // Ability stats.
        GameData.dictAbilityType = new System.Collections.Generic.Dictionary<AbilityName, TraitType>();
        GameData.dictAbilityEnergyCost = new System.Collections.Generic.Dictionary<AbilityName, System.Collections.Generic.Dictionary<System.Int32, System.Int32>>();
        GameData.dictAbilityDelay = new System.Collections.Generic.Dictionary<AbilityName, System.Collections.Generic.Dictionary<System.Int32, System.Int32>>();
        GameData.dictAbilityStrengthRatio = new System.Collections.Generic.Dictionary<AbilityName, System.Collections.Generic.Dictionary<System.Int32, System.Int32>>();
        GameData.dictAbilityFlat = new System.Collections.Generic.Dictionary<AbilityName, System.Collections.Generic.Dictionary<System.Int32, System.Int32>>();
        GameData.dictAbilityNumHits = new System.Collections.Generic.Dictionary<AbilityName, System.Collections.Generic.Dictionary<System.Int32, System.Int32>>();
        GameData.dictAbilityInfo = new System.Collections.Generic.Dictionary<AbilityName, System.String>();
        // A fresh list per call keeps registration order and prevents entries from an earlier call
        // from being repeated.
        GameData.listUseCreatureEnergyType = new System.Collections.Generic.List<AbilityName>();
        // Creature status stats.
        GameData.dictCreatureStatusDescription = new System.Collections.Generic.Dictionary<StatusEffect, System.String>();
        GameData.dictCreatureStatusReplaceType = new System.Collections.Generic.Dictionary<StatusEffect, StackingRule>();
        GameData.dictCreatureStatusSFXType = new System.Collections.Generic.Dictionary<StatusEffect, GameEventType>();
        // Created on each call alongside the other creature-status tables.
        GameData.dictCreatureStatusDelay = new System.Collections.Generic.Dictionary<StatusEffect, System.Int32>();
        GameData.dictCreatureStatusAtEndTick = new System.Collections.Generic.Dictionary<StatusEffect, System.Boolean>();
        GameData.dictCreatureStatusAtEveryTick = new System.Collections.Generic.Dictionary<StatusEffect, System.Boolean>();
        GameData.dictCreatureStatusAtTurnEnd = new System.Collections.Generic.Dictionary<StatusEffect, System.Boolean>();
        // Tile status stats.
        GameData.dictTileStatusDescription = new System.Collections.Generic.Dictionary<FountState, System.String>();
        GameData.dictTileStatusReplaceType = new System.Collections.Generic.Dictionary<FountState, StackingRule>();
        GameData.dictTileStatusSFXType = new System.Collections.Generic.Dictionary<FountState, GameEventType>();
        // Created on each call alongside the other tile-status tables.
        GameData.dictTileStatusDelay = new System.Collections.Generic.Dictionary<FountState, System.Int32>();
        GameData.dictTileStatusAtEndTick = new System.Collections.Generic.Dictionary<FountState, System.Boolean>();
        GameData.dictTileStatusAtEveryTick = new System.Collections.Generic.Dictionary<FountState, System.Boolean>();
        // Terrain stats.
        GameData.dictTerrainInfo = new System.Collections.Generic.Dictionary<TerrainType, System.String>();
        // Type stats.
        GameData.dictTypeAbilities = new System.Collections.Generic.Dictionary<TraitType, System.Collections.Generic.List<AbilityName>>();
        // Energy stats.
        GameData.energyColors = new System.Collections.Generic.Dictionary<ElementType, UnityEngine.Color>();
        // Both combo tables and energyRelated are rebuilt empty here and filled by direct Adds at
        // the end.
        GameData.energyCombo1 = new System.Collections.Generic.Dictionary<ElementType, ElementType>();
        GameData.energyCombo2 = new System.Collections.Generic.Dictionary<ElementType, ElementType>();
        GameData.energyRelated = new System.Collections.Generic.Dictionary<ElementType, System.Collections.Generic.List<ElementType>>();
        // Reloaded on each call, unlike the sprite dictionaries. If the asset is absent, the field
        // becomes null.
        GameData.emptySprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Sprite/Gui/gui_spr_empty");
        GameData.unknownSprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("Sprite/Gui/gui_spr_iconplayer");
        // The three-argument UnityEngine.Color constructor sets alpha to 1.
        GameData.buffed = new UnityEngine.Color(0.2f, 1f, 0.2f);
        GameData.debuffed = new UnityEngine.Color(1f, 0.2f, 0.2f);
        // Assigned the same literal on every call.
        GameData.defaultCreatureAbilities = "3E3F402F5F606135202122265C5D5E444142433E3B3C3D50474849443233343E5F60616226272859353637534A4B4C1A444546592324255C5354552C2C2D2E5C32333435444546201E1D1F3B2021224A1A1B1C325C5D5E472C2D2E4456575850292A2B235F6061205051526253545550595A5B5C35363756";
        // z is 0; x and y are both -200.
        GameData.removedPos = new UnityEngine.Vector3(-200f, -200f, 0f);
        // Each creature block names its species, from which the sprite file name is derived. If
        // two blocks name the same species, the second AddCreature throws an ArgumentException.
        // Each of these inner tables has the single key 1, for example a cost of 20 at key 1.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        // Most species share 50 health; the blocks for summoned species and the two Animancer
        // species store other values.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        // A base delay of 3 at key 1, the value most species use.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // The argument order here is cost, health, strength, armor, range, delay, as AddCreature
        // takes them.
        AddCreature(CreatureSpecies.Armadillo, dictCost, dictHealth, dictStrength, dictArmor, dictRange, dictDelay, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Machine, TraitType.Heavy, TraitType.Shell, TraitType.Scent_Track}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost2 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth2 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength2 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor2 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange2 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay2 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Beetle's traits map to Forest (Fertilize, Camouflage, Pitfall), Pincer (Armor_Rend,
        // Chokeslam, Vise_Grip), Winged (Take_Flight, Aerial_Assault, Wingflap_Flurry) and
        // Poisonous (Toxic_Secretion, Venom_Spit, Blinding_Acid).
        AddCreature(CreatureSpecies.Beetle, dictCost2, dictHealth2, dictStrength2, dictArmor2, dictRange2, dictDelay2, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Forest, TraitType.Pincer, TraitType.Winged, TraitType.Poisonous}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost3 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth3 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength3 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor3 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange3 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay3 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // For Bird_Pharaoh, AddCreature loads Sprite/Creature/cre_spr_bird_pharaoh and
        // cre_spr_bird_pharaoh_face, since ToLower turns "Bird_Pharaoh" into "bird_pharaoh". Its
        // traits map to Desert (Mirage, Soul_Swap, Sandstorm), Levitate (Arcane_Force,
        // Psychic_Slam, Dizzy_Spin), Summoner (Animate, Command, Dismiss) and Eagle_Eye (Glimpse,
        // Enhanced_Vision, Piercing_Gaze).
        AddCreature(CreatureSpecies.Bird_Pharaoh, dictCost3, dictHealth3, dictStrength3, dictArmor3, dictRange3, dictDelay3, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Desert, TraitType.Levitate, TraitType.Summoner, TraitType.Eagle_Eye}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost4 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth4 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength4 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor4 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange4 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay4 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Bull's Fire trait maps to a single ability, Wildfire, so its four traits give ten
        // abilities in total: Wildfire, plus Hooved (Trample, Hoofstomp, Charge), Roar
        // (Intimidate, Battle_Cry, Terrifying_Roar) and Breath (Desolation, Corrosive_Breath,
        // Impure_Belch).
        AddCreature(CreatureSpecies.Bull, dictCost4, dictHealth4, dictStrength4, dictArmor4, dictRange4, dictDelay4, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Fire, TraitType.Hooved, TraitType.Roar, TraitType.Breath}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost5 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth5 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength5 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor5 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange5 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay5 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Butterfly's traits map to Astral (Wrath_Of_Mars, Venusian_Blessing,
        // Mercury_APOSTROPHE_s_Haste), Musician (Song_Of_Soothing, Echoing_Melody, Lullaby),
        // Winged and Antenna (Seismic_Detection, Probing_Strike, Antenna_Tickle).
        AddCreature(CreatureSpecies.Butterfly, dictCost5, dictHealth5, dictStrength5, dictArmor5, dictRange5, dictDelay5, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Astral, TraitType.Musician, TraitType.Winged, TraitType.Antenna}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost6 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth6 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength6 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor6 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange6 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay6 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Satyr shares Forest with Beetle, Hooved with Bull, Musician with Butterfly and Summoner
        // with Bird_Pharaoh, so its twelve type abilities are all drawn from lists used by earlier
        // species.
        AddCreature(CreatureSpecies.Satyr, dictCost6, dictHealth6, dictStrength6, dictArmor6, dictRange6, dictDelay6, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Forest, TraitType.Hooved, TraitType.Musician, TraitType.Summoner}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost7 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth7 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength7 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor7 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange7 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay7 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Monkey's traits map to Machine, Stab_Weapon (Lunge, Doublestrike, Lacerate), Eagle_Eye
        // and Smash_Weapon (Sweeping_Smash, Crippling_Strike, Traumatic_Blow).
        AddCreature(CreatureSpecies.Monkey, dictCost7, dictHealth7, dictStrength7, dictArmor7, dictRange7, dictDelay7, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Machine, TraitType.Stab_Weapon, TraitType.Eagle_Eye, TraitType.Smash_Weapon}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost8 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        // Crow stores 30 health instead of the usual 50.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth8 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 30}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength8 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor8 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange8 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay8 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Crow's only trait is Summon, whose dictTypeAbilities entry is an empty list, so no trait
        // gives it any ability.
        AddCreature(CreatureSpecies.Crow, dictCost8, dictHealth8, dictStrength8, dictArmor8, dictRange8, dictDelay8, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Summon}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost9 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth9 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength9 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor9 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange9 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay9 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Dragon's traits map to Frost (Snowfall, Chill, Frostbite), Winged, Breath and Serpentine
        // (Shed_Skin, Constrict, Cobra_Strike).
        AddCreature(CreatureSpecies.Dragon, dictCost9, dictHealth9, dictStrength9, dictArmor9, dictRange9, dictDelay9, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Frost, TraitType.Winged, TraitType.Breath, TraitType.Serpentine}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost10 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        // Ent stores 30 health.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth10 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 30}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength10 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor10 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange10 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay10 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Ent, like Crow, lists only the Summon trait, whose ability list is empty.
        AddCreature(CreatureSpecies.Ent, dictCost10, dictHealth10, dictStrength10, dictArmor10, dictRange10, dictDelay10, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Summon}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost11 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth11 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 30}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength11 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor11 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange11 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        // Phoenix_Egg stores a base delay of 20, the largest of any species here; for comparison,
        // Opponent stores 15 and the rest store 3.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay11 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        // Phoenix_Egg has 30 health and only the Summon trait.
        AddCreature(CreatureSpecies.Phoenix_Egg, dictCost11, dictHealth11, dictStrength11, dictArmor11, dictRange11, dictDelay11, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Summon}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost12 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth12 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength12 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor12 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange12 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay12 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Frog's Sky trait maps to the single ability Gale; its other traits are Smash_Weapon,
        // Levitate and Breath.
        AddCreature(CreatureSpecies.Frog, dictCost12, dictHealth12, dictStrength12, dictArmor12, dictRange12, dictDelay12, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Sky, TraitType.Smash_Weapon, TraitType.Levitate, TraitType.Breath}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost13 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth13 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength13 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor13 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange13 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay13 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Golem's traits map to Desert, Elemental (Fission, Fusion, Dissolution), Heavy and
        // Smash_Weapon.
        AddCreature(CreatureSpecies.Golem, dictCost13, dictHealth13, dictStrength13, dictArmor13, dictRange13, dictDelay13, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Desert, TraitType.Elemental, TraitType.Heavy, TraitType.Smash_Weapon}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost14 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        // Hatchling stores 30 health.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth14 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 30}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength14 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor14 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange14 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay14 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Hatchling lists only Summon, so it has no trait abilities.
        AddCreature(CreatureSpecies.Hatchling, dictCost14, dictHealth14, dictStrength14, dictArmor14, dictRange14, dictDelay14, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Summon}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost15 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth15 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength15 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor15 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange15 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay15 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Hermit_Crab's Water trait maps to Downpour alone; it also has Pincer, Shell and Antenna.
        AddCreature(CreatureSpecies.Hermit_Crab, dictCost15, dictHealth15, dictStrength15, dictArmor15, dictRange15, dictDelay15, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Water, TraitType.Pincer, TraitType.Shell, TraitType.Antenna}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost16 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth16 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength16 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor16 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange16 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay16 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Hippogriff's traits are Sky (Gale), Winged, Hooved and Eagle_Eye.
        AddCreature(CreatureSpecies.Hippogriff, dictCost16, dictHealth16, dictStrength16, dictArmor16, dictRange16, dictDelay16, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Sky, TraitType.Winged, TraitType.Hooved, TraitType.Eagle_Eye}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost17 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth17 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength17 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor17 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange17 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay17 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Tiger's traits map to Frost, Roar, Levitate and Claw (Armor_Shredder, Slashing_Frenzy,
        // Maim).
        AddCreature(CreatureSpecies.Tiger, dictCost17, dictHealth17, dictStrength17, dictArmor17, dictRange17, dictDelay17, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Frost, TraitType.Roar, TraitType.Levitate, TraitType.Claw}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost18 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth18 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength18 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor18 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange18 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay18 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Jellyfish's traits map to Astral, Tentacle (Tentacle_Block, Radial_Sweep, Thrash),
        // Levitate and Poisonous.
        AddCreature(CreatureSpecies.Jellyfish, dictCost18, dictHealth18, dictStrength18, dictArmor18, dictRange18, dictDelay18, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Astral, TraitType.Tentacle, TraitType.Levitate, TraitType.Poisonous}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost19 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth19 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength19 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor19 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange19 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay19 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Lizard's traits are Fire (Wildfire), Poisonous, Claw and Smash_Weapon, giving ten type
        // abilities.
        AddCreature(CreatureSpecies.Lizard, dictCost19, dictHealth19, dictStrength19, dictArmor19, dictRange19, dictDelay19, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Fire, TraitType.Poisonous, TraitType.Claw, TraitType.Smash_Weapon}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost20 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth20 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength20 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor20 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange20 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay20 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Mermaid's traits are Water (Downpour), Serpentine, Musician and Stab_Weapon.
        AddCreature(CreatureSpecies.Mermaid, dictCost20, dictHealth20, dictStrength20, dictArmor20, dictRange20, dictDelay20, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Water, TraitType.Serpentine, TraitType.Musician, TraitType.Stab_Weapon}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost21 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth21 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength21 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor21 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange21 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay21 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Mole's Earth trait maps to Tectonics alone; its others are Claw, Scent_Track and
        // Sharp_Body (Prickly_Defense, Spine_Storm, Barbed_Bash).
        AddCreature(CreatureSpecies.Mole, dictCost21, dictHealth21, dictStrength21, dictArmor21, dictRange21, dictDelay21, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Earth, TraitType.Claw, TraitType.Scent_Track, TraitType.Sharp_Body}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost22 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        // Mummy stores 30 health.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth22 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 30}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength22 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor22 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange22 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay22 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Mummy lists only Summon.
        AddCreature(CreatureSpecies.Mummy, dictCost22, dictHealth22, dictStrength22, dictArmor22, dictRange22, dictDelay22, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Summon}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost23 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth23 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength23 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor23 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange23 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay23 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Octopus's traits map to Water, Slimy (Corrosive_Ooze, Splatter, Slippery_Coat), Tentacle
        // and Breath.
        AddCreature(CreatureSpecies.Octopus, dictCost23, dictHealth23, dictStrength23, dictArmor23, dictRange23, dictDelay23, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Water, TraitType.Slimy, TraitType.Tentacle, TraitType.Breath}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost24 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        // Opponent and Player are the two species that store 100 health.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth24 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 100}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength24 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor24 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange24 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        // Opponent stores a base delay of 15, while Player stores 3.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay24 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 15}};
        // Opponent's only trait is Animancer, which maps to the single ability Summon_Creature.
        AddCreature(CreatureSpecies.Opponent, dictCost24, dictHealth24, dictStrength24, dictArmor24, dictRange24, dictDelay24, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Animancer}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost25 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth25 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength25 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor25 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange25 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay25 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Phoenix's traits are Fire (Wildfire), Elemental, Summoner and Winged.
        AddCreature(CreatureSpecies.Phoenix, dictCost25, dictHealth25, dictStrength25, dictArmor25, dictRange25, dictDelay25, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Fire, TraitType.Elemental, TraitType.Summoner, TraitType.Winged}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost26 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        // Player stores 100 health, the same as Opponent.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth26 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 100}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength26 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor26 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange26 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay26 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Player, like Opponent, has only the Animancer trait, which maps to Summon_Creature. The
        // two blocks differ only in base delay.
        AddCreature(CreatureSpecies.Player, dictCost26, dictHealth26, dictStrength26, dictArmor26, dictRange26, dictDelay26, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Animancer}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost27 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth27 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength27 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor27 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange27 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay27 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Reindeer's traits map to Frost, Carnivore (Chomp, Go_For_The_Throat, Limb_From_Limb),
        // Hooved and Scent_Track.
        AddCreature(CreatureSpecies.Reindeer, dictCost27, dictHealth27, dictStrength27, dictArmor27, dictRange27, dictDelay27, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Frost, TraitType.Carnivore, TraitType.Hooved, TraitType.Scent_Track}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost28 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        // Soldier_Ant stores 30 health.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth28 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 30}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength28 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor28 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange28 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay28 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Soldier_Ant lists only Summon, so it has no trait abilities.
        AddCreature(CreatureSpecies.Soldier_Ant, dictCost28, dictHealth28, dictStrength28, dictArmor28, dictRange28, dictDelay28, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Summon}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost29 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth29 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength29 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor29 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange29 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay29 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Harpy's traits are Sky (Gale), Summoner, Stab_Weapon and Claw.
        AddCreature(CreatureSpecies.Harpy, dictCost29, dictHealth29, dictStrength29, dictArmor29, dictRange29, dictDelay29, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Sky, TraitType.Summoner, TraitType.Stab_Weapon, TraitType.Claw}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost30 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth30 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength30 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor30 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange30 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay30 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Scorpion's traits are Desert, Stab_Weapon, Sharp_Body and Pincer.
        AddCreature(CreatureSpecies.Scorpion, dictCost30, dictHealth30, dictStrength30, dictArmor30, dictRange30, dictDelay30, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Desert, TraitType.Stab_Weapon, TraitType.Sharp_Body, TraitType.Pincer}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost31 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth31 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength31 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor31 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange31 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay31 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Dinosaur's traits are Astral, Slimy, Roar and Carnivore.
        AddCreature(CreatureSpecies.Dinosaur, dictCost31, dictHealth31, dictStrength31, dictArmor31, dictRange31, dictDelay31, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Astral, TraitType.Slimy, TraitType.Roar, TraitType.Carnivore}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost32 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth32 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength32 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor32 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange32 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay32 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Snake's traits map to Decay (Masochistic_Fury, Blood_Pact, Vital_Reckoning), Poisonous,
        // Slimy and Serpentine.
        AddCreature(CreatureSpecies.Snake, dictCost32, dictHealth32, dictStrength32, dictArmor32, dictRange32, dictDelay32, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Decay, TraitType.Poisonous, TraitType.Slimy, TraitType.Serpentine}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost33 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth33 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength33 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor33 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange33 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay33 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Ant's traits are Machine, Poisonous, Summoner and Antenna.
        AddCreature(CreatureSpecies.Ant, dictCost33, dictHealth33, dictStrength33, dictArmor33, dictRange33, dictDelay33, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Machine, TraitType.Poisonous, TraitType.Summoner, TraitType.Antenna}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost34 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth34 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength34 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor34 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange34 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay34 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Centaur's traits are Decay, Hooved, Heavy and Stab_Weapon.
        AddCreature(CreatureSpecies.Centaur, dictCost34, dictHealth34, dictStrength34, dictArmor34, dictRange34, dictDelay34, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Decay, TraitType.Hooved, TraitType.Heavy, TraitType.Stab_Weapon}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost35 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth35 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength35 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor35 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange35 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay35 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Turtle's traits are Earth (Tectonics), Elemental, Slimy and Shell.
        AddCreature(CreatureSpecies.Turtle, dictCost35, dictHealth35, dictStrength35, dictArmor35, dictRange35, dictDelay35, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Earth, TraitType.Elemental, TraitType.Slimy, TraitType.Shell}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost36 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth36 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength36 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor36 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange36 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay36 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Venus_Flytrap's traits are Forest, Carnivore, Sharp_Body and Tentacle.
        AddCreature(CreatureSpecies.Venus_Flytrap, dictCost36, dictHealth36, dictStrength36, dictArmor36, dictRange36, dictDelay36, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Forest, TraitType.Carnivore, TraitType.Sharp_Body, TraitType.Tentacle}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost37 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth37 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength37 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor37 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange37 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay37 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Vulture's traits are Decay, Carnivore, Winged and Claw.
        AddCreature(CreatureSpecies.Vulture, dictCost37, dictHealth37, dictStrength37, dictArmor37, dictRange37, dictDelay37, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Decay, TraitType.Carnivore, TraitType.Winged, TraitType.Claw}), "scientificus namus", "Creature info goes here.");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost38 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 20}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictHealth38 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 50}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrength38 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictArmor38 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictRange38 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 6}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay38 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 3}};
        // Worm's traits are Earth, Heavy, Serpentine and Roar. This is the last of the 38
        // AddCreature calls, so each table dictCreatureX ends with 38 keys.
        AddCreature(CreatureSpecies.Worm, dictCost38, dictHealth38, dictStrength38, dictArmor38, dictRange38, dictDelay38, 0.3f, new System.Collections.Generic.List<TraitType>(new TraitType[]{TraitType.Earth, TraitType.Heavy, TraitType.Serpentine, TraitType.Roar}), "scientificus namus", "Creature info goes here.");
        // An ability named twice would make the second AddAbility throw an ArgumentException.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost39 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay39 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio39 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat39 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits39 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // The tables go to AddAbility as energyCost, delay, strengthRatio, flat and numHits. For
        // example, the last inner table here (value 1) goes to numHits.
        AddAbility(AbilityName.Fusion, dictCost39, dictDelay39, dictStrengthRatio39, dictFlat39, dictNumHits39, "$ merges with another $ creature, increasing its current and maximum health by the maximum health of the target $.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost40 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay40 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio40 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat40 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits40 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Dissolution has the same numbers as Fusion and is also listed under Elemental.
        AddAbility(AbilityName.Dissolution, dictCost40, dictDelay40, dictStrengthRatio40, dictFlat40, dictNumHits40, "$ destroys itself, refunding half of its summoning cost.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost41 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay41 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio41 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat41 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits41 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Aerial_Assault stores ratio 2 and flat 10, a pair many direct-attack abilities here
        // share. It is listed under Winged.
        AddAbility(AbilityName.Aerial_Assault, dictCost41, dictDelay41, dictStrengthRatio41, dictFlat41, dictNumHits41, "$ flies into the air and dives towards the target, dealing massive damage upon contact and suffering recoil damage.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost42 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay42 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio42 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat42 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits42 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Animate stores a delay of 10, double the common 5; Summon_Creature also stores 10. It is
        // listed under Summoner.
        AddAbility(AbilityName.Animate, dictCost42, dictDelay42, dictStrengthRatio42, dictFlat42, dictNumHits42, "$ summons a minion that can move and attack.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost43 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay43 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio43 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat43 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits43 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Antenna_Tickle stores all-zero ratio and flat with one hit and is listed under Antenna.
        AddAbility(AbilityName.Antenna_Tickle, dictCost43, dictDelay43, dictStrengthRatio43, dictFlat43, dictNumHits43, "$ tickles the target with its antennas, reducing their strength for 50 ticks.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost44 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay44 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio44 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat44 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits44 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // The `usesCreatureEnergy` argument is omitted, so the default false applies and
        // Arc_Lightning is not added to listUseCreatureEnergyType. Its info is string.Empty, and
        // no AddTypeAbilities list names it, so dictAbilityType has no key for it.
        AddAbility(AbilityName.Arc_Lightning, dictCost44, dictDelay44, dictStrengthRatio44, dictFlat44, dictNumHits44, string.Empty);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost45 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay45 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio45 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat45 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 30}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits45 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Arcane_Force stores ratio 0 with flat 30, one of the abilities whose stored amount is
        // flat alone; Corrosive_Ooze, Desolation and Psychic_Slam store the same pair. It is
        // listed under Levitate.
        AddAbility(AbilityName.Arcane_Force, dictCost45, dictDelay45, dictStrengthRatio45, dictFlat45, dictNumHits45, "$ levitates the target and tosses them in a given direction.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost46 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay46 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio46 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat46 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits46 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Armor_Rend stores ratio 2 and flat 10 and is listed under Pincer.
        AddAbility(AbilityName.Armor_Rend, dictCost46, dictDelay46, dictStrengthRatio46, dictFlat46, dictNumHits46, "$'s pincers pierce the target's armor, reducing it by 5 for 50 ticks.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost47 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay47 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio47 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat47 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits47 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        // Armor_Shredder stores ratio 1, flat 0 and numHits 5, matching the five hits its text
        // states. It is listed under Claw.
        AddAbility(AbilityName.Armor_Shredder, dictCost47, dictDelay47, dictStrengthRatio47, dictFlat47, dictNumHits47, "$'s claws tear into the target's armor, reducing it by 1 for 50 ticks.  Hits 5 times.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost48 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay48 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        // Automate's strength ratio is Int32.MinValue rather than one of the usual 0, 1 or 2;
        // Frostbite stores the same.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio48 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, System.Int32.MinValue}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat48 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits48 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Automate passes true, so it joins listUseCreatureEnergyType. It is listed under Machine.
        AddAbility(AbilityName.Automate, dictCost48, dictDelay48, dictStrengthRatio48, dictFlat48, dictNumHits48, "$ repeats the last attribute ability that they used.  The cost of the ability is paid with steam instead of chi.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost49 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay49 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio49 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat49 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits49 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Barbed_Bash stores ratio 2 and flat 10 and is listed under Sharp_Body.
        AddAbility(AbilityName.Barbed_Bash, dictCost49, dictDelay49, dictStrengthRatio49, dictFlat49, dictNumHits49, "$ smashes its spikes into the target, dealing damage.", false);
        // This ability and Infuse_Fount store an energy cost of 0 at key 1.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost50 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay50 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio50 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat50 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits50 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Basic_Attack stores ratio 1, flat 0 and one hit, and passes true for
        // `usesCreatureEnergy`. It is one of the three abilities in the TraitType.None list, which
        // no creature's trait list names.
        AddAbility(AbilityName.Basic_Attack, dictCost50, dictDelay50, dictStrengthRatio50, dictFlat50, dictNumHits50, "$ attacks a target, dealing damage equal to $'s strength.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost51 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay51 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio51 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat51 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits51 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Battle_Cry stores zero ratio and flat and is listed under Roar.
        AddAbility(AbilityName.Battle_Cry, dictCost51, dictDelay51, dictStrengthRatio51, dictFlat51, dictNumHits51, "$'s inspiring roar increases the strength of surrounding creatures.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost52 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay52 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio52 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat52 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits52 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Blinding_Acid is listed under Poisonous and stores zero ratio and flat.
        AddAbility(AbilityName.Blinding_Acid, dictCost52, dictDelay52, dictStrengthRatio52, dictFlat52, dictNumHits52, "$ spits acid that blinds the target for 50 ticks.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost53 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay53 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio53 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat53 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits53 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Blood_Pact passes true, so it is added to listUseCreatureEnergyType. It is listed under
        // Decay.
        AddAbility(AbilityName.Blood_Pact, dictCost53, dictDelay53, dictStrengthRatio53, dictFlat53, dictNumHits53, "$ forms a bond with another unbonded allied creature.  Bonded creatures split any damage they take equally with each other.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost54 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay54 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio54 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat54 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits54 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Blood_Scent stores ratio 2 and flat 10 and is listed under Scent_Track.
        AddAbility(AbilityName.Blood_Scent, dictCost54, dictDelay54, dictStrengthRatio54, dictFlat54, dictNumHits54, "$ scratches the target, causing them to bleed.  $ can now see this creature as long as the bleeding continues.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost55 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay55 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio55 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat55 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits55 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Body_Slam stores ratio 2 and flat 10 and is listed under Heavy.
        AddAbility(AbilityName.Body_Slam, dictCost55, dictDelay55, dictStrengthRatio55, dictFlat55, dictNumHits55, "$ slams into the target creature, paralyzing it and causing massive damage.  $ suffers recoil damage from this attack.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost56 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay56 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio56 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat56 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits56 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Boil passes true and is listed under Machine alongside Railroad and Automate, which also
        // pass true.
        AddAbility(AbilityName.Boil, dictCost56, dictDelay56, dictStrengthRatio56, dictFlat56, dictNumHits56, "$ gathers water from a nearby tile with aquatic terrain.  The water is boiled, giving $ 20 units of steam.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost57 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay57 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio57 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat57 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits57 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Calcify stores zero ratio and flat and is listed under Shell.
        AddAbility(AbilityName.Calcify, dictCost57, dictDelay57, dictStrengthRatio57, dictFlat57, dictNumHits57, "$ increases its armor by 5 for 50 ticks.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost58 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay58 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio58 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat58 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits58 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Camouflage passes true. It is the second entry in the Forest list.
        AddAbility(AbilityName.Camouflage, dictCost58, dictDelay58, dictStrengthRatio58, dictFlat58, dictNumHits58, "$ enters Stealth 3 for 50 ticks, becoming visible from 3 tiles away.  In forested terrain, $ is invisible (Stealth 0) until contacted by an enemy creature.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost59 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay59 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio59 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat59 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits59 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Charge stores ratio 2 with flat 0 and is listed under Hooved.
        AddAbility(AbilityName.Charge, dictCost59, dictDelay59, dictStrengthRatio59, dictFlat59, dictNumHits59, "$ steps back one tile, then charges in a line.  If $ hits a creature during their charge, $ deals damage based on the distance traveled (+5 damage per tile) and takes recoil damage.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost60 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay60 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio60 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat60 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits60 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Chill passes true and is listed under Frost with Snowfall and Frostbite, which also pass
        // true.
        AddAbility(AbilityName.Chill, dictCost60, dictDelay60, dictStrengthRatio60, dictFlat60, dictNumHits60, "$ chills creatures on the targeted tiles, giving 2 frost stacks if the target is on cold terrain, and 1 stack otherwise.  Frost stacks reduce a creature's movement points by 1, and the creature loses 1 stack per turn when not on snowy terrain.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost61 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay61 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio61 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat61 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits61 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Chokeslam stores ratio 2 and flat 10 and is listed under Pincer.
        AddAbility(AbilityName.Chokeslam, dictCost61, dictDelay61, dictStrengthRatio61, dictFlat61, dictNumHits61, "$ grabs the target with their pincers, slamming them into the ground.  The two creatures switch tiles.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost62 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay62 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio62 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat62 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits62 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Chomp stores ratio 2 and flat 10 and is listed under Carnivore.
        AddAbility(AbilityName.Chomp, dictCost62, dictDelay62, dictStrengthRatio62, dictFlat62, dictNumHits62, "$ tears into the target's flesh, recovering health equal to half of the damage dealt.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost63 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay63 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio63 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat63 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits63 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Cobra_Strike stores ratio 2 and flat 10 and is listed under Serpentine.
        AddAbility(AbilityName.Cobra_Strike, dictCost63, dictDelay63, dictStrengthRatio63, dictFlat63, dictNumHits63, "$ lunges at a distant target, dealing damage without moving to another tile.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost64 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay64 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio64 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat64 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits64 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Like Arc_Lightning, this call omits `usesCreatureEnergy`, so it defaults to false.
        // Command is listed under Summoner.
        AddAbility(AbilityName.Command, dictCost64, dictDelay64, dictStrengthRatio64, dictFlat64, dictNumHits64, "NOT YET IMPLEMENTED");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost65 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay65 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio65 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat65 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits65 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 4}};
        // Constrict stores ratio 1, flat 0 and four hits, matching the hit count in its text. It
        // is listed under Serpentine.
        AddAbility(AbilityName.Constrict, dictCost65, dictDelay65, dictStrengthRatio65, dictFlat65, dictNumHits65, "$ wraps their body around the target, crushing and immobilizing them for 30 ticks.  Hits 4 times.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost66 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay66 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio66 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat66 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits66 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        // Corrosive_Breath stores ratio 0, flat 5 and five hits; Spine_Storm stores the same
        // triple. It is listed under Breath.
        AddAbility(AbilityName.Corrosive_Breath, dictCost66, dictDelay66, dictStrengthRatio66, dictFlat66, dictNumHits66, "$ breathes in a line, corroding the armor of all creatures hit for 50 ticks.  Hits 5 times, reducing armor by 1 per hit.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost67 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay67 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio67 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat67 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 30}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits67 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Corrosive_Ooze stores ratio 0 with flat 30 and is listed under Slimy.
        AddAbility(AbilityName.Corrosive_Ooze, dictCost67, dictDelay67, dictStrengthRatio67, dictFlat67, dictNumHits67, "$ launches acidic slime at the target, reducing their armor by 5 for 50 ticks.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost68 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay68 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio68 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat68 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits68 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Crippling_Strike stores ratio 2 and flat 10 and is listed under Smash_Weapon.
        AddAbility(AbilityName.Crippling_Strike, dictCost68, dictDelay68, dictStrengthRatio68, dictFlat68, dictNumHits68, "$ smashes the target, immobilizing them for 30 ticks.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost69 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay69 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio69 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat69 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 30}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits69 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Desolation stores ratio 0 with flat 30 and is listed under Breath.
        AddAbility(AbilityName.Desolation, dictCost69, dictDelay69, dictStrengthRatio69, dictFlat69, dictNumHits69, "$ unleashes their breath in a cone, dealing damage to all creatures.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost70 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay70 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio70 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat70 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits70 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // This call omits `usesCreatureEnergy` (default false). Dismiss is listed under Summoner.
        AddAbility(AbilityName.Dismiss, dictCost70, dictDelay70, dictStrengthRatio70, dictFlat70, dictNumHits70, "NOT YET IMPLEMENTED");
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost71 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay71 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio71 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat71 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits71 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 4}};
        // Dizzy_Spin stores ratio 0, flat 10 and four hits and is listed under Levitate.
        AddAbility(AbilityName.Dizzy_Spin, dictCost71, dictDelay71, dictStrengthRatio71, dictFlat71, dictNumHits71, "$ levitates the target and spins them rapidly, dealing damage and confusing them for 2 turns.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost72 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay72 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio72 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat72 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits72 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Dodge stores string.Empty as its info, and no type list names it, so dictAbilityType
        // gets no key for it.
        AddAbility(AbilityName.Dodge, dictCost72, dictDelay72, dictStrengthRatio72, dictFlat72, dictNumHits72, string.Empty, false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost73 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay73 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio73 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat73 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits73 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Doublestrike stores ratio 2, flat 10 and numHits 1, and is listed under Stab_Weapon.
        AddAbility(AbilityName.Doublestrike, dictCost73, dictDelay73, dictStrengthRatio73, dictFlat73, dictNumHits73, "$ stabs the target twice in quick succession.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost74 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay74 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio74 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat74 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits74 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Downpour passes true and is the only ability in the Water list.
        AddAbility(AbilityName.Downpour, dictCost74, dictDelay74, dictStrengthRatio74, dictFlat74, dictNumHits74, "$ calls rain onto an area, changing the terrain.  Burning tiles and burning units on those tiles will be extinguished.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost75 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay75 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio75 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat75 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits75 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Echoing_Melody stores zero ratio and flat and is listed under Musician.
        AddAbility(AbilityName.Echoing_Melody, dictCost75, dictDelay75, dictStrengthRatio75, dictFlat75, dictNumHits75, "$ plays a song that confuses nearby creatures for 2 turns each.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost76 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay76 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio76 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat76 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits76 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Fission is listed under Elemental with Fusion and Dissolution, and all three store
        // identical numbers.
        AddAbility(AbilityName.Fission, dictCost76, dictDelay76, dictStrengthRatio76, dictFlat76, dictNumHits76, "$ splits into two.  Each resulting $ has half of the original's current and maximum health.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost77 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay77 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio77 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat77 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits77 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Elusion has empty info and appears in no type list.
        AddAbility(AbilityName.Elusion, dictCost77, dictDelay77, dictStrengthRatio77, dictFlat77, dictNumHits77, string.Empty, false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost78 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay78 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio78 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat78 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits78 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Enhanced_Vision stores zero ratio and flat and is listed under Eagle_Eye.
        AddAbility(AbilityName.Enhanced_Vision, dictCost78, dictDelay78, dictStrengthRatio78, dictFlat78, dictNumHits78, "$ increases its vision range by 3 for 50 ticks.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost79 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay79 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio79 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat79 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits79 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Fertilize passes true and is the first entry in the Forest list.
        AddAbility(AbilityName.Fertilize, dictCost79, dictDelay79, dictStrengthRatio79, dictFlat79, dictNumHits79, "$ fertilizes an area, causing a forest to grow and changing the terrain.  Forest type creatures gain stealth while in the forest.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost80 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay80 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio80 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat80 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits80 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Tectonics passes true and is the only ability in the Earth list.
        AddAbility(AbilityName.Tectonics, dictCost80, dictDelay80, dictStrengthRatio80, dictFlat80, dictNumHits80, "$ causes a mountain to rise on this tile, destroying any existing terrain and forcing non-Earth type creatures to stop moving when they move onto the mountain tile.  Does not work on Sea tiles, Beach tiles, or tiles that have a creature on them.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost81 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay81 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio81 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, System.Int32.MinValue}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat81 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits81 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Frostbite passes true and stores an Int32.MinValue ratio like Automate. Its text gives
        // the fraction as 1/(5 - stacks), so 4 stacks would read as 1/1; that fraction is not
        // stored in these tables.
        AddAbility(AbilityName.Frostbite, dictCost81, dictDelay81, dictStrengthRatio81, dictFlat81, dictNumHits81, "$ removes a fraction of the target's health (including its max health) based on its frost stacks, ignoring armor.  The fraction is equal to 1 / (5-stacks), up to 4 stacks.  After taking damage, half of the target's Frost stacks are removed.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost82 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay82 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio82 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat82 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits82 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Gale passes true and is the only ability in the Sky list.
        AddAbility(AbilityName.Gale, dictCost82, dictDelay82, dictStrengthRatio82, dictFlat82, dictNumHits82, "$ causes wind to blow in a line.  Moving in the direction of the wind costs 1 less movement point, while moving against the wind costs 1 more movement point.  Gales will spread wildfires and sandstorms along the path of the wind.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost83 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay83 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio83 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat83 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits83 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Glimpse stores zero ratio and flat and is listed under Eagle_Eye.
        AddAbility(AbilityName.Glimpse, dictCost83, dictDelay83, dictStrengthRatio83, dictFlat83, dictNumHits83, "$ gains vision in a target area until its next movement phase.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost84 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay84 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio84 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat84 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits84 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Go_For_The_Throat stores ratio 2 with flat 0 and is listed under Carnivore.
        AddAbility(AbilityName.Go_For_The_Throat, dictCost84, dictDelay84, dictStrengthRatio84, dictFlat84, dictNumHits84, "$ attempts a fatal blow.  If the target's current health is less than 50% of their maximum health, they are killed with true damage; otherwise, normal damage is dealt.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost85 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay85 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio85 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat85 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits85 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 4}};
        // Hoofstomp stores ratio 1, flat 0 and four hits, matching its text, and is listed under
        // Hooved.
        AddAbility(AbilityName.Hoofstomp, dictCost85, dictDelay85, dictStrengthRatio85, dictFlat85, dictNumHits85, "$ stomps the target repeatedly with their hooves.  Hits 4 times, and paralyzes the target for 10 ticks.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost86 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay86 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio86 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat86 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits86 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Impure_Belch stores zero ratio and flat and is listed under Breath.
        AddAbility(AbilityName.Impure_Belch, dictCost86, dictDelay86, dictStrengthRatio86, dictFlat86, dictNumHits86, "$ spews foul breath towards a targeted area, poisoning all creatures within for 15 ticks.", false);
        // Infuse_Fount stores a cost of 0 at key 1. The cost formula in its text, (current yield +
        // 1) * 10, which would be 30 at yield 2, is not computed here.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost87 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay87 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio87 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat87 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits87 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Infuse_Fount passes false and sits in the TraitType.None list with Basic_Attack and
        // Movement.
        AddAbility(AbilityName.Infuse_Fount, dictCost87, dictDelay87, dictStrengthRatio87, dictFlat87, dictNumHits87, "$ infuses a fount with chi, increasing its yield by 1 per tick.  The cost is equal to (current yield + 1) * 10.  The type of produced chi changes to the type you spend.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost88 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay88 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio88 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat88 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits88 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Intimidate stores zero ratio and flat and is listed under Roar.
        AddAbility(AbilityName.Intimidate, dictCost88, dictDelay88, dictStrengthRatio88, dictFlat88, dictNumHits88, "$ roars ferociously, reducing the target's strength for 50 ticks.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost89 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay89 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio89 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat89 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits89 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Lacerate stores ratio 2 and flat 10 and is listed under Stab_Weapon.
        AddAbility(AbilityName.Lacerate, dictCost89, dictDelay89, dictStrengthRatio89, dictFlat89, dictNumHits89, "$ punctures the target, dealing damage and causing the target to bleed for 30 ticks.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost90 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay90 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio90 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat90 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits90 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Limb_From_Limb stores ratio 2 and flat 10 and is listed under Carnivore.
        AddAbility(AbilityName.Limb_From_Limb, dictCost90, dictDelay90, dictStrengthRatio90, dictFlat90, dictNumHits90, "$ dismembers the target, reducing both its current and maximum health.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost91 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay91 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio91 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat91 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits91 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Lullaby stores zero ratio and flat and is listed under Musician.
        AddAbility(AbilityName.Lullaby, dictCost91, dictDelay91, dictStrengthRatio91, dictFlat91, dictNumHits91, "$ plays a melody that puts the target to sleep for 50 ticks.  The target awakes upon taking damage.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost92 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay92 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio92 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat92 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits92 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Lunge stores ratio 2 and flat 10 and is the first entry in the Stab_Weapon list.
        AddAbility(AbilityName.Lunge, dictCost92, dictDelay92, dictStrengthRatio92, dictFlat92, dictNumHits92, "$ lunges with their weapon, dealing damage to all creatures in a line.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost93 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay93 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio93 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat93 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits93 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        // Maim stores ratio 1, flat 0 and five hits, the same triple as Armor_Shredder and
        // Slashing_Frenzy, which share the Claw list with it.
        AddAbility(AbilityName.Maim, dictCost93, dictDelay93, dictStrengthRatio93, dictFlat93, dictNumHits93, "$ claws at the target, dealing damage and causing the target to bleed.  Hits 5 times.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost94 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay94 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio94 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat94 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits94 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Manhunt stores zero ratio and flat and is listed under Scent_Track.
        AddAbility(AbilityName.Manhunt, dictCost94, dictDelay94, dictStrengthRatio94, dictFlat94, dictNumHits94, "$ finds the scent of the enemy Animancer, revealing them on the map until their next move.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost95 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay95 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio95 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat95 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits95 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Wrath_Of_Mars passes true and is the first entry in the Astral list.
        AddAbility(AbilityName.Wrath_Of_Mars, dictCost95, dictDelay95, dictStrengthRatio95, dictFlat95, dictNumHits95, "$ calls upon the god of war, doubling the strength of all targeted creatures until their next attack.  If $ has the Wrath of Mars status, the cost of this ability is halved.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost96 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        // Masochistic_Fury stores a delay of 0, the only ability here with that value.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay96 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio96 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat96 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits96 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Masochistic_Fury passes true and is listed under Decay.
        AddAbility(AbilityName.Masochistic_Fury, dictCost96, dictDelay96, dictStrengthRatio96, dictFlat96, dictNumHits96, "$ goes into a bloody frenzy, halving both its current health and the total delay of this turn.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost97 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay97 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio97 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat97 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits97 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Mercury_APOSTROPHE_s_Haste passes true and is listed under Astral. The same odd
        // identifier is also a StatusEffect member, registered with AddCreatureStatus.
        AddAbility(AbilityName.Mercury_APOSTROPHE_s_Haste, dictCost97, dictDelay97, dictStrengthRatio97, dictFlat97, dictNumHits97, "$ calls upon the god of swiftness, buffing all targeted creatures.  This buff causes all terrain to cost 1 less movement point during the creature's next movement step.  If $ has the Mercury's Haste status, the cost of this ability is halved.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost98 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay98 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio98 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat98 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits98 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Metabolize has empty info and appears in no type list.
        AddAbility(AbilityName.Metabolize, dictCost98, dictDelay98, dictStrengthRatio98, dictFlat98, dictNumHits98, string.Empty, false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost99 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay99 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio99 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat99 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits99 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Mirage passes true and is the first entry in the Desert list. StatusEffect.Mirage is
        // registered separately among the creature statuses.
        AddAbility(AbilityName.Mirage, dictCost99, dictDelay99, dictStrengthRatio99, dictFlat99, dictNumHits99, "$ creates an image of itself that is permanently confused and cannot use abilities.  To the enemy, this image appears identical to $, but will disappear upon taking damage.", true);
        // Both the energy cost and the second table use Int32.MinValue here, and Summon_Creature
        // below also uses it for its cost.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost100 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, System.Int32.MinValue}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay100 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, System.Int32.MinValue}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio100 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat100 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits100 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Movement passes false and is the third ability in the TraitType.None list.
        AddAbility(AbilityName.Movement, dictCost100, dictDelay100, dictStrengthRatio100, dictFlat100, dictNumHits100, "$ moves along a path of tiles.  Moving to each tile increases the movement's total delay cost by that tile's terrain cost.  The total delay cost cannot exceed $'s total movement points.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost101 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay101 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio101 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat101 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits101 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Piercing_Gaze stores zero ratio and flat and is listed under Eagle_Eye.
        AddAbility(AbilityName.Piercing_Gaze, dictCost101, dictDelay101, dictStrengthRatio101, dictFlat101, dictNumHits101, "$ gazes in a straight line until its next movement phase, viewing all targeted tiles and detecting stealthed creatures on these tiles.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost102 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay102 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio102 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat102 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits102 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Pitfall passes true and is listed under Forest. FountState.Pitfall is a separate tile
        // status.
        AddAbility(AbilityName.Pitfall, dictCost102, dictDelay102, dictStrengthRatio102, dictFlat102, dictNumHits102, "$ places a trap on the targeted tile.  Enemies that step on the trap are immobilized for 50 ticks.  This trap is invisible if placed on a forested tile.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost103 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay103 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio103 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat103 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits103 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Prickly_Defense stores zero ratio and flat and is listed under Sharp_Body.
        // StatusEffect.Prickly_Defense is a separate creature status.
        AddAbility(AbilityName.Prickly_Defense, dictCost103, dictDelay103, dictStrengthRatio103, dictFlat103, dictNumHits103, "$ braces itself for an enemy's attack.  This causes the next creature that contacts $ to bleed for 30 ticks.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost104 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay104 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio104 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat104 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits104 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Probing_Strike stores ratio 2 and flat 10 and is listed under Antenna.
        AddAbility(AbilityName.Probing_Strike, dictCost104, dictDelay104, dictStrengthRatio104, dictFlat104, dictNumHits104, "$ detects the target's weak spot and attacks, bypassing their armor.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost105 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay105 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio105 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat105 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 30}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits105 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Psychic_Slam stores ratio 0 with flat 30 and is listed under Levitate.
        AddAbility(AbilityName.Psychic_Slam, dictCost105, dictDelay105, dictStrengthRatio105, dictFlat105, dictNumHits105, "$ raises the target into the air and slams them into the ground, paralyzing them for 10 ticks.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost106 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay106 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio106 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat106 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits106 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Radial_Sweep stores ratio 2 and flat 10 and is listed under Tentacle.
        AddAbility(AbilityName.Radial_Sweep, dictCost106, dictDelay106, dictStrengthRatio106, dictFlat106, dictNumHits106, "$ swings its tentacles around, damaging every adjacent creature and pushing them one tile away.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost107 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay107 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio107 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat107 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits107 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Railroad passes true and is the first entry in the Machine list.
        AddAbility(AbilityName.Railroad, dictCost107, dictDelay107, dictStrengthRatio107, dictFlat107, dictNumHits107, "$ constructs railroads between the targeted tiles.  If a creature has steam stacks, moving along a railroad will consume 1 stack of steam and cost 1 movement point per tile.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost108 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay108 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio108 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat108 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits108 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Sandstorm passes true and is listed under Desert. FountState.Sandstorm is a separate
        // tile status.
        AddAbility(AbilityName.Sandstorm, dictCost108, dictDelay108, dictStrengthRatio108, dictFlat108, dictNumHits108, "$ summons a raging sandstorm.  Creatures inside the sandstorm are invisible and have zero vision range.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost109 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay109 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio109 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat109 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits109 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Seismic_Detection stores zero ratio and flat and is listed under Antenna.
        AddAbility(AbilityName.Seismic_Detection, dictCost109, dictDelay109, dictStrengthRatio109, dictFlat109, dictNumHits109, "$ reads the vibrations of the ground and detects the nearest unseen fount tile.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost110 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay110 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio110 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat110 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits110 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Shed_Skin stores zero ratio and flat and is listed under Serpentine.
        AddAbility(AbilityName.Shed_Skin, dictCost110, dictDelay110, dictStrengthRatio110, dictFlat110, dictNumHits110, "$ sheds off its old skin, removing the following debuffs: Immobilized, Reduced Armor, Bleeding, Burning, Poisoned.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost111 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay111 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio111 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat111 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits111 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Shell_Shield stores zero ratio and flat and is listed under Shell.
        AddAbility(AbilityName.Shell_Shield, dictCost111, dictDelay111, dictStrengthRatio111, dictFlat111, dictNumHits111, "$ shields itself, protecting itself from all damage taken on the next contact attack.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost112 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay112 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio112 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat112 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits112 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Shove stores ratio 2 and flat 10 and is listed under Heavy.
        AddAbility(AbilityName.Shove, dictCost112, dictDelay112, dictStrengthRatio112, dictFlat112, dictNumHits112, "$ shoves the target 3 squares away, traveling with them.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost113 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay113 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio113 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat113 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits113 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        // Slashing_Frenzy stores ratio 1, flat 0 and five hits and is listed under Claw.
        AddAbility(AbilityName.Slashing_Frenzy, dictCost113, dictDelay113, dictStrengthRatio113, dictFlat113, dictNumHits113, "$ slashes furiously around them, dealing damage to all adjacent creatures.  Hits each creature 5 times.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost114 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay114 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio114 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat114 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits114 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Slippery_Coat stores zero ratio and flat and is listed under Slimy.
        AddAbility(AbilityName.Slippery_Coat, dictCost114, dictDelay114, dictStrengthRatio114, dictFlat114, dictNumHits114, "$ covers itself in slime, causing the next contact attack to slip off and deal recoil damage to the attacker.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost115 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay115 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio115 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat115 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits115 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Sniff_Out stores zero ratio and flat and is listed under Scent_Track.
        AddAbility(AbilityName.Sniff_Out, dictCost115, dictDelay115, dictStrengthRatio115, dictFlat115, dictNumHits115, "$ sniffs the air, detecting the nearest creature.  This creature is visible until its next movement step.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost116 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay116 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio116 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat116 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits116 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Snowfall passes true and is the first entry in the Frost list.
        AddAbility(AbilityName.Snowfall, dictCost116, dictDelay116, dictStrengthRatio116, dictFlat116, dictNumHits116, "$ causes snow to fall on a given area, changing the terrain.  Frost creatures can move through snowy tiles at a lower movement cost.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost117 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay117 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio117 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat117 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits117 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Song_Of_Soothing stores zero ratio and flat and is the first entry in the Musician list.
        AddAbility(AbilityName.Song_Of_Soothing, dictCost117, dictDelay117, dictStrengthRatio117, dictFlat117, dictNumHits117, "$ soothes the target with music, causing them to gain 1 health per ticks for 50 ticks.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost118 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay118 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio118 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat118 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits118 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Soul_Swap passes true and is listed under Desert.
        AddAbility(AbilityName.Soul_Swap, dictCost118, dictDelay118, dictStrengthRatio118, dictFlat118, dictNumHits118, "$ switches locations with an allied creature.  The enemy cannot detect the switch until they damage one of the creatures.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost119 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay119 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio119 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat119 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits119 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        // Spine_Storm stores ratio 0, flat 5 and five hits and is listed under Sharp_Body.
        AddAbility(AbilityName.Spine_Storm, dictCost119, dictDelay119, dictStrengthRatio119, dictFlat119, dictNumHits119, "$ shoots a flurry of spikes around them, damaging all creatures in the target area.  Hits 5 times.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost120 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay120 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio120 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat120 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits120 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Splatter stores zero ratio and flat and is listed under Slimy.
        AddAbility(AbilityName.Splatter, dictCost120, dictDelay120, dictStrengthRatio120, dictFlat120, dictNumHits120, "$ shoots slime over a targeted area, immobilizing creatures within for 20 ticks.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost121 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay121 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio121 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat121 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits121 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Static_Shock has empty info, passes false and appears in no type list.
        AddAbility(AbilityName.Static_Shock, dictCost121, dictDelay121, dictStrengthRatio121, dictFlat121, dictNumHits121, string.Empty, false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost122 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay122 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio122 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat122 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits122 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Steadfast stores zero ratio and flat and is listed under Heavy.
        AddAbility(AbilityName.Steadfast, dictCost122, dictDelay122, dictStrengthRatio122, dictFlat122, dictNumHits122, "$ plants themselves firmly on the ground, preventing any movement by the abilities of other creatures.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost123 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, System.Int32.MinValue}};
        // Summon_Creature stores a delay of 10, the same as Animate.
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay123 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio123 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat123 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits123 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Summon_Creature passes true and is the only ability in the Animancer list, the trait
        // that Opponent and Player carry.
        AddAbility(AbilityName.Summon_Creature, dictCost123, dictDelay123, dictStrengthRatio123, dictFlat123, dictNumHits123, "$ summons a creature to battle.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost124 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay124 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio124 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat124 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits124 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Supercharge has empty info and appears in no type list.
        AddAbility(AbilityName.Supercharge, dictCost124, dictDelay124, dictStrengthRatio124, dictFlat124, dictNumHits124, string.Empty, false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost125 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay125 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio125 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat125 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits125 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Sweeping_Smash stores ratio 2 and flat 10 and is listed under Smash_Weapon.
        AddAbility(AbilityName.Sweeping_Smash, dictCost125, dictDelay125, dictStrengthRatio125, dictFlat125, dictNumHits125, "$ swings their weapon, damaging adjacent creatures in an arc around them.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost126 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay126 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio126 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat126 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits126 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Take_Flight stores zero ratio and flat and is the first entry in the Winged list.
        AddAbility(AbilityName.Take_Flight, dictCost126, dictDelay126, dictStrengthRatio126, dictFlat126, dictNumHits126, "$ flies into the air.  Their next movement costs 2 movement points per tile, regardless of terrain.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost127 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay127 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio127 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat127 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits127 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Tentacle_Block stores zero ratio and flat and is listed under Tentacle.
        AddAbility(AbilityName.Tentacle_Block, dictCost127, dictDelay127, dictStrengthRatio127, dictFlat127, dictNumHits127, "$ is only damaged by 1/8 of their maximum health, by the next attack that deals greater than that amount of damage.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost128 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay128 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio128 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat128 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits128 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Terrifying_Roar stores zero ratio and flat and is listed under Roar.
        AddAbility(AbilityName.Terrifying_Roar, dictCost128, dictDelay128, dictStrengthRatio128, dictFlat128, dictNumHits128, "$ unleashes a bloodcurdling roar, causing all adjacent enemies to flee 1 tile away.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost129 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay129 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio129 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat129 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits129 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 4}};
        // Thrash stores ratio 1, flat 0 and four hits, matching its text, and is listed under
        // Tentacle.
        AddAbility(AbilityName.Thrash, dictCost129, dictDelay129, dictStrengthRatio129, dictFlat129, dictNumHits129, "$ thrashes the target creature multiple times with their tentacles.  Hits 4 times.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost130 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay130 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio130 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat130 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits130 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Toxic_Secretion stores zero ratio and flat and is listed under Poisonous.
        AddAbility(AbilityName.Toxic_Secretion, dictCost130, dictDelay130, dictStrengthRatio130, dictFlat130, dictNumHits130, "$ secretes a toxin, causing the next contact attack by or against this creature to poison the target for 15 ticks.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost131 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay131 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio131 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat131 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits131 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Trample stores ratio 2 and flat 10 and is listed under Hooved.
        AddAbility(AbilityName.Trample, dictCost131, dictDelay131, dictStrengthRatio131, dictFlat131, dictNumHits131, "$ gains the ability to trample over all creatures during their next movement phase.  Creatures take damage when trampled, a maximum of once per turn.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost132 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay132 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio132 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat132 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits132 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Traumatic_Blow stores ratio 2 and flat 10 and is listed under Smash_Weapon.
        AddAbility(AbilityName.Traumatic_Blow, dictCost132, dictDelay132, dictStrengthRatio132, dictFlat132, dictNumHits132, "$ smashes the target's head, causing them to become confused for their next 2 turns.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost133 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay133 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio133 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat133 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits133 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Venom_Spit stores zero ratio and flat and is listed under Poisonous.
        AddAbility(AbilityName.Venom_Spit, dictCost133, dictDelay133, dictStrengthRatio133, dictFlat133, dictNumHits133, "$ spits a deadly toxin at the taret creature, causing them to become poisoned for 15 ticks.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost134 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay134 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio134 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat134 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits134 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Venusian_Blessing passes true and is listed under Astral.
        AddAbility(AbilityName.Venusian_Blessing, dictCost134, dictDelay134, dictStrengthRatio134, dictFlat134, dictNumHits134, "$ calls upon the goddess of love, doubling the armor of all targeted creatures until they next receive damage.  If $ has the Venusian Blessing status, the cost of this ability is halved.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost135 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay135 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio135 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 2}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat135 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits135 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Vise_Grip stores ratio 2 and flat 10 and passes true. It is listed under Pincer.
        AddAbility(AbilityName.Vise_Grip, dictCost135, dictDelay135, dictStrengthRatio135, dictFlat135, dictNumHits135, "$ grabs the targeted creature with their pincer, dealing damage and dragging them along a straight line.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost136 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay136 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio136 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat136 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits136 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Vital_Reckoning passes true and is listed under Decay.
        AddAbility(AbilityName.Vital_Reckoning, dictCost136, dictDelay136, dictStrengthRatio136, dictFlat136, dictNumHits136, "$ averages the health percentage of itself and the target creature, then sets both creature's life totals to the average percentage.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost137 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay137 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio137 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat137 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits137 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Wildfire passes true and is the only ability in the Fire list.
        AddAbility(AbilityName.Wildfire, dictCost137, dictDelay137, dictStrengthRatio137, dictFlat137, dictNumHits137, "$ sets the targeted prairie or forest on fire.  Wildfires burn for 20 ticks, then spread to adjacent prairies and forests.  Rain will extinguish the fire, but snow cannot fall on a burning tile.  Creatures on burning tiles are set on fire and take damage for 20 ticks.", true);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost138 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay138 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio138 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat138 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits138 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Wingflap_Flurry stores zero ratio and flat and is listed under Winged.
        AddAbility(AbilityName.Wingflap_Flurry, dictCost138, dictDelay138, dictStrengthRatio138, dictFlat138, dictNumHits138, "$ flaps their wings, creating a gust that pushes the target creature back three tiles.", false);
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictCost139 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 10}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictDelay139 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 5}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictStrengthRatio139 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictFlat139 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 0}};
        System.Collections.Generic.Dictionary<System.Int32, System.Int32> dictNumHits139 = new System.Collections.Generic.Dictionary<System.Int32, System.Int32>(){{1, 1}};
        // Withdraw stores zero ratio and flat and is listed under Shell. It is the last of the 101
        // AddAbility calls, so each ability stat table ends with 101 keys.
        AddAbility(AbilityName.Withdraw, dictCost139, dictDelay139, dictStrengthRatio139, dictFlat139, dictNumHits139, "$ withdraws into their shell, losing vision but reducing all damage (other than true damage) by 90% until their next turn.", false);
        // The three booleans are `atEndTick`, `atEveryTick` and `atTurnEnd`, in that order, and
        // every status call here passes all three. Asleep passes false, true, false, so it is one
        // of five statuses flagged to act every tick.
        AddCreatureStatus(StatusEffect.Asleep, "$ cannot take actions and retains their delay until waking up.  $ will wake up upon taking damage.", StackingRule.ReplaceNever, GameEventType.Debuff, false, true, false);
        // Bleeding uses ReplaceIfHigherNumOrDelay and is flagged every tick.
        AddCreatureStatus(StatusEffect.Bleeding, "$ takes true damage each tick.  The damage is equal to the number of stacks.", StackingRule.ReplaceIfHigherNumOrDelay, GameEventType.Debuff, false, true, false);
        // Blinded passes false for all three flags, as most statuses here do.
        AddCreatureStatus(StatusEffect.Blinded, "$ has a vision range of 0.", StackingRule.ReplaceIfHigherDelay, GameEventType.Debuff, false, false, false);
        AddCreatureStatus(StatusEffect.Blood_Pact, "$ has formed a pact with another creature.  Any damage either creature takes is split between the two creatures.", StackingRule.ReplaceIfHigherDelay, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Blood_Tracked, "$ can be tracked by the enemy until they stop bleeding.", StackingRule.ReplaceIfHigherDelay, GameEventType.Debuff, false, false, false);
        // Burning is flagged every tick, like Bleeding, Poisoned, Soothed and Asleep.
        AddCreatureStatus(StatusEffect.Burning, "$ takes true damage every tick.  The fire can be extinguished with a Downpour.", StackingRule.ReplaceIfHigherDelay, GameEventType.Debuff, false, true, false);
        AddCreatureStatus(StatusEffect.Calcified, "$ has increased armor.", StackingRule.ReplaceIfHigherDelay, GameEventType.Buff, false, false, false);
        // Camouflaged is the only creature status using ReplaceIfLowerNumOrDelay.
        AddCreatureStatus(StatusEffect.Camouflaged, "Other creatures cannot see $ unless they are within 3 tiles.  If $ is on a forested tile, they are invisible until hit with a contact attack.", StackingRule.ReplaceIfLowerNumOrDelay, GameEventType.Buff, false, false, false);
        // Confused passes false, false, true, so its `atTurnEnd` flag is set; Frost is the only
        // other status with it.
        AddCreatureStatus(StatusEffect.Confused, "$ cannot use abilities for a given number of turns.", StackingRule.ReplaceIfHigherNumOrDelay, GameEventType.Debuff, false, false, true);
        AddCreatureStatus(StatusEffect.Enhanced_Vision, "$'s vision range is increased.", StackingRule.ReplaceIfHigherDelay, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Flame_Attack, "$'s attacks set the ground on fire, and any enemies that are on it are ignited as well.", StackingRule.ReplaceNever, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Flying, "$ is airborne and can travel over impassable tiles.  However, they must end their movement on a passable tile.", StackingRule.ReplaceNever, GameEventType.Buff, false, false, false);
        // Frost uses AddToCurrentNum, which Poisoned, Reduced_Armor and Steam also use, and it
        // sets the turn-end flag.
        AddCreatureStatus(StatusEffect.Frost, "$ has frost stacks, which reduce its movement range by the number of stacks.  $ loses 1 frost stack per turn when not on snowy terrain.", StackingRule.AddToCurrentNum, GameEventType.Debuff, false, false, true);
        AddCreatureStatus(StatusEffect.Gazing, "$ is gazing in a straight line until their next movement phase, able to view all creatures (even stealthed ones) on these tiles.", StackingRule.ReplaceIfHigherDelay, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Glimpsing, "$ is viewing a distant group of tiles until their next movement phase.", StackingRule.ReplaceIfHigherDelay, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Immobilized, "$ cannot use their movement phase.", StackingRule.ReplaceIfHigherNumOrDelay, GameEventType.Debuff, false, false, false);
        // Incubating passes true for `atEndTick`, the only creature status that does.
        AddCreatureStatus(StatusEffect.Incubating, "$ is incubating until they hatch.", StackingRule.ReplaceNever, GameEventType.Buff, true, false, false);
        AddCreatureStatus(StatusEffect.Intimidated, "$'s attack is lowered from an intimidating roar.", StackingRule.ReplaceIfHigherNumOrDelay, GameEventType.Debuff, false, false, false);
        AddCreatureStatus(StatusEffect.Invigorated, "$ has increased strength from a Battle Cry.", StackingRule.ReplaceIfHigherNumOrDelay, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Manhunted, "$'s opponent can see them until they next move.", StackingRule.ReplaceIfHigherDelay, GameEventType.Debuff, false, false, false);
        // Mercury_APOSTROPHE_s_Haste uses ReplaceAlways; Seismic_Detection, Venusian_Blessing and
        // Wrath_Of_Mars do as well.
        AddCreatureStatus(StatusEffect.Mercury_APOSTROPHE_s_Haste, "$ has increased movement range on their next movement phase.", StackingRule.ReplaceAlways, GameEventType.Buff, false, false, false);
        // Mirage registers GameEventType.Null, where every other creature status passes Buff or
        // Debuff.
        AddCreatureStatus(StatusEffect.Mirage, "$ cannot use abilities, and dies if contacted by an enemy creature.", StackingRule.ReplaceNever, GameEventType.Null, false, false, false);
        AddCreatureStatus(StatusEffect.Paralyzed, "$'s next turn is delayed.", StackingRule.ReplaceIfHigherDelay, GameEventType.Debuff, false, false, false);
        // Poisoned uses AddToCurrentNum and is flagged every tick.
        AddCreatureStatus(StatusEffect.Poisoned, "$ takes true damage each tick.  The damage is equal to the number of stacks.", StackingRule.AddToCurrentNum, GameEventType.Debuff, false, true, false);
        AddCreatureStatus(StatusEffect.Prickly_Defense, "If an enemy contacts $, they start bleeding, taking damage every tick.", StackingRule.ReplaceIfHigherDelay, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Reduced_Armor, "$'s armor is temporarily reduced.", StackingRule.AddToCurrentNum, GameEventType.Debuff, false, false, false);
        AddCreatureStatus(StatusEffect.Seismic_Detection, "$ can see the nearest invisible fount until their next movement phase.", StackingRule.ReplaceAlways, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Shell_Shield, "$ has increased armor.", StackingRule.ReplaceIfHigherDelay, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Slippery_Coat, "If an enemy uses a contact attack against $, that enemy slips and takes damage equal to half of their damage dealt.", StackingRule.ReplaceIfHigherDelay, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Sniffed_Out, "$ is visible by the enemy until their next movement phase.", StackingRule.ReplaceIfHigherDelay, GameEventType.Debuff, false, false, false);
        // Soothed is the only Buff-typed status with the every-tick flag set.
        AddCreatureStatus(StatusEffect.Soothed, "$ is healing a small amount every tick.", StackingRule.ReplaceIfHigherDelay, GameEventType.Buff, false, true, false);
        AddCreatureStatus(StatusEffect.Soul_Swapped, "$ appears to be another creature on $'s team, but $'s true identity is revealed if they are hit with a contact attack.", StackingRule.ReplaceIfHigherDelay, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Steadfast, "$ is immune to movement from other creature's abilities.", StackingRule.ReplaceIfHigherDelay, GameEventType.Buff, false, false, false);
        // Steam is a Buff that uses AddToCurrentNum.
        AddCreatureStatus(StatusEffect.Steam, "$ can use steam to move faster on railroads or pay the energy costs of their abilities using Automate.", StackingRule.AddToCurrentNum, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Tentacle_Block, "$ blocks the next attack that deals over 1/8 of its max health in damage, causing it to only take that amount of damage.", StackingRule.ReplaceIfHigherDelay, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Toxic_Skin, "The next contact attack that hits $ will poison the attacker for 15 ticks.", StackingRule.ReplaceIfHigherDelay, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Trample, "During $'s next movement phase, $ can move over enemies, dealing damage each time they move over their tile.", StackingRule.ReplaceIfHigherDelay, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Venomous_Bite, "$'s basic attacks poison the enemy, dealing true damage each tick based on the stacks of poison.", StackingRule.ReplaceNever, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Venusian_Blessing, "$'s armor is doubled the next time they are hit with an attack.", StackingRule.ReplaceAlways, GameEventType.Buff, false, false, false);
        AddCreatureStatus(StatusEffect.Weakened, "$ has reduced strength.", StackingRule.ReplaceIfHigherNumOrDelay, GameEventType.Debuff, false, false, false);
        AddCreatureStatus(StatusEffect.Withdrawn, "$ has zero vision range for 20 ticks, but all damage (other than true damage) dealt to this creature during that time is reduced by 90%.", StackingRule.ReplaceIfHigherDelay, GameEventType.Buff, false, false, false);
        // This is the last of 42 creature statuses; a repeated StatusEffect would throw
        // ArgumentException in the first Add of AddCreatureStatus.
        AddCreatureStatus(StatusEffect.Wrath_Of_Mars, "$'s strength is doubled during their next contact attack.", StackingRule.ReplaceAlways, GameEventType.Buff, false, false, false);
        // The two booleans are `atEndTick` and `atEveryTick`. Burning is the only tile status with
        // either set, and it sets both. FountState.Burning is a distinct key type from
        // StatusEffect.Burning, so the two do not collide.
        AddTileStatus(FountState.Burning, "This tile is burning and will ignite any creature that ends their turn on it.  After it's burnt out, the tile becomes Drylands.", StackingRule.ReplaceNever, GameEventType.Null, true, true);
        // Gale uses ReplaceAlways, the only tile status that does.
        AddTileStatus(FountState.Gale, "A gust of wind is blowing over this tile.  Moving with the wind reduces tile movement costs by 1, and moving against it increases them by 1.", StackingRule.ReplaceAlways, GameEventType.Null, false, false);
        // The Left_ and Right_ fount states share one description per element, including the $
        // mark, and all use ReplaceIfHigherNumOrDelay.
        AddTileStatus(FountState.Left_Earth_Fount, "This tile is generating Earth chi for $.", StackingRule.ReplaceIfHigherNumOrDelay, GameEventType.Null, false, false);
        AddTileStatus(FountState.Left_Fire_Fount, "This tile is generating Fire chi for $.", StackingRule.ReplaceIfHigherNumOrDelay, GameEventType.Null, false, false);
        AddTileStatus(FountState.Left_Sky_Fount, "This tile is generating Sky chi for $.", StackingRule.ReplaceIfHigherNumOrDelay, GameEventType.Null, false, false);
        AddTileStatus(FountState.Left_Water_Fount, "This tile is generating Water chi for $.", StackingRule.ReplaceIfHigherNumOrDelay, GameEventType.Null, false, false);
        // Pitfall uses ReplaceIfHigherDelay, as Sandstorm does.
        AddTileStatus(FountState.Pitfall, "An enemy creature that moves over this tile will become immobilized for 50 ticks.", StackingRule.ReplaceIfHigherDelay, GameEventType.Null, false, false);
        AddTileStatus(FountState.Right_Earth_Fount, "This tile is generating Earth chi for $.", StackingRule.ReplaceIfHigherNumOrDelay, GameEventType.Null, false, false);
        AddTileStatus(FountState.Right_Fire_Fount, "This tile is generating Fire chi for $.", StackingRule.ReplaceIfHigherNumOrDelay, GameEventType.Null, false, false);
        AddTileStatus(FountState.Right_Sky_Fount, "This tile is generating Sky chi for $.", StackingRule.ReplaceIfHigherNumOrDelay, GameEventType.Null, false, false);
        AddTileStatus(FountState.Right_Water_Fount, "This tile is generating Water chi for $.", StackingRule.ReplaceIfHigherNumOrDelay, GameEventType.Null, false, false);
        AddTileStatus(FountState.Sandstorm, "Creatures in the storm cannot see other tiles, and creatures outside the storm cannot see inside the sandstorm.", StackingRule.ReplaceIfHigherDelay, GameEventType.Null, false, false);
        // Unclaimed_Fount is the last of 13 tile statuses and uses the same StackingRule as the
        // claimed founts.
        AddTileStatus(FountState.Unclaimed_Fount, "This fount is unclaimed.  Infuse it with chi, and it will begin generating chi for you every turn.", StackingRule.ReplaceIfHigherNumOrDelay, GameEventType.Null, false, false);
        // Terrain text goes straight into dictTerrainInfo with no helper. A TerrainType added
        // twice would throw ArgumentException, and a type not listed has no entry.
        GameData.dictTerrainInfo.Add(TerrainType.Beach, "Beach tiles cannot become forest, wetland, or snowfield.");
        GameData.dictTerrainInfo.Add(TerrainType.Drylands, "Drylands tiles cannot be modified into other terrain.");
        GameData.dictTerrainInfo.Add(TerrainType.Forest, "Forest types gain Stealth 3 while on forest tiles (enemy creatures must be within 3 tiles to see them).");
        // The "\n\n" escapes put a blank line between the first sentence and the rest when the
        // text is displayed.
        GameData.dictTerrainInfo.Add(TerrainType.Glacier, "Created by using both Downpour and Snowfall.\n\nWater and Frost type creatures can slide along Glacier tiles, using 1 movement point while moving here from another Glacier tile, and 2 points otherwise.");
        GameData.dictTerrainInfo.Add(TerrainType.Marsh, "Wet terrain created by using Downpour on Plain, Prairie, or Drylands.  Frost type creatures only use 2 movement points on this tile.");
        GameData.dictTerrainInfo.Add(TerrainType.Mountain, "This tile is impassable and cannot be changed into a different type of terrain.");
        GameData.dictTerrainInfo.Add(TerrainType.Plain, "Use Downpour, Fertilize, or Snowfall to change the terrain type of this tile.  Wildfire will NOT spread on this tile.");
        GameData.dictTerrainInfo.Add(TerrainType.Prairie, "Use Downpour, Fertilize, or Snowfall to change the terrain type of this tile.  Wildfire will spread on this tile.");
        GameData.dictTerrainInfo.Add(TerrainType.Sea, "This tile is impassable.");
        GameData.dictTerrainInfo.Add(TerrainType.Snowfield, "Snowy terrain created by using Snowfall on Plain or Prairie.  Frost type creatures only use 2 movement points on this tile.");
        GameData.dictTerrainInfo.Add(TerrainType.Swamp, "Created by using both Downpour and Fertilize.\n\nForest and Water types gain Stealth 3 while on Swamp tiles (enemy creatures must be within 3 tiles to see them).");
        // Taiga is the last of twelve terrain entries.
        GameData.dictTerrainInfo.Add(TerrainType.Taiga, "Created by using both Fertilize and Snowfall.\n\nForest and Frost types gain Stealth 3 (enemy creatures must be within 3 tiles to see them) and use 2 movement points on this tile.");
        // List of abilities types, and abilities that belonged to each.
        AddTypeAbilities(TraitType.Earth, new System.Collections.Generic.List<AbilityName>(){AbilityName.Tectonics});
        AddTypeAbilities(TraitType.Sky, new System.Collections.Generic.List<AbilityName>(){AbilityName.Gale});
        AddTypeAbilities(TraitType.Fire, new System.Collections.Generic.List<AbilityName>(){AbilityName.Wildfire});
        AddTypeAbilities(TraitType.Water, new System.Collections.Generic.List<AbilityName>(){AbilityName.Downpour});
        // Forest is the first trait with three abilities; Earth, Sky, Fire and Water each hold
        // one.
        AddTypeAbilities(TraitType.Forest, new System.Collections.Generic.List<AbilityName>(){AbilityName.Fertilize, AbilityName.Camouflage, AbilityName.Pitfall});
        AddTypeAbilities(TraitType.Decay, new System.Collections.Generic.List<AbilityName>(){AbilityName.Masochistic_Fury, AbilityName.Blood_Pact, AbilityName.Vital_Reckoning});
        AddTypeAbilities(TraitType.Machine, new System.Collections.Generic.List<AbilityName>(){AbilityName.Railroad, AbilityName.Boil, AbilityName.Automate});
        AddTypeAbilities(TraitType.Frost, new System.Collections.Generic.List<AbilityName>(){AbilityName.Snowfall, AbilityName.Chill, AbilityName.Frostbite});
        AddTypeAbilities(TraitType.Desert, new System.Collections.Generic.List<AbilityName>(){AbilityName.Mirage, AbilityName.Soul_Swap, AbilityName.Sandstorm});
        AddTypeAbilities(TraitType.Astral, new System.Collections.Generic.List<AbilityName>(){AbilityName.Wrath_Of_Mars, AbilityName.Venusian_Blessing, AbilityName.Mercury_APOSTROPHE_s_Haste});
        AddTypeAbilities(TraitType.Antenna, new System.Collections.Generic.List<AbilityName>(){AbilityName.Seismic_Detection, AbilityName.Probing_Strike, AbilityName.Antenna_Tickle});
        AddTypeAbilities(TraitType.Breath, new System.Collections.Generic.List<AbilityName>(){AbilityName.Desolation, AbilityName.Corrosive_Breath, AbilityName.Impure_Belch});
        AddTypeAbilities(TraitType.Carnivore, new System.Collections.Generic.List<AbilityName>(){AbilityName.Chomp, AbilityName.Go_For_The_Throat, AbilityName.Limb_From_Limb});
        AddTypeAbilities(TraitType.Claw, new System.Collections.Generic.List<AbilityName>(){AbilityName.Armor_Shredder, AbilityName.Slashing_Frenzy, AbilityName.Maim});
        AddTypeAbilities(TraitType.Eagle_Eye, new System.Collections.Generic.List<AbilityName>(){AbilityName.Glimpse, AbilityName.Enhanced_Vision, AbilityName.Piercing_Gaze});
        AddTypeAbilities(TraitType.Elemental, new System.Collections.Generic.List<AbilityName>(){AbilityName.Fission, AbilityName.Fusion, AbilityName.Dissolution});
        AddTypeAbilities(TraitType.Heavy, new System.Collections.Generic.List<AbilityName>(){AbilityName.Body_Slam, AbilityName.Shove, AbilityName.Steadfast});
        AddTypeAbilities(TraitType.Hooved, new System.Collections.Generic.List<AbilityName>(){AbilityName.Trample, AbilityName.Hoofstomp, AbilityName.Charge});
        AddTypeAbilities(TraitType.Levitate, new System.Collections.Generic.List<AbilityName>(){AbilityName.Arcane_Force, AbilityName.Psychic_Slam, AbilityName.Dizzy_Spin});
        AddTypeAbilities(TraitType.Musician, new System.Collections.Generic.List<AbilityName>(){AbilityName.Song_Of_Soothing, AbilityName.Echoing_Melody, AbilityName.Lullaby});
        AddTypeAbilities(TraitType.Pincer, new System.Collections.Generic.List<AbilityName>(){AbilityName.Armor_Rend, AbilityName.Chokeslam, AbilityName.Vise_Grip});
        AddTypeAbilities(TraitType.Poisonous, new System.Collections.Generic.List<AbilityName>(){AbilityName.Toxic_Secretion, AbilityName.Venom_Spit, AbilityName.Blinding_Acid});
        AddTypeAbilities(TraitType.Scent_Track, new System.Collections.Generic.List<AbilityName>(){AbilityName.Blood_Scent, AbilityName.Manhunt, AbilityName.Sniff_Out});
        AddTypeAbilities(TraitType.Serpentine, new System.Collections.Generic.List<AbilityName>(){AbilityName.Shed_Skin, AbilityName.Constrict, AbilityName.Cobra_Strike});
        AddTypeAbilities(TraitType.Shell, new System.Collections.Generic.List<AbilityName>(){AbilityName.Calcify, AbilityName.Withdraw, AbilityName.Shell_Shield});
        AddTypeAbilities(TraitType.Sharp_Body, new System.Collections.Generic.List<AbilityName>(){AbilityName.Prickly_Defense, AbilityName.Spine_Storm, AbilityName.Barbed_Bash});
        AddTypeAbilities(TraitType.Smash_Weapon, new System.Collections.Generic.List<AbilityName>(){AbilityName.Sweeping_Smash, AbilityName.Crippling_Strike, AbilityName.Traumatic_Blow});
        AddTypeAbilities(TraitType.Slimy, new System.Collections.Generic.List<AbilityName>(){AbilityName.Corrosive_Ooze, AbilityName.Splatter, AbilityName.Slippery_Coat});
        AddTypeAbilities(TraitType.Stab_Weapon, new System.Collections.Generic.List<AbilityName>(){AbilityName.Lunge, AbilityName.Doublestrike, AbilityName.Lacerate});
        AddTypeAbilities(TraitType.Summoner, new System.Collections.Generic.List<AbilityName>(){AbilityName.Animate, AbilityName.Command, AbilityName.Dismiss});
        AddTypeAbilities(TraitType.Roar, new System.Collections.Generic.List<AbilityName>(){AbilityName.Intimidate, AbilityName.Battle_Cry, AbilityName.Terrifying_Roar});
        AddTypeAbilities(TraitType.Tentacle, new System.Collections.Generic.List<AbilityName>(){AbilityName.Tentacle_Block, AbilityName.Radial_Sweep, AbilityName.Thrash});
        AddTypeAbilities(TraitType.Winged, new System.Collections.Generic.List<AbilityName>(){AbilityName.Take_Flight, AbilityName.Aerial_Assault, AbilityName.Wingflap_Flurry});
        // Animancer holds one ability, Summon_Creature.
        AddTypeAbilities(TraitType.Animancer, new System.Collections.Generic.List<AbilityName>(){AbilityName.Summon_Creature});
        // TraitType.None groups Basic_Attack, Infuse_Fount and Movement. No creature's trait list
        // names None.
        AddTypeAbilities(TraitType.None, new System.Collections.Generic.List<AbilityName>(){AbilityName.Basic_Attack, AbilityName.Infuse_Fount, AbilityName.Movement});
        // Summon gets an empty list, so its dictTypeAbilities lookup returns a list with no items,
        // and the loop in AddTypeAbilities adds nothing to dictAbilityType.
        AddTypeAbilities(TraitType.Summon, new System.Collections.Generic.List<AbilityName>());
        // Energy related dictionaries. What color do each of the energy types correspond to?
        GameData.energyColors.Add(ElementType.Earth, new UnityEngine.Color(0.866f, 0.533f, 0.333f));
        GameData.energyColors.Add(ElementType.Sky, new UnityEngine.Color(0.5f, 0.866f, 0.866f));
        GameData.energyColors.Add(ElementType.Fire, new UnityEngine.Color(1f, 0.266f, 0.2f));
        GameData.energyColors.Add(ElementType.Water, new UnityEngine.Color(0f, 0.666f, 0.733f));
        GameData.energyColors.Add(ElementType.Forest, new UnityEngine.Color(0f, 0.866f, 0.266f));
        GameData.energyColors.Add(ElementType.Decay, new UnityEngine.Color(0.933f, 0.333f, 0.866f));
        GameData.energyColors.Add(ElementType.Machine, new UnityEngine.Color(0.666f, 0.666f, 0.533f));
        GameData.energyColors.Add(ElementType.Frost, new UnityEngine.Color(0.666f, 0.666f, 1f));
        GameData.energyColors.Add(ElementType.Desert, new UnityEngine.Color(1f, 0.8f, 0.333f));
        GameData.energyColors.Add(ElementType.Astral, new UnityEngine.Color(1f, 0.4f, 0f));
        // Null, Animancer and Summon all map to RGB (1, 1, 1).
        GameData.energyColors.Add(ElementType.Null, new UnityEngine.Color(1f, 1f, 1f));
        GameData.energyColors.Add(ElementType.Animancer, new UnityEngine.Color(1f, 1f, 1f));
        GameData.energyColors.Add(ElementType.Summon, new UnityEngine.Color(1f, 1f, 1f));
        // Energy related dictionaties. What combinations of energy turn into other types of energy?
        GameData.energyCombo1.Add(ElementType.Forest, ElementType.Earth);
        GameData.energyCombo1.Add(ElementType.Decay, ElementType.Earth);
        GameData.energyCombo1.Add(ElementType.Machine, ElementType.Fire);
        GameData.energyCombo1.Add(ElementType.Frost, ElementType.Sky);
        GameData.energyCombo1.Add(ElementType.Desert, ElementType.Earth);
        GameData.energyCombo1.Add(ElementType.Astral, ElementType.Sky);
        // energyCombo2 has the same six keys as energyCombo1, in the same order.
        GameData.energyCombo2.Add(ElementType.Forest, ElementType.Water);
        GameData.energyCombo2.Add(ElementType.Decay, ElementType.Fire);
        GameData.energyCombo2.Add(ElementType.Machine, ElementType.Water);
        GameData.energyCombo2.Add(ElementType.Frost, ElementType.Water);
        GameData.energyCombo2.Add(ElementType.Desert, ElementType.Sky);
        GameData.energyCombo2.Add(ElementType.Astral, ElementType.Fire);
        // Earth lists Forest, Decay and Desert, the three keys whose energyCombo1 is Earth. No
        // combo2 value is Earth.
        GameData.energyRelated.Add(ElementType.Earth, new System.Collections.Generic.List<ElementType>() {ElementType.Forest, ElementType.Decay, ElementType.Desert});
        // Sky lists Frost and Astral, whose energyCombo1 is Sky, and Desert, whose energyCombo2 is
        // Sky.
        GameData.energyRelated.Add(ElementType.Sky, new System.Collections.Generic.List<ElementType>() {ElementType.Frost, ElementType.Desert, ElementType.Astral});
        // Fire lists Decay and Astral, whose energyCombo2 is Fire, and Machine, whose energyCombo1
        // is Fire.
        GameData.energyRelated.Add(ElementType.Fire, new System.Collections.Generic.List<ElementType>() {ElementType.Decay, ElementType.Machine, ElementType.Astral});
        // Water lists Forest, Machine and Frost, the three keys whose energyCombo2 is Water.
        GameData.energyRelated.Add(ElementType.Water, new System.Collections.Generic.List<ElementType>() {ElementType.Forest, ElementType.Machine, ElementType.Frost});
        // For each combined element, the list is its energyCombo1 value then its energyCombo2
        // value; Forest gives Earth then Water.
        GameData.energyRelated.Add(ElementType.Forest, new System.Collections.Generic.List<ElementType>() {ElementType.Earth, ElementType.Water});
        GameData.energyRelated.Add(ElementType.Decay, new System.Collections.Generic.List<ElementType>() {ElementType.Earth, ElementType.Fire});
        GameData.energyRelated.Add(ElementType.Machine, new System.Collections.Generic.List<ElementType>() {ElementType.Fire, ElementType.Water});
        GameData.energyRelated.Add(ElementType.Frost, new System.Collections.Generic.List<ElementType>() {ElementType.Sky, ElementType.Water});
        GameData.energyRelated.Add(ElementType.Desert, new System.Collections.Generic.List<ElementType>() {ElementType.Earth, ElementType.Sky});
        GameData.energyRelated.Add(ElementType.Astral, new System.Collections.Generic.List<ElementType>() {ElementType.Sky, ElementType.Fire});
    }
    /// <summary>
    /// Stores `abilities` by reference under `traitType`, then records `traitType` for each ability
    /// in dictAbilityType. Both dictionaries must already exist. A repeated trait throws on the
    /// first Add before any ability is mapped. A repeated ability across lists throws partway
    /// through the loop, after the trait's list is already stored.
    /// </summary>
    private static void AddTypeAbilities(TraitType traitType, System.Collections.Generic.List<AbilityName> abilities) {
        GameData.dictTypeAbilities.Add(traitType, abilities);
        // An empty list adds nothing here, so the trait appears in dictTypeAbilities with no
        // reverse entries.
        foreach (AbilityName ability in abilities) {
            GameData.dictAbilityType.Add(ability, traitType);
        }
    }
    /// <summary>
    /// Writes one entry for `species` into each of the ten stat and text tables, then loads sprites
    /// if they are absent. If `species` is already in dictCreatureSummonCost, the first Add throws
    /// before any table changes. Because all ten tables are recreated together, a species ends up
    /// in all of them or none.
    /// </summary>
    private static void AddCreature(CreatureSpecies species, System.Collections.Generic.Dictionary<System.Int32, System.Int32> summonCost, System.Collections.Generic.Dictionary<System.Int32, System.Int32> maxHealth, System.Collections.Generic.Dictionary<System.Int32, System.Int32> strength, System.Collections.Generic.Dictionary<System.Int32, System.Int32> armor, System.Collections.Generic.Dictionary<System.Int32, System.Int32> movementRange, System.Collections.Generic.Dictionary<System.Int32, System.Int32> baseDelay, System.Single walkTime, System.Collections.Generic.List<TraitType> types, System.String scientificName, System.String bio) {
        // The inner dictionaries are stored as passed, not copied, so changing one afterwards
        // changes the stored stats.
        GameData.dictCreatureSummonCost.Add(species, summonCost);
        GameData.dictCreatureMaxHealth.Add(species, maxHealth);
        GameData.dictCreatureStrength.Add(species, strength);
        GameData.dictCreatureArmor.Add(species, armor);
        GameData.dictCreatureMovementRange.Add(species, movementRange);
        GameData.dictCreatureBaseDelay.Add(species, baseDelay);
        GameData.dictCreatureWalkTime.Add(species, walkTime);
        GameData.dictCreatureTypes.Add(species, types);
        GameData.dictCreatureScientificName.Add(species, scientificName);
        GameData.dictCreatureBio.Add(species, bio);
        // This guard exists because the sprite dictionary outlives InitializeGameData. On a second
        // call, the key is already present and Add would throw, so the sprite from the first load
        // is kept. A null from a failed load is kept as well.
        if (!GameData.dictCreatureSprite.ContainsKey(species)) {
            // The path is "Sprite/Creature/cre_spr_" plus the lowercased enum name; for
            // Hermit_Crab, that gives Sprite/Creature/cre_spr_hermit_crab.
            GameData.dictCreatureSprite.Add(species, UnityEngine.Resources.Load<UnityEngine.Sprite>("Sprite/Creature/cre_spr_" + species.ToString().ToLower()));
        }
        if (!GameData.dictCreatureSpriteFace.ContainsKey(species)) {
            // The face path adds "_face" to the body path, for example cre_spr_hermit_crab_face.
            GameData.dictCreatureSpriteFace.Add(species, UnityEngine.Resources.Load<UnityEngine.Sprite>("Sprite/Creature/cre_spr_" + species.ToString().ToLower() + "_face"));
        }
    }
    /// <summary>
    /// Adds `ability` to six tables, loads its icon once, and appends it to
    /// listUseCreatureEnergyType when `usesCreatureEnergy` is true. A repeated ability throws on
    /// the energy-cost Add before anything else is written. The parameter defaults to false when a
    /// call omits it.
    /// </summary>
    private static void AddAbility(AbilityName ability, System.Collections.Generic.Dictionary<System.Int32, System.Int32> energyCost, System.Collections.Generic.Dictionary<System.Int32, System.Int32> delay, System.Collections.Generic.Dictionary<System.Int32, System.Int32> strengthRatio, System.Collections.Generic.Dictionary<System.Int32, System.Int32> flat, System.Collections.Generic.Dictionary<System.Int32, System.Int32> numHits, System.String info, System.Boolean usesCreatureEnergy = false) {
        GameData.dictAbilityEnergyCost.Add(ability, energyCost);
        GameData.dictAbilityDelay.Add(ability, delay);
        GameData.dictAbilityStrengthRatio.Add(ability, strengthRatio);
        GameData.dictAbilityFlat.Add(ability, flat);
        GameData.dictAbilityNumHits.Add(ability, numHits);
        GameData.dictAbilityInfo.Add(ability, info);
        // The same persistence applies as for creature sprites: the dictionary survives
        // InitializeGameData, so the guard keeps the first loaded icon, or null, and prevents a
        // duplicate-key exception on re-run.
        if (!GameData.dictAbilitySprite.ContainsKey(ability)) {
            // The file name is "abi_ico_" followed by whatever Main.Decode returns for the enum
            // name with the arguments false and true; the name does not go into the path directly.
            GameData.dictAbilitySprite.Add(ability, UnityEngine.Resources.Load<UnityEngine.Sprite>("Sprite/Ability/abi_ico_" + Main.Decode(ability.ToString(), false, true)));
        }
        // Appends in call order. The list is recreated before the first AddAbility, so no entries
        // are left over from a previous run.
        if (usesCreatureEnergy) {
            GameData.listUseCreatureEnergyType.Add(ability);
        }
    }
    /// <summary>
    /// Writes the description, StackingRule, GameEventType and three boolean flags for `status`
    /// into six dictionaries. A repeated status throws on the description Add before the other five
    /// are touched. The flags default to false, though every call here supplies them.
    /// </summary>
    private static void AddCreatureStatus(StatusEffect status, System.String description, StackingRule replaceType, GameEventType sfxType, System.Boolean atEndTick = false, System.Boolean atEveryTick = false, System.Boolean atTurnEnd = false) {
        GameData.dictCreatureStatusDescription.Add(status, description);
        GameData.dictCreatureStatusReplaceType.Add(status, replaceType);
        GameData.dictCreatureStatusSFXType.Add(status, sfxType);
        GameData.dictCreatureStatusAtEndTick.Add(status, atEndTick);
        GameData.dictCreatureStatusAtEveryTick.Add(status, atEveryTick);
        GameData.dictCreatureStatusAtTurnEnd.Add(status, atTurnEnd);
    }
    /// <summary>
    /// The tile version of AddCreatureStatus. It writes five dictionaries keyed by FountState and
    /// has no turn-end flag. A repeated state throws on the first Add.
    /// </summary>
    private static void AddTileStatus(FountState status, System.String description, StackingRule replaceType, GameEventType sfxType, System.Boolean atEndTick = false, System.Boolean atEveryTick = false) {
        GameData.dictTileStatusDescription.Add(status, description);
        GameData.dictTileStatusReplaceType.Add(status, replaceType);
        GameData.dictTileStatusSFXType.Add(status, sfxType);
        GameData.dictTileStatusAtEndTick.Add(status, atEndTick);
        GameData.dictTileStatusAtEveryTick.Add(status, atEveryTick);
    }
}
