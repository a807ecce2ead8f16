/*
 * Four fade modes valued 0 to 3, so default(FadeMode) is NoFade.
 */
using UnityEngine;

public enum FadeMode {
	NoFade,
	FadeInHalfway,
	FadeIn,
	FadeOut,
}
