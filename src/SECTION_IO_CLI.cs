/// <summary>
/// Has only two values: NONE at zero, the default, and _OUT at one.
/// </summary>
public enum SECTION_IO_CLI {
    NONE = 0,
    _OUT = 1
}
