/// <summary>
/// Gives each beam kind an explicit value; NONE is zero, the default.
/// </summary>
public enum KIND_BEAM_CLI {
    BEAM = 2,
    GIRDER = 1,
    NONE = 0
}
