/*
 * Groups the values and structures used to describe playback results and watermarks: result and
 * decoder codes, watermark settings laid out for marshalling, two static holders, depth constants,
 * and GetErrorString, which turns a ResultCode into a message for the user.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace daltavik.Controls
{
    public partial class ffPlayer
    {
        public enum ResultCode
        {
            SUCCESS = 0,
            FAILED = 1,
            FILE_NOT_FOUND = 2,
            UNSUPPORTED = 3,
            ABORTED = 4,
        }
        public enum Water_Type
        {
            None,
            Image,
            Text,
        }
        /// <summary>
        /// Each value is a single bit, so several can be set together in one field such as
        /// m_changed_flag.
        /// </summary>
        [Flags]
        public enum WATERMARK_FLAG
        {
            WM_FLAG_POS = 1,
            WM_FLAG_WATERMARK_TYPE = 2,
            WM_FLAG_TEXTINFO = 4,
            WM_FLAG_TRANS = 8,
            WATERMARK_FLAG_XWIDTH = 16,
            WATERMARK_FLAG_YHEIGHT = 32,
        }
        /// <summary>
        /// Sequential layout with Unicode strings fixes how the fields are marshalled, so their
        /// order matters.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TextInfo
        {
            public string fontName;
            public int fontSize;
            public FontStyle fontStyle;
            public uint fontColor;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WatermarkInfo
        {
            /// <summary>
            /// Both operators defer to Equals, which uses the value type's field-by-field
            /// comparison, so two infos are equal only when every field, strings and the nested
            /// TextInfo included, is equal.
            /// </summary>
            public static bool operator ==(WatermarkInfo a, WatermarkInfo b)
            {
                return a.Equals(b);
            }

            public static bool operator !=(WatermarkInfo a, WatermarkInfo b)
            {
                return !a.Equals(b);
            }

            public override bool Equals(object obj)
            {
                return base.Equals(obj);
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            public Water_Type watermartType;
            public WATERMARK_FLAG m_changed_flag;
            public string imagePath;
            public string waterText;
            public TextInfo fontInfo;
            public int transparency;
            public int water_X;
            public int water_Y;
            public int water_W;
            public int water_H;
            public int m_RotateAngle;
            public int m_RotateFlip_X;
            public int m_RotateFlip_Y;
        }
        /// <summary>
        /// Process-wide static values that any code may read or set.
        /// </summary>
        public static class NativeConstants
        {
            public static bool Is24fts;
            public static string[] OpenFiles;
        }
        public enum DecoderError
        {
            XDERR_NONE = 0,
            XDERR_OPEN = 1,
            XDERR_NO_STREAM = 2,
        }
        // "No 3D depth": one below the depth range -20..20 of Edit's slider, as the menu's items have.
        public const int NoneValue = -21;
        public const int DefaultDepthValue = 0;
        public static string GetErrorString(ResultCode code)
        {
            switch (code)
            {
                case ResultCode.SUCCESS: return "Success.";
                case ResultCode.FILE_NOT_FOUND: return "File not found.";
                case ResultCode.UNSUPPORTED: return "Unsupported file.";
                case ResultCode.ABORTED: return "Aborted.";
                // FAILED and any value outside the enum get this message with the number, e.g.
                // (ResultCode)7 gives "Failed to play the file, code=7."
                default: return "Failed to play the file, code=" + (int)code + ".";
            }
        }
    }
}
