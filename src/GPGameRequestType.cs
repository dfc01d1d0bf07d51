/// <summary>
/// Game request kinds: gift 1 and wish 2, nothing at 0.
/// </summary>
public enum GPGameRequestType {
	TYPE_GIFT = 1,
	TYPE_WISH = 2,
}
