/// <summary>
/// Gives each condition kind an explicit value; NONE is zero, the default.
/// </summary>
public enum KIND_CONDITION_CLI {
    FIX = 1,
    NONE = 0,
    PIN = 2,
    WELD = 3
}
