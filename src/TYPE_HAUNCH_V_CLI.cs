/// <summary>
/// Gives each vertical haunch side an explicit value; NONE is zero.
/// </summary>
public enum TYPE_HAUNCH_V_CLI {
    BOTH = 1,
    BOTTOM = 3,
    NONE = 0,
    TOP = 2
}
