/*
 * Describes one ability use by a creature. SetAbility fills in the targeting rules for an ability
 * name. ApplyAbilityStats adds delay, damage factors and element from versioned GameData tables,
 * and WithTurn ties the cast to the turn whose creature pays for it and deals its damage.
 * GetEnergyCost and the static CalculateEnergyCost price a cast, with special rules for a few
 * abilities that read the live game state. ResolveAttack applies damage from the static attacker
 * to a defender and runs the defensive and retaliation statuses around that hit. The static
 * creatureAtk and creatureDef are shared by every instance, so whatever was last stored in them
 * sets the attacker and the default target.
 */
using UnityEngine;
using System.Collections.Generic;

public class AbilityCast
{
    public int id;

    /// <summary>
    /// Set by SetAbility, and replaced in place by ApplyAbilityStats when it is Automate and the
    /// attacker has a stored ability.
    /// </summary>
    public AbilityName abilityName;
    /// <summary>
    /// SetAbility resets this to Null and ApplyAbilityStats resolves it. ResolveAttack passes it to
    /// TakeDamage as the damage element.
    /// </summary>
    public ElementType energyType;
    public TraitType abilityType;
    /// <summary>
    /// Tiles this cast hits. RefreshTargetedTileObjects turns them into Tile objects and needs this
    /// list to be non-null when it runs.
    /// </summary>
    public List<TileCoord> targetedTiles;
    /// <summary>
    /// Set by SetAbility to the lowercased enum name, so Basic_Attack gives "basic_attack".
    /// </summary>
    public string filename;
    /// <summary>
    /// Filled by ApplyAbilityStats, not SetAbility. ResolveAttack's default damage is attacker
    /// strength × dmgStrengthRatio + dmgFlat.
    /// </summary>
    public int delay, dmgStrengthRatio, dmgFlat;
    /// <summary>
    /// SetAbility resets all of these to false each time, and only the cases that need them set
    /// them to true.
    /// </summary>
    public bool canTargetUnlandableTiles, canTargetSelf, mustTargetFreeSquare, mustTargetAlly;
    public bool isTargetInLine;
    public TileCoord tileStartTarget; //for abilities that access an earlier tile, needs to be public for AI
    public Turn turn;
    /// <summary>
    /// Must be set before ApplyAbilityStats for Summon_Creature, because the first type of this
    /// species becomes the cast's element. GetEnergyCost also passes it as the summon-cost key.
    /// </summary>
    public CreatureSpecies creatureToSummon;

    /// <summary>
    /// Only the non-line cases of SetAbility set these two; Sandstorm, for example, uses range 4
    /// and size 2. Line-targeting cases leave whatever values were there before.
    /// </summary>
    public int targetSelectRange, targetAOESize;
    /// <summary>
    /// The centered-elsewhere fields, the shapes and the include flags are set only by
    /// line-targeting cases in SetAbility, and other cases never reset them.
    /// </summary>
    public bool isTargetCenteredElsewhere;
    public int centeredElsewhereRange;
    public bool mustCenterOnAlly;
    /// <summary>
    /// Jagged shapes: each inner array is one row of flags, and rows can differ in length, as in
    /// Desolation's rows of 2, 3 and 4 cells. Among the cases that set a CCW shape, only
    /// Sweeping_Smash and Wrath_Of_Mars give it any rows.
    /// </summary>
    public bool[][] targetAOEShapeCW, targetAOEShapeCCW;
    public bool includeCurrTile, includeBehindTile;
    public bool targetsSelf;
    /// <summary>
    /// Static, so every AbilityCast shares the same attacker and default defender. ResolveAttack
    /// fills creatureAtk from the turn only when it is null, so a value left over from an earlier
    /// cast stays in use.
    /// </summary>
    public static Creature creatureAtk, creatureDef;

    /// <summary>
    /// Sets the turn on this instance and returns it for chaining. GetEnergyCost reads
    /// turn.TurnCreature, and so does ResolveAttack in its default damage step, so the turn must be
    /// set before those calls.
    /// </summary>
    public AbilityCast WithTurn(Turn newTurn)
    {
                turn = newTurn;
                return this;
    }

    /// <summary>
    /// Expects SetAbility to have run and creatureAtk to be set, since the Automate lookup and the
    /// element fallback both read creatureAtk.
    /// </summary>
    public AbilityCast ApplyAbilityStats(ElementType element)
    {
        // Automate is swapped for the attacker's stored ability before the stat lookups below, so
        // delay and damage come from that ability, and abilityName stays changed afterwards. If
        // the attacker has no entry, the lookups use Automate itself.
        if (this.abilityName == AbilityName.Automate && GameGlobals.Game.dictCreatureAutomateAbility.ContainsKey(creatureAtk))
        {
            this.abilityName = GameGlobals.Game.dictCreatureAutomateAbility[creatureAtk];
        }
        // Each stat reads this ability's entry in its GameData table through
        // currentGame.ValueOfMaxKeyUpToVersion.
        this.delay = GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityDelay[this.abilityName]);
        this.dmgStrengthRatio = GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityStrengthRatio[this.abilityName]);
        this.dmgFlat = GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityFlat[this.abilityName]);
        // The passed element is the default. Summon_Creature and then a Null result override it
        // below, in that order.
        this.energyType = element;
        if (this.abilityName == AbilityName.Summon_Creature)
        {
            // A summon takes its element from the first listed type of the summoned species, cast
            // to ElementType.
            this.energyType = (ElementType)GameData.dictCreatureTypes[this.creatureToSummon][0];
        }

        // Fallback when neither the argument nor the summon rule gave an element: the attacker's
        // first type, so a Null argument yields creatureAtk.types[0].
        if (this.energyType == ElementType.Null)
        {
            this.energyType = (ElementType)creatureAtk.types[0];
        }
        return this;
    }
    /// <summary>
    /// Sets the targeting rules for one ability and returns this for chaining. Call it before
    /// ApplyAbilityStats, because it resets energyType to Null.
    /// </summary>
    public AbilityCast SetAbility(AbilityName ability)
    {
                this.abilityName = ability;
        this.filename = ability.ToString().ToLower();
        // Only energyType and these five flags are reset. Range, AOE size, the centered-elsewhere
        // fields, the shapes and the include flags keep earlier values unless the chosen case sets
        // them, and an ability with no case here, such as Automate, gets only these resets.
        this.energyType = ElementType.Null;
        this.canTargetUnlandableTiles = false;
        this.canTargetSelf = false;
        this.mustTargetFreeSquare = false;
        this.mustTargetAlly = false;
        this.isTargetInLine = false;
        switch (ability)
        {
            // Four single-cell rows in which only the third and fourth are marked; neither the
            // current tile nor the behind tile is included.
            case AbilityName.Aerial_Assault:
                this.isTargetInLine = true;
                this.isTargetCenteredElsewhere = false;
                this.centeredElsewhereRange = 0;
                this.mustCenterOnAlly = false;
                this.targetAOEShapeCW = new bool[4][] {new bool[] {false},new bool[] {false},new bool[] {true},new bool[] {true}};
this.targetAOEShapeCCW = new bool[0][] {};
                this.includeCurrTile = false;
                this.includeBehindTile = false;
            break;
            // Most cases from here set only a select range and an AOE size, for example range 1
            // and AOE 0 here. These cases do not touch the line-targeting fields.
            case AbilityName.Animate:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Arc_Lightning:
                this.targetSelectRange = 4;
                this.targetAOESize = 0;
            break;
            // Line shape centered elsewhere within range 4, with three marked rows and the current
            // tile included; self-targeting is also allowed.
            case AbilityName.Arcane_Force:
                this.canTargetSelf = true;
                this.isTargetInLine = true;
                this.isTargetCenteredElsewhere = true;
                this.centeredElsewhereRange = 4;
                this.mustCenterOnAlly = false;
                this.targetAOEShapeCW = new bool[3][] {new bool[] {true},new bool[] {true},new bool[] {true}};
this.targetAOEShapeCCW = new bool[0][] {};
                this.includeCurrTile = true;
                this.includeBehindTile = false;
            break;
            case AbilityName.Armor_Rend:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Barbed_Bash:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Basic_Attack:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            // Range 0 paired with canTargetSelf and an AOE size of 4. Sniff_Out uses the same
            // values, and Spine_Storm uses them with size 3.
            case AbilityName.Battle_Cry:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 4;
            break;
            case AbilityName.Blinding_Acid:
                this.targetSelectRange = 4;
                this.targetAOESize = 0;
            break;
            // mustTargetAlly at range 4, the same settings as Soul_Swap.
            case AbilityName.Blood_Pact:
                this.mustTargetAlly = true;
                this.targetSelectRange = 4;
                this.targetAOESize = 0;
            break;
            case AbilityName.Blood_Scent:
                this.targetSelectRange = 2;
                this.targetAOESize = 0;
            break;
            case AbilityName.Body_Slam:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            // Like Echoing_Melody, Glimpse and Sandstorm, this non-line case allows unlandable
            // tiles.
            case AbilityName.Boil:
                this.canTargetUnlandableTiles = true;
                this.canTargetSelf = true;
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            // canTargetSelf and mustTargetAlly with range and AOE 0. Camouflage, Enhanced_Vision,
            // Shell_Shield, Static_Shock, Steadfast and Withdraw use the same settings.
            case AbilityName.Calcify:
                this.canTargetSelf = true;
                this.mustTargetAlly = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Camouflage:
                this.canTargetSelf = true;
                this.mustTargetAlly = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            // Four marked single-cell rows with both the current and the behind tile included, and
            // unlandable tiles and self allowed. Vise_Grip repeats this with three rows.
            case AbilityName.Charge:
                this.canTargetUnlandableTiles = true;
                this.canTargetSelf = true;
                this.isTargetInLine = true;
                this.isTargetCenteredElsewhere = false;
                this.centeredElsewhereRange = 0;
                this.mustCenterOnAlly = false;
                this.targetAOEShapeCW = new bool[4][] {new bool[] {true},new bool[] {true},new bool[] {true},new bool[] {true}};
this.targetAOEShapeCCW = new bool[0][] {};
                this.includeCurrTile = true;
                this.includeBehindTile = true;
            break;
            case AbilityName.Chill:
                this.targetSelectRange = 4;
                this.targetAOESize = 1;
            break;
            case AbilityName.Chokeslam:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Chomp:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Cobra_Strike:
                this.isTargetInLine = true;
                this.isTargetCenteredElsewhere = false;
                this.centeredElsewhereRange = 0;
                this.mustCenterOnAlly = false;
                // new bool[1] is a single false, so the first row marks nothing and the second row
                // marks only its second cell.
                this.targetAOEShapeCW = new bool[2][] {new bool[1],new bool[] {false,true}};
this.targetAOEShapeCCW = new bool[0][] {};
                this.includeCurrTile = false;
                this.includeBehindTile = false;
            break;
            case AbilityName.Constrict:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Corrosive_Breath:
                this.isTargetInLine = true;
                this.isTargetCenteredElsewhere = false;
                this.centeredElsewhereRange = 0;
                this.mustCenterOnAlly = false;
                this.targetAOEShapeCW = new bool[5][] {new bool[] {true},new bool[] {true},new bool[] {true},new bool[] {true},new bool[] {true}};
this.targetAOEShapeCCW = new bool[0][] {};
                this.includeCurrTile = false;
                this.includeBehindTile = false;
            break;
            case AbilityName.Corrosive_Ooze:
                this.targetSelectRange = 4;
                this.targetAOESize = 0;
            break;
            case AbilityName.Crippling_Strike:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Desolation:
                this.isTargetInLine = true;
                this.isTargetCenteredElsewhere = false;
                this.centeredElsewhereRange = 0;
                this.mustCenterOnAlly = false;
                // Rows grow from 2 to 3 to 4 cells and every cell is marked, so each row covers
                // more cells than the one before it.
                this.targetAOEShapeCW = new bool[3][] {new bool[] {true,true},new bool[] {true,true,true},new bool[] {true,true,true,true}};
this.targetAOEShapeCCW = new bool[0][] {};
                this.includeCurrTile = false;
                this.includeBehindTile = false;
            break;
            case AbilityName.Dissolution:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Dizzy_Spin:
                this.targetSelectRange = 4;
                this.targetAOESize = 0;
            break;
            case AbilityName.Dodge:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Doublestrike:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Downpour:
                this.canTargetSelf = true;
                this.targetSelectRange = 4;
                this.targetAOESize = 1;
            break;
            case AbilityName.Echoing_Melody:
                this.canTargetUnlandableTiles = true;
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 1;
            break;
            case AbilityName.Elusion:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Enhanced_Vision:
                this.canTargetSelf = true;
                this.mustTargetAlly = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Fertilize:
                this.canTargetSelf = true;
                this.targetSelectRange = 4;
                this.targetAOESize = 1;
            break;
            // mustTargetFreeSquare at range 1, as with Summon_Creature; Tectonics below uses range
            // 2.
            case AbilityName.Fission:
                this.mustTargetFreeSquare = true;
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Tectonics:
                this.mustTargetFreeSquare = true;
                this.targetSelectRange = 2;
                this.targetAOESize = 0;
            break;
            case AbilityName.Frostbite:
                this.targetSelectRange = 4;
                this.targetAOESize = 0;
            break;
            case AbilityName.Fusion:
                this.mustTargetAlly = true;
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            // Same as Arcane_Force except for centeredElsewhereRange 5 and unlandable tiles being
            // allowed.
            case AbilityName.Gale:
                this.canTargetUnlandableTiles = true;
                this.canTargetSelf = true;
                this.isTargetInLine = true;
                this.isTargetCenteredElsewhere = true;
                this.centeredElsewhereRange = 5;
                this.mustCenterOnAlly = false;
                this.targetAOEShapeCW = new bool[3][] {new bool[] {true},new bool[] {true},new bool[] {true}};
this.targetAOEShapeCCW = new bool[0][] {};
                this.includeCurrTile = true;
                this.includeBehindTile = false;
            break;
            case AbilityName.Trample:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Glimpse:
                this.canTargetUnlandableTiles = true;
                this.canTargetSelf = true;
                // 25 is the largest select range set by any case here.
                this.targetSelectRange = 25;
                this.targetAOESize = 1;
            break;
            case AbilityName.Go_For_The_Throat:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Traumatic_Blow:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Hoofstomp:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Impure_Belch:
                this.canTargetSelf = true;
                this.targetSelectRange = 4;
                this.targetAOESize = 1;
            break;
            case AbilityName.Infuse_Fount:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Intimidate:
                this.targetSelectRange = 4;
                this.targetAOESize = 0;
            break;
            case AbilityName.Lacerate:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Limb_From_Limb:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Lullaby:
                this.targetSelectRange = 4;
                this.targetAOESize = 0;
            break;
            case AbilityName.Lunge:
                this.isTargetInLine = true;
                this.isTargetCenteredElsewhere = false;
                this.centeredElsewhereRange = 0;
                this.mustCenterOnAlly = false;
                this.targetAOEShapeCW = new bool[3][] {new bool[] {true},new bool[] {true},new bool[] {true}};
this.targetAOEShapeCCW = new bool[0][] {};
                this.includeCurrTile = false;
                this.includeBehindTile = false;
            break;
            case AbilityName.Maim:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Manhunt:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Masochistic_Fury:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            // Seven rows: three single marked cells, then {true,true}, {true,false,true},
            // {false,true} and {false,false,true}.
            case AbilityName.Mercury_APOSTROPHE_s_Haste:
                this.canTargetUnlandableTiles = true;
                this.isTargetInLine = true;
                this.isTargetCenteredElsewhere = false;
                this.centeredElsewhereRange = 0;
                this.mustCenterOnAlly = false;
                this.targetAOEShapeCW = new bool[7][] {new bool[] {true},new bool[] {true},new bool[] {true},new bool[] {true,true},new bool[] {true,false,true},new bool[] {false,true},new bool[] {false,false,true}};
this.targetAOEShapeCCW = new bool[0][] {};
                this.includeCurrTile = false;
                this.includeBehindTile = false;
            break;
            case AbilityName.Metabolize:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            // The only case with mustCenterOnAlly true. It is centered elsewhere at range 0 with
            // one marked row, needs a free square, includes the behind tile and leaves out the
            // current tile.
            case AbilityName.Mirage:
                this.canTargetSelf = true;
                this.mustTargetFreeSquare = true;
                this.isTargetInLine = true;
                this.isTargetCenteredElsewhere = true;
                this.centeredElsewhereRange = 0;
                this.mustCenterOnAlly = true;
                this.targetAOEShapeCW = new bool[1][] {new bool[] {true}};
this.targetAOEShapeCCW = new bool[0][] {};
                this.includeCurrTile = false;
                this.includeBehindTile = true;
            break;
            case AbilityName.Piercing_Gaze:
                this.canTargetUnlandableTiles = true;
                this.canTargetSelf = true;
                this.isTargetInLine = true;
                this.isTargetCenteredElsewhere = false;
                this.centeredElsewhereRange = 0;
                this.mustCenterOnAlly = false;
                // Twelve single marked rows, the longest shape set here.
                this.targetAOEShapeCW = new bool[12][] {new bool[] {true},new bool[] {true},new bool[] {true},new bool[] {true},new bool[] {true},new bool[] {true},new bool[] {true},new bool[] {true},new bool[] {true},new bool[] {true},new bool[] {true},new bool[] {true}};
this.targetAOEShapeCCW = new bool[0][] {};
                this.includeCurrTile = false;
                this.includeBehindTile = false;
            break;
            case AbilityName.Pitfall:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Prickly_Defense:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Probing_Strike:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Psychic_Slam:
                this.targetSelectRange = 4;
                this.targetAOESize = 0;
            break;
            case AbilityName.Radial_Sweep:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 1;
            break;
            case AbilityName.Railroad:
                this.isTargetInLine = true;
                this.isTargetCenteredElsewhere = true;
                this.centeredElsewhereRange = 4;
                this.mustCenterOnAlly = false;
                this.targetAOEShapeCW = new bool[4][] {new bool[] {true},new bool[] {true},new bool[] {true},new bool[] {true}};
this.targetAOEShapeCCW = new bool[0][] {};
                this.includeCurrTile = true;
                this.includeBehindTile = false;
            break;
            case AbilityName.Sandstorm:
                this.canTargetUnlandableTiles = true;
                this.canTargetSelf = true;
                this.targetSelectRange = 4;
                this.targetAOESize = 2;
            break;
            case AbilityName.Seismic_Detection:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Shed_Skin:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Shell_Shield:
                this.canTargetSelf = true;
                this.mustTargetAlly = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Shove:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Armor_Shredder:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Slashing_Frenzy:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 1;
            break;
            case AbilityName.Slippery_Coat:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Sniff_Out:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 4;
            break;
            case AbilityName.Snowfall:
                this.canTargetSelf = true;
                this.targetSelectRange = 4;
                this.targetAOESize = 1;
            break;
            case AbilityName.Song_Of_Soothing:
                this.targetSelectRange = 4;
                this.targetAOESize = 0;
            break;
            case AbilityName.Soul_Swap:
                this.mustTargetAlly = true;
                this.targetSelectRange = 4;
                this.targetAOESize = 0;
            break;
            case AbilityName.Spine_Storm:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 3;
            break;
            case AbilityName.Splatter:
                this.targetSelectRange = 4;
                this.targetAOESize = 1;
            break;
            case AbilityName.Static_Shock:
                this.canTargetSelf = true;
                this.mustTargetAlly = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Steadfast:
                this.canTargetSelf = true;
                this.mustTargetAlly = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            // Needs a free square at range 1. Its element and its energy cost both depend on
            // creatureToSummon.
            case AbilityName.Summon_Creature:
                this.mustTargetFreeSquare = true;
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Supercharge:
                this.canTargetSelf = true;
                this.targetSelectRange = 4;
                this.targetAOESize = 0;
            break;
            // The only case besides Wrath_Of_Mars with a CCW shape. CW is one row of two marked
            // cells, and CCW is one row marking only its second cell.
            case AbilityName.Sweeping_Smash:
                this.canTargetUnlandableTiles = true;
                this.isTargetInLine = true;
                this.isTargetCenteredElsewhere = false;
                this.centeredElsewhereRange = 0;
                this.mustCenterOnAlly = false;
                this.targetAOEShapeCW = new bool[1][] {new bool[] {true,true}};
this.targetAOEShapeCCW = new bool[1][] {new bool[] {false,true}};
                this.includeCurrTile = false;
                this.includeBehindTile = false;
            break;
            case AbilityName.Take_Flight:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Tentacle_Block:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Terrifying_Roar:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 1;
            break;
            case AbilityName.Antenna_Tickle:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Thrash:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Toxic_Secretion:
                this.canTargetSelf = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Venom_Spit:
                // Range 5, the largest plain select range apart from Glimpse.
                this.targetSelectRange = 5;
                this.targetAOESize = 0;
            break;
            // Six rows that grow from 2 to 7 cells, with a mix of marked and unmarked cells.
            case AbilityName.Venusian_Blessing:
                this.canTargetUnlandableTiles = true;
                this.isTargetInLine = true;
                this.isTargetCenteredElsewhere = false;
                this.centeredElsewhereRange = 0;
                this.mustCenterOnAlly = false;
                this.targetAOEShapeCW = new bool[6][] {new bool[] {true,true},new bool[] {true,false,true},new bool[] {true,false,false,true},new bool[] {true,false,false,false,true},new bool[] {true,false,true,true,false,true},new bool[] {false,true,true,false,true,true,false}};
this.targetAOEShapeCCW = new bool[0][] {};
                this.includeCurrTile = false;
                this.includeBehindTile = false;
            break;
            case AbilityName.Vise_Grip:
                this.canTargetUnlandableTiles = true;
                this.canTargetSelf = true;
                this.isTargetInLine = true;
                this.isTargetCenteredElsewhere = false;
                this.centeredElsewhereRange = 0;
                this.mustCenterOnAlly = false;
                this.targetAOEShapeCW = new bool[3][] {new bool[] {true},new bool[] {true},new bool[] {true}};
this.targetAOEShapeCCW = new bool[0][] {};
                this.includeCurrTile = true;
                this.includeBehindTile = true;
            break;
            case AbilityName.Vital_Reckoning:
                this.targetSelectRange = 4;
                this.targetAOESize = 0;
            break;
            case AbilityName.Wildfire:
                this.canTargetSelf = true;
                this.targetSelectRange = 4;
                this.targetAOESize = 0;
            break;
            case AbilityName.Wingflap_Flurry:
                this.targetSelectRange = 1;
                this.targetAOESize = 0;
            break;
            case AbilityName.Withdraw:
                this.canTargetSelf = true;
                this.mustTargetAlly = true;
                this.targetSelectRange = 0;
                this.targetAOESize = 0;
            break;
            case AbilityName.Wrath_Of_Mars:
                this.canTargetUnlandableTiles = true;
                this.isTargetInLine = true;
                this.isTargetCenteredElsewhere = false;
                this.centeredElsewhereRange = 0;
                this.mustCenterOnAlly = false;
                // CW is four single marked rows and then a row of four marked cells. CCW is four
                // single false rows and then {false,true,true,true}.
                this.targetAOEShapeCW = new bool[5][] {new bool[] {true},new bool[] {true},new bool[] {true},new bool[] {true},new bool[] {true,true,true,true}};
this.targetAOEShapeCCW = new bool[5][] {new bool[1],new bool[1],new bool[1],new bool[1],new bool[] {false,true,true,true}};
                this.includeCurrTile = false;
                this.includeBehindTile = false;
            break;
        }

        return this;
    }
    /// <summary>
    /// Requires turn to be set. It passes the turn creature's first type as the trait and
    /// creatureToSummon as the summon species.
    /// </summary>
    public int GetEnergyCost()
    {
                return CalculateEnergyCost(this.abilityName, this.energyType, this.turn.TurnCreature.types[0], this.creatureToSummon);
    }
    /// <summary>
    /// Static, but several cases read GameGlobals.Game.currentTurn instead of any argument, so the
    /// result depends on whose turn it is when this is called.
    /// </summary>
    public static int CalculateEnergyCost(AbilityName ability, ElementType element, TraitType trait, CreatureSpecies summonSpecies = CreatureSpecies.Null)
    {
        switch (ability)
        {
            case AbilityName.Infuse_Fount:
                // (fount num + 1) × 10, using the tile under the current turn's creature: a num of
                // 2 costs 30 and a num of 0 costs 10.
                return (GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.currentTurn.TurnCreature.tileCoord).GetFountStatus().num + 1) * 10;
            case AbilityName.Summon_Creature:
                return GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictCreatureSummonCost[summonSpecies]);
            case AbilityName.Wrath_Of_Mars:
                // Costs the table value if the creature already has the matching status and double
                // otherwise. A base of 20 costs 20 with the status and 40 without. The two cases
                // below use the same rule.
                return GameGlobals.Game.currentTurn.TurnCreature.HasStatus(StatusEffect.Wrath_Of_Mars) ? GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityEnergyCost[ability]) : GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityEnergyCost[ability]) * 2;
            case AbilityName.Venusian_Blessing:
                return GameGlobals.Game.currentTurn.TurnCreature.HasStatus(StatusEffect.Venusian_Blessing) ? GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityEnergyCost[ability]) : GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityEnergyCost[ability]) * 2;
            case AbilityName.Mercury_APOSTROPHE_s_Haste:
                return GameGlobals.Game.currentTurn.TurnCreature.HasStatus(StatusEffect.Mercury_APOSTROPHE_s_Haste) ? GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityEnergyCost[ability]) : GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityEnergyCost[ability]) * 2;
            case AbilityName.Automate:
                // Priced as the ability stored for the current turn's creature, not as Automate
                // itself.
                return GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityEnergyCost[GameGlobals.Game.dictCreatureAutomateAbility[GameGlobals.Game.currentTurn.TurnCreature]]);
            default:
                return GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityEnergyCost[ability]);
        }
    }
    /// <summary>
    /// Returns the damage the target reported taking. It returns 0 when no target can be found or
    /// when Mirage or Shell_Shield absorbs a direct attack. isDirectAttack gates the status
    /// reactions and the lunge animation.
    /// </summary>
    public int ResolveAttack(bool isDirectAttack = true, Creature target = null, int damage = -99, bool animate = true, bool ignoreDefense = false, bool showDamage = true)
    {
        // Falls back to the turn's creature only when no attacker is stored. this.turn must still
        // be set whenever damage is left at -99.
        if (creatureAtk == null)
        {
                        creatureAtk = this.turn.TurnCreature;
                    }
        if (target == null)
        {
            // With no target argument and no creatureDef, nothing happens and 0 is returned.
            if (creatureDef == null)
            {
                                return 0;
                            }
            else
            {
                                target = creatureDef;
                            }
        }

        #region First Effects
        if (isDirectAttack)
        {
            // A Mirage target is queued in creaturesToKill and the attack ends with 0, before
            // Shell_Shield or any damage is considered.
            if (target.HasStatus(StatusEffect.Mirage))
            {
                                GameGlobals.Game.creaturesToKill.Add(target);
                return 0;
            }
            // Shell_Shield absorbs one direct attack: the status is removed and 0 is returned, so
            // no damage and none of the on-hit statuses below take effect.
            if (target.HasStatus(StatusEffect.Shell_Shield))
            {
                                target.PopText("Shielded!");
                StatusEffects.RemoveCreatureStatusOfType(target, StatusEffect.Shell_Shield);
                return 0;
            }
            // Runs for each direct attack that gets past both checks, before damage is dealt.
            target.UndoSoulSwap();
        }
        #endregion

        #region Damage
        // -99 is the marker for computed damage, so a caller cannot pass -99 as a literal amount.
        // For example, strength 5, ratio 2 and flat 3 give 13.
        if (damage == -99)
        {
            damage = this.turn.TurnCreature.GetStrength() * this.dmgStrengthRatio + this.dmgFlat;
            // A strength-scaled hit removes the turn creature's Wrath_Of_Mars status, while
            // flat-only damage leaves it in place.
            if (this.dmgStrengthRatio > 0)
            {
                                StatusEffects.RemoveCreatureStatusOfType(this.turn.TurnCreature, StatusEffect.Wrath_Of_Mars);
            }
        }
        // dealt is whatever TakeDamage returns; it feeds the Slippery_Coat reflection and the
        // return value.
        int dealt = target.TakeDamage(damage, this.energyType, ignoreDefense, showDamage);
        // The hit sound plays for indirect attacks too.
        MusicPlayer.Instance.PlaySFXGame(GameEventType.Hit, GameGlobals.Game.currentGame.GetTile(target.tileCoord));

        // Skipped on instant turns, for indirect hits and when animate is false.
        if (!Turn.isInstantTurn && isDirectAttack && animate)
        {
            // Unit direction from attacker to target, scaled by 2. The first move goes out by
            // offset over 0.05 and the second goes back by -offset over 0.15, and the two offsets
            // sum to zero.
            Vector2 offset = (Vector2)((target.transform.position - creatureAtk.transform.position).normalized * 2f);
            creatureAtk.moveQueue.Enqueue(new MoveAnimation(0.05f, offset, GameGlobals.Game.currentGame.GetTile(creatureAtk.tileCoord), false));
            creatureAtk.moveQueue.Enqueue(new MoveAnimation(0.15f, -offset, GameGlobals.Game.currentGame.GetTile(creatureAtk.tileCoord), false));
        }
        #endregion

        #region Second Effects
        // On-hit statuses run only for direct attacks and only after damage, so they still apply
        // when dealt is 0.
        if (isDirectAttack)
        {
            // Each defender status in this block is removed after it triggers once.
            if (target.HasStatus(StatusEffect.Prickly_Defense))
            {
                StatusEffects.AddCreatureStatus(creatureAtk, StatusEffect.Bleeding, 15, 1, true);
                StatusEffects.RemoveCreatureStatusOfType(target, StatusEffect.Prickly_Defense);
            }
            if (target.HasStatus(StatusEffect.Toxic_Skin))
            {
                StatusEffects.AddCreatureStatus(creatureAtk, StatusEffect.Poisoned, 15, 1, true);
                StatusEffects.RemoveCreatureStatusOfType(target, StatusEffect.Toxic_Skin);
            }
            // The attacker's own Toxic_Skin triggers on its hit and is removed, separately from
            // the defender's.
            if (creatureAtk.HasStatus(StatusEffect.Toxic_Skin))
            {
                StatusEffects.AddCreatureStatus(target, StatusEffect.Poisoned, 15, 1, true);
                StatusEffects.RemoveCreatureStatusOfType(creatureAtk, StatusEffect.Toxic_Skin);
            }
            if (target.HasStatus(StatusEffect.Slippery_Coat))
            {
                // Reflects half of dealt using integer division, ignoring defense and hiding the
                // number: 7 dealt reflects 3, and 1 dealt reflects 0.
                creatureAtk.TakeDamage(dealt / 2, ElementType.Null, true, false);
                StatusEffects.RemoveCreatureStatusOfType(target, StatusEffect.Slippery_Coat);
            }
            // Poisons the target on every direct hit and, unlike the statuses above, is not
            // removed.
            if (creatureAtk.HasStatus(StatusEffect.Venomous_Bite))
            {
                StatusEffects.AddCreatureStatus(target, StatusEffect.Poisoned, 15, 1, true);
            }
        }
        #endregion

        // Does not include the damage reflected by Slippery_Coat.
        return dealt;
    }

    /// <summary>
    /// Replaces the global list with one Tile per coord in targetedTiles order, so duplicate coords
    /// give duplicate entries.
    /// </summary>
    public void RefreshTargetedTileObjects()
    {
        GameGlobals.Game.targetedTileObjects = new List<Tile>();
        foreach (TileCoord coord in this.targetedTiles)
        {
            GameGlobals.Game.targetedTileObjects.Add(GameGlobals.Game.currentGame.GetTile(coord));
        }
    }
    
    /// <summary>
    /// Scans every trait's list and returns the first trait, in enumeration order, whose list
    /// contains the ability. It returns TraitType.None when no list contains it.
    /// </summary>
    public static TraitType GetAbilityType(AbilityName ability)
    {
        foreach (KeyValuePair<TraitType, List<AbilityName>> kvp in GameData.dictTypeAbilities)
        {
            foreach (AbilityName x in kvp.Value)
            {
                if (x == ability)
                {
                                        return kvp.Key;
                                    }
            }
        }
        return TraitType.None;
    }
    /// <summary>
    /// Sets turn on this same instance and returns it, with the same effect as WithTurn.
    /// </summary>
    public AbilityCast WithTurnCopy(Turn newTurn)
    {
                turn = newTurn;
                return this;
    }
}
