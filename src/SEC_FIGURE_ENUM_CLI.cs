/// <summary>
/// Numbers section figures from 0 to 9 with NONE_SF_CLI at -1 and MAX_SF_CLI at 13, so a default
/// value is SF_RECT_CLI.
/// </summary>
public enum SEC_FIGURE_ENUM_CLI {
    MAX_SF_CLI = 13,
    NONE_SF_CLI = -1,
    SF_CIRCLE_CLI = 1,
    SF_CONTINUOUSCLI = 9,
    SF_EQUI_TRIANGLE_CLI = 7,
    SF_HAUNCH_CLI = 4,
    SF_OCTAGON_CLI = 8,
    SF_RECT_CLI = 0,
    SF_STRAIGHTCLI = 2,
    SF_TAPER_CLI = 3,
    SF_TAPERED_RECT_CLI = 5,
    SF_TRIANGLE_CLI = 6
}
