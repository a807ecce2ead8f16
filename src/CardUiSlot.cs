/*
 * Enumerates twenty-one card interface slots, numbered 0 to 20 in listed order; with no access
 * modifier the enum is internal to its assembly.
 */
using UnityEngine;

enum CardUiSlot {
	Creature_Name,
	Creature_Image,
	Delay_Num,
	Delay_Icon,
	Energy_Primary_Num,
	Energy_Primary_Icon,
	Energy_Num4,
	Energy_Num3,
	Energy_Num2,
	Energy_Icon1,
	Energy_Icon2,
	Energy_Icon3,
	Energy_Icon4,
	Energy_Button1,
	Energy_Button2,
	Energy_Button3,
	Energy_Button4,
	Energy_Final_Image,
	Energy_Single,
	Power_Image,
	Power_Num,
}
