/// <summary>
/// Numbers steel sections 0 through 11, so MAX_SEC_STEEL_CLI at 12 equals their count; NONE_SEC_CLI
/// is -1, and a default value is SEC_ROLL_H_CLI.
/// </summary>
public enum SEC_STEEL_ENUM_CLI {
    MAX_SEC_STEEL_CLI = 12,
    NONE_SEC_CLI = -1,
    SEC_BUILD_BOX_CLI = 3,
    SEC_BUILD_H_CLI = 1,
    SEC_PIPE_CLI = 4,
    SEC_ROLL_BAR_CLI = 10,
    SEC_ROLL_BOX_CLI = 2,
    SEC_ROLL_C_CLI = 6,
    SEC_ROLL_FB_CLI = 9,
    SEC_ROLL_H_CLI = 0,
    SEC_ROLL_L_CLI = 7,
    SEC_ROLL_LIGHT_C_CLI = 11,
    SEC_ROLL_LIP_C_CLI = 8,
    SEC_ROLL_T_CLI = 5
}
