/// <summary>
/// Numbers node kinds from NONE at zero up to OTHER at six.
/// </summary>
public enum KIND_NODE_CLI {
    NONE = 0,
    OTHER = 6,
    ON_BEAM = 1,
    ON_GRID = 2,
    ON_CANTI = 3,
    ON_SLAB = 4,
    ON_COLUMN = 5
}
