/// <summary>
/// Gives each brace kind an explicit value; NONE is zero, the default.
/// </summary>
public enum KIND_BRACE_CLI {
    HORIZONTAL = 2,
    NONE = 0,
    VERTICAL = 1
}
