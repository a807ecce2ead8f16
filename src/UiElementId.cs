/*
 * Thirty-two UI element keys numbered 0 to 31 in declared order: labels first, then elemental and
 * attribute images, then info fields.
 */
using UnityEngine;

public enum UiElementId {
    LabelElementalAbilities,
    LabelCurrentAttributeAbilities,
    LabelPotentialAttributeAbilities,
    LabelElementalBasic,
    LabelElementalAdvanced,
    LabelAttribute1,
    LabelAttribute2,
    LabelAttribute3,
    ImageElemental1,
    ImageElemental2,
    ImageElemental3,
    ImageAttributeCurrent1,
    ImageAttributeCurrent2,
    ImageAttributeCurrent3,
    ImageAttributeCurrent4,
    /// <summary>
    /// The nine potential images run row by row from 15 to 23, so X_Y equals 15 + 3(X-1) + (Y-1);
    /// for example, 2_3 is 20.
    /// </summary>
    ImageAttributePotential1_1,
    ImageAttributePotential1_2,
    ImageAttributePotential1_3,
    ImageAttributePotential2_1,
    ImageAttributePotential2_2,
    ImageAttributePotential2_3,
    ImageAttributePotential3_1,
    ImageAttributePotential3_2,
    ImageAttributePotential3_3,
    LabelInfoName,
    LabelInfoChi,
    LabelInfoDelay,
    LabelInfoDamage,
    ImageInfoChi,
    ImageInfoDelay,
    ImageInfoDamage,
    LabelInfoDescription,
}
