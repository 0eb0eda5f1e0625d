// 鉄骨柱読込用構造体
public class stStbSecSteelColumnCLI
{
    /// <summary>
    /// Every field is a public string with no initializer, so each reads as null until assigned.
    /// The strength values are kept as text, not numbers, and nothing in this class parses or
    /// checks them.
    /// </summary>
    public string pos;              // 柱FL 導入位置
    public string shape;            // 形鋼断面リスト
    public string strength_main;    // 鉄骨フランジ材料の基準強度F値
    public string strength_web;     // 鉄骨ウェブ材料の基準強度F値
}

// 既製柱脚読込用構造体
public class stStbSecBaseProductCLI
{
    /// <summary>
    /// Holds only two strings, both null until assigned. Nothing here checks product_code against
    /// product_company.
    /// </summary>
    public string product_company;  // 既製柱脚取扱会社
    public string product_code;     // 認定番号
}

// ベースプレート読込用構造体
public class stStbSecBaseConventionalPlateCLI
{
    /// <summary>
    /// The sizes are doubles that start at 0, while the strength is a string that starts at null.
    /// An unset plate therefore reads as all-zero dimensions rather than as missing.
    /// </summary>
    public double dThick;           // ベースプレート板厚
    public double dLengthX;         // ベースプレート長さ X
    public double dLengthY;         // ベースプレート長さ Y
    public double dDbolthole;       // ベースプレートアンカーボルト穴
    public string sStrength;        // ベースプレートの基準強度F値
}
// 在来柱脚読込用構造体
public class stStbSecBaseConventionalListCLI
{
    /// <summary>
    /// The int fields start at 0 and hold only whole numbers, unlike the double distances below.
    /// nBoltPos, nBoltPosSp, nBoltType, nTeiType and nWasherType are bare ints, and no constant in
    /// CCalStbConstCLI names their values.
    /// </summary>
    public int nBoltPos;                // アンカーボルト 配置位置
    public int nBoltPosSp;              // アンカーボルト 配置位置(スプレー区間)
    public int nBoltNum;                // アンカーボルト 本数
    public int nBoltLen;                // アンカーボルト 必要埋込長さ
    public int nBoltType;               // アンカーボルト 埋め込み形式
    /// <summary>
    /// Edge distance and pitch are kept separately for X and Y, so the two directions can differ.
    /// All four default to 0.
    /// </summary>
    public double dBoltEX;              // アンカーボルト X方向縁端距離
    public double dBoltEY;              // アンカーボルト Y方向縁端距離
    public double dBoltPX;              // アンカーボルト X方向ピッチ
    public double dBoltPY;              // アンカーボルト Y方向ピッチ
    /// <summary>
    /// Kept as text like every other strength field in this file, so it is null until assigned
    /// rather than 0.
    /// </summary>
    public string sBoltStrength;        // アンカーボルト 基準強度F値

    /// <summary>
    /// FlnRib and WebRib are references to the nested stRib class and stay null until an instance
    /// is assigned. Reading FlnRib.nNum on a freshly created object throws NullReferenceException.
    /// </summary>
    public stRib FlnRib;                // フランジ側リブ
    public stRib WebRib;                // ウェブ側リブ

    public double dRibAngle;            // 鉛直面とリブ面角度

    /// <summary>
    /// The anchor group and the washer group have the same shape: a type code, a thickness, an
    /// outer diameter and an inner diameter. They are still separate fields, so each group must be
    /// filled on its own.
    /// </summary>
    public int nTeiType;                // 定着筋 定着種類
    public double dTeiT;                // 定着筋 板厚
    public double dTeiGai;              // 定着筋 外径
    public double dTeiNai;              // 定着筋 内径

    public int nWasherType;             // 下ワッシャー定着 種類
    public double dWasherT;             // 下ワッシャー定着 板厚
    public double dWasherGai;           // 下ワッシャー定着 外径
    public double dWasherNai;           // 下ワッシャー定着 内径

    /// <summary>
    /// Nested, so outside code names it stStbSecBaseConventionalListCLI.stRib. One class serves
    /// both rib fields, which keeps flange ribs and web ribs alike field for field.
    /// </summary>
    public class stRib
    {
        public int nNum;                // 配置枚数
        public double dT;               // 板厚
        /// <summary>
        /// Height is an int while thickness and distances are doubles, so a fractional height
        /// cannot be stored here.
        /// </summary>
        public int nH;                  // 高さ
        public double dHasi;            // 端距離
        public double dOffset;          // 中心距離
        public string sStrength;        // 鋼材の基準強度F値
    }  
}
// 鉄骨梁読込用構造体
public class stStbSecSteelBeamCLI
{
    /// <summary>
    /// Matches the column and brace classes field for field, but there is no shared base type. A
    /// change made to one of the three does not reach the other two.
    /// </summary>
    public string pos;              // 梁の導入位置
    public string shape;            // 形鋼断面リスト
    public string strength_main;    // 鉄骨フランジ材料の基準強度F値
    public string strength_web;     // 鉄骨ウェブ材料の基準強度F値
}
// 鉄骨ブレース読込用構造体
public class stStbSecSteelBraceCLI
{
    public string pos;              // ブレースの導入位置
    public string shape;            // 形鋼断面リスト
    public string strength_main;    // 鉄骨フランジ材料の基準強度F値
    public string strength_web;     // 鉄骨ウェブ材料の基準強度F値
}

// 拡張用データ型
public class stStbExtPropertyCLI
{
    /// <summary>
    /// All three parts are strings, so value keeps its text whatever type says. The
    /// STB_EXT_TYPE_*_CLI constants list type names, but nothing in this class ties type to them.
    /// </summary>
    public string key;              // キー
    public string type;             // 型
    public string value;            // 値
}



// 文字列定義
public static class CCalStbConstCLI
{
    // 構造形式
    public static readonly string STB_KIND_STRUCT_RC_CLI = @"RC";               // 鉄筋コンクリート造
    /// <summary>
    /// Every member is static readonly rather than const, so values are read at run time and cannot
    /// serve as constant case labels or attribute arguments. The class is static and cannot be
    /// instantiated.
    /// </summary>
    public static readonly string STB_KIND_STRUCT_S_CLI = @"S";                 // 鉄骨造
    public static readonly string STB_KIND_STRUCT_SRC_CLI = @"SRC";             // 鉄骨鉄筋コンクリート造
    public static readonly string STB_KIND_STRUCT_CFT_CLI = @"CFT";             // コンクリート充填鋼管造
    // 支点条件(小梁用)
    public static readonly string STB_CONDITION_FIX_CLI = @"FIX";               // 固定
    public static readonly string STB_CONDITION_PIN_CLI = @"PIN";               // ピン
    // ジョイント種類
    public static readonly string STB_KIND_JOINT_BOLT_CLI = @"BOLT";            // ボルト
    public static readonly string STB_KIND_JOINT_WBOLT_CLI = @"WBOLT";          // ウェブボルト
    public static readonly string STB_KIND_JOINT_WELD_CLI = @"WELD";            // 溶接型
    // ハンチ種類
    public static readonly string STB_KIND_HAUNCH_SLOPE_CLI = @"SLOPE";         // 勾配型
    public static readonly string STB_KIND_HAUNCH_DROP_CLI = @"DROP";           // 段差型
    // ハンチ型式(水平方向)
    public static readonly string STB_TYPE_HAUNCH_H_BOTH_CLI = @"BOTH";         // 両端
    /// <summary>
    /// Several groups share the same text. BOTH appears for horizontal haunch, vertical haunch,
    /// splice flange and gusset position, so a bare string compare cannot tell which group a value
    /// belongs to.
    /// </summary>
    public static readonly string STB_TYPE_HAUNCH_H_RIGHT_CLI = @"RIGHT";       // 右端
    public static readonly string STB_TYPE_HAUNCH_H_LEFT_CLI = @"LEFT";         // 左端
    // ハンチ型式(鉛直方向)
    public static readonly string STB_TYPE_HAUNCH_V_BOTH_CLI = @"BOTH";         // 両端
    public static readonly string STB_TYPE_HAUNCH_V_TOP_CLI = @"TOP";           // 上端
    public static readonly string STB_TYPE_HAUNCH_V_BOTTOM_CLI = @"BOTTOM";     // 下端
    // ハンチ位置
    public static readonly string STB_POS_ALL_CLI = @"ALL";                     // 材全体
    /// <summary>
    /// Position values overlap other groups, so STB_POS_TOP_CLI == STB_TYPE_HAUNCH_V_TOP_CLI and
    /// STB_POS_BOTTOM_CLI == STB_SPL_FLANGE_KIND_BOTTOM_CLI are both true under string equality.
    /// </summary>
    public static readonly string STB_POS_BOTTOM_CLI = @"BOTTOM";               // 材下面
    public static readonly string STB_POS_CENTER_CLI = @"CENTER";               // 材中心
    public static readonly string STB_POS_TOP_CLI = @"TOP";                     // 材上面
    public static readonly string STB_POS_START_CLI = @"START";                 // 材始端
    public static readonly string STB_POS_END_CLI = @"END";                     // 材終端
    public static readonly string STB_POS_HAUNCH_S_CLI = @"HAUNCH_S";           // 始端ハンチ
    public static readonly string STB_POS_HAUNCH_E_CLI = @"HAUNCH_E";           // 終端ハンチ

    // 鉄骨部材種別
    public static readonly string STB_KIND_COLUMN_COLUMN_CLI = @"COLUMN";       // 柱
    public static readonly string STB_KIND_COLUMN_POST_CLI = @"POST";           // 間柱
    public static readonly string STB_KIND_BEAM_GIRDER_CLI = @"GIRDER";         // 大梁
    public static readonly string STB_KIND_BEAM_BEAM_CLI = @"BEAM";             // 小梁
    public static readonly string STB_KIND_BRACE_VERTICAL_CLI = @"VERTICAL";    // 鉛直ブレース
    public static readonly string STB_KIND_BRACE_HORIZONTAL_CLI = @"HORIZONTAL"; // 水平ブレース 床ブレース

    // 鉄骨形状種別
    public static readonly string STB_STEEL_TYPE_H_CLI = @"H";                  // H形鋼
    /// <summary>
    /// Some codes occur inside others: H in SH, C in 2C and BCP, L in 2L and ELSE, T in ST and
    /// STKR. Contains or StartsWith tests would therefore match the wrong code, so compare whole
    /// strings.
    /// </summary>
    public static readonly string STB_STEEL_TYPE_SH_CLI = @"SH";                // 組立H形鋼
    public static readonly string STB_STEEL_TYPE_BCP_CLI = @"BCP";              // 角型鋼管
    public static readonly string STB_STEEL_TYPE_BCR_CLI = @"BCR";              // 冷間成形角形鋼管
    public static readonly string STB_STEEL_TYPE_STKR_CLI = @"STKR";            // 一般構造用角形鋼管
    public static readonly string STB_STEEL_TYPE_ELSE_CLI = @"ELSE";            // 一般角形鋼管
    public static readonly string STB_STEEL_TYPE_T_CLI = @"T";                  // T 形鋼
    public static readonly string STB_STEEL_TYPE_ST_CLI = @"ST";                // 組立T形鋼
    public static readonly string STB_STEEL_TYPE_C_CLI = @"C";                  // 溝形鋼
    public static readonly string STB_STEEL_TYPE_2C_CLI = @"2C";                // 2溝形鋼
    public static readonly string STB_STEEL_TYPE_L_CLI = @"L";                  // 山形の形鋼
    public static readonly string STB_STEEL_TYPE_2L_CLI = @"2L";                // 2山形の形鋼

    // 鉄骨継手種類リスト
    public static readonly string STB_JOINT_KIND_SPL_CLI = @"CG_SPL";           // スプライスプレート
    /// <summary>
    /// Every value in this group is distinct and starts with either CG_ or BRACE_, so the text
    /// alone identifies one joint kind.
    /// </summary>
    public static readonly string STB_JOINT_KIND_GUS1P_CLI = @"CG_GUS1P";       // ガセットプレート1枚(ファンネル)
    public static readonly string STB_JOINT_KIND_GUS1R_CLI = @"CG_GUS1R";       // ガセットプレート1枚(ロの字)
    public static readonly string STB_JOINT_KIND_GUS2_CLI = @"CG_GUS2";         // ガセットプレート2枚
    public static readonly string STB_JOINT_KIND_RIB1_CLI = @"CG_RIB1";         // リブ1枚
    public static readonly string STB_JOINT_KIND_RIB2_CLI = @"CG_RIB2";         // リブ2枚
    public static readonly string STB_JOINT_KIND_BAR_CLI = @"BRACE_BAR";        // 棒材
    public static readonly string STB_JOINT_KIND_SECSTEEL_CLI = @"BRACE_SECSTEEL"; // 形鋼
    public static readonly string STB_JOINT_KIND_KAME_CLI = @"BRACE_KAME";      // 格点丸
    public static readonly string STB_JOINT_KIND_BT_CLI = @"CG_GUS_BT";         // 引張材
    public static readonly string STB_JOINT_KIND_CT_CLI = @"CG_GUS_CT";         // 圧縮材
    public static readonly string STB_JOINT_KIND_DBL_CLI = @"CG_GUS_DBL";       // 両側
    public static readonly string STB_JOINT_KIND_CROSS_CLI = @"BRACE_CROSS";    // 交差型
    public static readonly string STB_JOINT_KIND_PLT_CLI = @"BRACE_PLT";        // プレートへの接続型
    //スプライスプレートのフランジ位置のリスト
    public static readonly string STB_SPL_FLANGE_KIND_NONE_CLI = @"NONE";       // フランジに添え板なし
    /// <summary>
    /// NONE, BOTH, TOP and BOTTOM here are the same strings as in the gusset group below, so a
    /// value cannot show which of the two lists it came from.
    /// </summary>
    public static readonly string STB_SPL_FLANGE_KIND_BOTH_CLI = @"BOTH";       // 両フランジにスプライスプレート
    public static readonly string STB_SPL_FLANGE_KIND_TOP_CLI = @"TOP";         // 上フランジに添え板
    public static readonly string STB_SPL_FLANGE_KIND_BOTTOM_CLI = @"BOTTOM";   // 下フランジに添え板
    //ガセットプレートのガセット位置のリスト（ガセット分類種類毎に使用可能）
    public static readonly string STB_GUS_KATABA_TYPE_NONE_CLI = @"NONE";       // ガセットなし（CG_GUS1P,CG_GUS1R,CG_GUS2）
    public static readonly string STB_GUS_KATABA_TYPE_BOTH_CLI = @"BOTH";       // 両側にガセットまたはリブ（CG_GUS2,CG_RIB2）
    public static readonly string STB_GUS_KATABA_TYPE_TOP_CLI = @"TOP";         // 上側にガセットまたはリブ（CG_GUS1P,CG_GUS1R,CG_RIB1）
    public static readonly string STB_GUS_KATABA_TYPE_BOTTOM_CLI = @"BOTTOM";   // 下側にガセットまたはリブ（CG_GUS1P,CG_GUS1R,CG_RIB1）

    // 拡張型
    public static readonly string STB_EXT_TYPE_STRING_CLI = @"string";          // 文字列型
    /// <summary>
    /// These values are lowercase, and ordinary string equality is case-sensitive. For example,
    /// "Integer" does not equal STB_EXT_TYPE_INTEGER_CLI.
    /// </summary>
    public static readonly string STB_EXT_TYPE_INTEGER_CLI = @"integer";        // 整数型
    public static readonly string STB_EXT_TYPE_DOUBLE_CLI = @"double";          // 浮動小数点型
    public static readonly string STB_EXT_TYPE_BOOLEAN_CLI = @"boolean";        // 論理型

    // 符号の文字数
    public static readonly int SFX_KOJICODE_MAX_CLI = 15;                       // 符号文字数
};
