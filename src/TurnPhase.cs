/*
 * Eleven turn phases numbered 0 to 10, from BeginTurn first to EnemyAction last.
 */
using UnityEngine;

public enum TurnPhase {
    BeginTurn,
    SelectAbility,
    SelectMoveStart,
    SelectMoveDrag,
    ExecuteMovement,
    SelectTargetOrigin,
    SelectTarget,
    SelectEnergy,
    ExecuteAbility,
    ClockTicking,
    EnemyAction
}
