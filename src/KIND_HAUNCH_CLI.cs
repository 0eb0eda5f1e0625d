/// <summary>
/// Gives each haunch kind an explicit value; NONE is zero, the default.
/// </summary>
public enum KIND_HAUNCH_CLI {
    DROP = 2,
    NONE = 0,
    SLOPE = 1
}
