/*
 * Six notification kinds, valued 0 to 5 in declaration order.
 */
using UnityEngine;

public enum NotificationType {
    MatchFound,
    Invite,
    Message,
    ChallengeSent,
    ChallengeExpired,
    ChallengeAccepted,
}
