/// <summary>
/// Gives each horizontal haunch side an explicit value; NONE is zero.
/// </summary>
public enum TYPE_HAUNCH_H_CLI {
    BOTH = 1,
    LEFT = 3,
    NONE = 0,
    RIGHT = 2
}
