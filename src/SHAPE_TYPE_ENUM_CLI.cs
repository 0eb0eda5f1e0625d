/// <summary>
/// Numbers shape types 0 through 11, so MAX_SHAPE_TYPE_CLI at 12 equals their count; NONE_SHAPE_CLI
/// is -1, and zero is SHAPE_H_CLI.
/// </summary>
public enum SHAPE_TYPE_ENUM_CLI {
    MAX_SHAPE_TYPE_CLI = 12,
    NONE_SHAPE_CLI = -1,
    SHAPE_2C_CLI = 9,
    SHAPE_2L_CLI = 11,
    SHAPE_BCP_CLI = 2,
    SHAPE_BCR_CLI = 3,
    SHAPE_C_CLI = 8,
    SHAPE_ELSE_CLI = 5,
    SHAPE_H_CLI = 0,
    SHAPE_L_CLI = 10,
    SHAPE_SH_CLI = 1,
    SHAPE_ST_CLI = 7,
    SHAPE_STKR_CLI = 4,
    SHAPE_T_CLI = 6
}
