/*
 * Gives the device model that each ICommand implementation reports through its MacType property a
 * fixed integer code. Every member has an explicit value, so reordering the list changes no
 * number, but the codes are sparse.
 */
namespace Raldatro.EquipmentCommand
{
    public enum MacTypeEnum
    {
        /// <summary>
        /// Default is 0, so default(MacTypeEnum) and any unset field of this type read as Default.
        /// </summary>
        Default = 0,

        /// <summary>
        /// The codes jump from 1 to 16, and 87 is also absent. Casting an unlisted number such as 2
        /// or 87 still compiles and runs, but it gives a value with no name, for which
        /// Enum.IsDefined returns false.
        /// </summary>
        Z803 = 1,

        BrisaRenFunction = 16,

        BrisaRen = 17,

        ShouBang = 18,

        AlteNog = 19,

        AlteNogLong = 20,
        XY_021_TBT = 21,

        GalteTix = 32,

        GalnoVoOld = 34,

        GalnoVoOld2 = 35,

        GalnoVoGT02 = 36,

        KeLianXing = 38,

        PDG200 = 39,

        DaPeng = 40,

        DaPeng2 = 41,
        BSJJT808= 43,

        XinMai = 45,

        LSJT808 = 46,
        XM_YS = 47,
        XYHH = 50,

        FreeRoad = 51,
        ThreeTongchuang = 53,

        MKT = 56,

        BSJProprietary = 57,

        VK = 58,

        Cityeasy = 59,

        Landu = 60,

        XCBJT808 = 61,

        GALNOVO2012 = 62,

        CarNX = 63,

        CarC02 = 64,

        CarZgx = 65,

        GalnoVoGT350 = 66,

        XY_067_Tianhe = 67,

        XY_068_PBD = 68,

        XY_069_ZW = 69,

        XY_070_YW = 70,

        XY_071_KZ = 71,

        XY_072_CX = 72,

        XY_073_GJ = 73,

        XY_074_HY = 74,

        XY_075_SG = 75,

        XY_076_HOLLOO = 76,

        XY_077_ZY = 77,

        XY_078_MC = 78,

        XY_079_BHX = 79,

        XY_080_IW = 80,

        XY_081_LQTQ = 81,

        XY_082_LT = 82,

        XY_083_RXT = 83,

        XY_084_NMXT = 84,

        XY_085_ZGX = 85,

        XY_086_HLXT = 86,

        XY_088_JT = 88,

        XY_089_NMXT = 89,

        XY_090_FBT = 90,

        XY_091_YYZX = 91,

        XY_092_YYZX = 92,

        XY_093_DD01 = 93,

        XY_094_OSN = 94,

        XY_095_TianWei = 95,

        XY_096_OSN = 96,

        XY_097_QB = 97,

        XY_098_DL = 98,

        XY_128_JT = 128,

        XY_225_Lridium = 225
    }
}
