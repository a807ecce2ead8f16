/*
 * Seven stacking rules valued 0 to 6; only the names are declared here.
 */
using UnityEngine;

public enum StackingRule {
    AddToCurrentDelay,
    AddToCurrentNum,
    ReplaceAlways,
    ReplaceIfHigherDelay,
    ReplaceIfHigherNumOrDelay,
    ReplaceIfLowerNumOrDelay,
    ReplaceNever,
}
