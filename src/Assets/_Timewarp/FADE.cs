/// <summary>
/// Two enums that name a screen fade's direction and its easing curve.
/// </summary>
public enum FADE {
	IN,
	OUT,
	NONE
}

public enum FADETYPE {
	LINEAR,
	QUADRATIC
}
