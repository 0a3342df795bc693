/*
 * EXIF flash bit flags. Auto (0x18) is On (0x8) and Off (0x10) together, and
 * StrobeReturnLightDetected (0x6) covers two bits.
 */
using System;

namespace RSAP.Classes.ExifData
{
    [Flags]
    public enum ExifFlash
    {
        No = 0x0,
        Fired = 0x1,
        StrobeReturnLightDetected = 0x6,
        On = 0x8,
        Off = 0x10,
        Auto = 0x18,
        FlashFunctionPresent = 0x20,
        RedEyeReduction = 0x40
    }
}
