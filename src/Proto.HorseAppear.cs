/*
 * Wraps two native presence checks as bools that are true only when native code returns exactly 1.
 */
using System;

public partial class Proto {
    public partial class HorseAppear {
public static bool has_horse_avatar(IntPtr obj) {
            return _has_horse_avatar(obj) == 1;
        }

public static bool has_horse_advance_level(IntPtr obj) {
            return _has_horse_advance_level(obj) == 1;
        }
    }
}
