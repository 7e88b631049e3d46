/// <summary>
/// Scores an item as its level times a ratio picked by its quality, and scores a missing item or
/// any category other than 0 as 0. The static constructor fills the defence star table with half of
/// each attack star value, so 0.08 becomes 0.04. Calc itself reads only the quality table.
/// </summary>
internal static class EquipScore
{
    static EquipScore()
    {
        for (int i = 0; i < ATTACK_STAR_RATIO_ADDITION.Length; ++i)
        {
            DEFEND_START_RATIO_ADDITION[i] = ATTACK_STAR_RATIO_ADDITION[i] * 0.5f;
        }
    }

    private static readonly float[] QUALITY_RATIO = new float[6] { 1f, 2f, 3f, 4.5f, 7.5f, 9f };
    private static readonly float[] ATTACK_STAR_RATIO_ADDITION = new float[11]
    {
        0f,
        0.08f,
        0.18f,
        0.31f,
        0.49f,
        0.74f,
        1.12f,
        1.67f,
        2.47f,
        3.69f,
        4.59f
    };
    private static readonly float[] DEFEND_START_RATIO_ADDITION = new float[11];

    private static bool GetValueFromArray(float[] array, int idx, out float result)
    {
        if (idx >= 0 && idx < array.Length)
        {
            result = array[idx];
            return true;
        }
        result = 0.0f;
        return false;
    }

    public static float Calc(IEquip equip)
    {
        ItemReference ir = equip.GetItemReference();
        if (ir == null)
            return 0.0f;
        if (ir.category != 0)
            return 0.0f;
        float fQualityRatio;
        // Quality indexes QUALITY_RATIO directly, so level 40 at quality 3 scores 40 × 4.5 = 180.
        // A quality outside 0–5 falls back to ratio 1 and is logged.
        if (!EquipScore.GetValueFromArray(EquipScore.QUALITY_RATIO, equip.GetQuality(), out fQualityRatio))
        {
            fQualityRatio = 1.0f;
            LOG.Debug("\tWARNING: Incorrect item quality (id={0}, quality={1})", new object[2]
            {
                (object) ir.ID,
                (object) equip.GetQuality()
            });
        }
        return (float) ir.level * fQualityRatio;
    }
}
