/*
 * Enums and a serializable settings struct for text rendering: a two-state progress event,
 * bit-valued font styles, a masking offset unit, and font asset creation options kept mostly as
 * plain ints, with one float and one bool.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using Random = UnityEngine.Random;

namespace TMPro
{
    public enum Compute_DistanceTransform_EventTypes
    {
        Processing,
        Completed
    }

    /// <summary>
    /// Values are single bits but the enum has no [Flags] attribute: Bold | Italic still gives 3,
    /// yet ToString prints "3" instead of the names.
    /// </summary>
    public enum FontStyles
    {
        Normal = 0x00,
        Bold = 0x01,
        Italic = 0x02,
        Underline = 0x04,
        LowerCase = 0x08,
        UpperCase = 0x10,
        SmallCaps = 0x20,
        Strikethrough = 0x40,
        Superscript = 0x80,
        Subscript = 0x100
    }

    public enum MaskingOffsetMode
    {
        Percentage,
        Pixel
    }

    /// <summary>
    /// Marked serializable so Unity can store its public fields; the fields are matched by name, so
    /// renaming one, fontStlyeModifier included, drops its stored value.
    /// </summary>
    [Serializable]
    public struct FontCreationSetting
    {
        public string fontSourcePath;
        public int fontSizingMode;
        public int fontSize;
        public int fontPadding;
        public int fontPackingMode;
        public int fontAtlasWidth;
        public int fontAtlasHeight;
        public int fontCharacterSet;
        public int fontStyle;
        public float fontStlyeModifier;
        public int fontRenderMode;
        public bool fontKerning;
    }
}
