/// <summary>
/// Gives each joint kind an explicit value; NONE is zero, the default.
/// </summary>
public enum KIND_JOINT_CLI {
    BOLT = 1,
    NONE = 0,
    WBOLT = 2,
    WELD = 3
}
