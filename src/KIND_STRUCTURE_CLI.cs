/// <summary>
/// Gives each structure kind an explicit value; NONE is zero, the default.
/// </summary>
public enum KIND_STRUCTURE_CLI {
    CFT = 4,
    NONE = 0,
    RC = 1,
    S = 2,
    SRC = 3
}
