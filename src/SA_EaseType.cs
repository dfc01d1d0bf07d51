/// <summary>
/// Ease choices for SA_ValuesTween's moves; linear is the only member.
/// </summary>
public enum SA_EaseType {
	linear,
}
