/// <summary>
/// Gives each story kind an explicit value; NONE is zero, the default.
/// </summary>
public enum KIND_STORY_CLI {
    BASEMENT = 2,
    GENERAL = 1,
    NONE = 0,
    PENTHOUSE = 4,
    ROOF = 3
}
