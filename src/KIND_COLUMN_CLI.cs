/// <summary>
/// Gives each column kind an explicit value; NONE is zero, the default.
/// </summary>
public enum KIND_COLUMN_CLI {
    COLUMN = 1,
    NONE = 0,
    POST = 2
}
