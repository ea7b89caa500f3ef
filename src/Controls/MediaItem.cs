/*
 * Enums and sequential-layout structs describing a media clip, its decoder info, conversion
 * options and image sequences, laid out for marshalling with strings as UTF-16. CreateMediaItem
 * turns a DECODER_INFO into a MediaItem that covers the whole file and the whole frame, with no
 * rotation or effect. It fills in a default watermark font, then stores the struct's marshalled
 * size in Cbsize.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace daltavik.Controls
{
    // Where the files name one value in several words, each word has that value.

    public enum ViewoMediaTypes
    {
        VIEWO_MT_FILE = 0,
        Normal = 0,
    }

    public enum RotateAngles
    {
        ROTATE_ANGLE_0 = 0,
        Angle_0 = 0,
        Angle_90 = 90,
        Angle_180 = 180,
        Angle_270 = 270,
    }

    public enum ViewTypes
    {
        Original = 0,
        _4__3 = 1,
        _16__9 = 2,
    }

    public enum Effects
    {
        None = 0,
        Gray = 1,
        Sepia = 2,
        Negative = 3,
        Blur = 4,
        Sharpen = 5,
    }

    public enum Effects_3D
    {
        None = 0,
        Redblue = 1,
        Greenred = 2,
        Yellowblue = 3,
    }

    /// <summary>
    /// Why a stream of a MediaItem is off (compared with VideoDisable).
    /// </summary>
    public enum Disable
    {
        None = 0,
        AudioDisable = 1,
        NeisReasonDisable = 2,
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct EffectsArgs
    {
        /// <summary>
        /// CreateMediaItem sets only arg1, to ffPlayer.NoneValue, and arg6 stays 0.
        /// </summary>
        public int arg1;
        public int arg6;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct AUDIO_STREAM_INFO
    {
        public int m_bAudioStream;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct DECODER_INFO
    {
        /// <summary>
        /// ByValArray marshals m_AudioStreamInfo inline as exactly this many entries, so the
        /// managed array must hold 16 elements when the struct is marshalled.
        /// </summary>
        public const int MaxAudioStreams = 16;

        public long m_Duration;
        public int m_Width;
        public int m_Height;
        public int m_bVideoStream;
        public int m_defaultAudioStream;
        public int m_AudioStreamCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxAudioStreams)]
        public AUDIO_STREAM_INFO[] m_AudioStreamInfo;
        public string m_Thumbnail;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct MediaItem
    {
        /// <summary>
        /// == and != compare field by field through ValueType.Equals, so items differing in any
        /// setting are unequal. The array inside Info is compared by reference, so items built from
        /// separately obtained DECODER_INFO values differ even with equal contents.
        /// </summary>
        public static bool operator ==(MediaItem a, MediaItem b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(MediaItem a, MediaItem b)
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

        public int Cbsize { get; set; }
        public string FileName { get; set; }
        public ViewoMediaTypes MediaType { get; set; }
        public DECODER_INFO Info { get; set; }
        public long MediaStartPos { get; set; }
        public long MediaEndPos { get; set; }
        public int CropX { get; set; }
        public int CropY { get; set; }
        public int CropW { get; set; }
        public int CropH { get; set; }
        public RotateAngles RotateAngle { get; set; }
        public int RotateFlip_X { get; set; }
        public int RotateFlip_Y { get; set; }
        public ViewTypes ViewType { get; set; }
        /// <summary>
        /// Used as 0/1 values; CreateMediaItem sets AudioDisable to 1 when the decoder reports no
        /// audio stream.
        /// </summary>
        public int VideoDisable { get; set; }
        public int AudioDisable { get; set; }
        public int AudioStreamIndex { get; set; }
        public float Volume { get; set; }
        public int FadeIn_length { get; set; }
        public int FadeOut_length { get; set; }
        public Effects EffectID { get; set; }
        public Effects_3D EffectID_3d { get; set; }
        public EffectsArgs PEffectArgs_3D { get; set; }
        public int Brightness { get; set; }
        public int Contrast { get; set; }
        public int Satruation { get; set; }
        public ffPlayer.WatermarkInfo WaterMarkInfo { get; set; }
        public static MediaItem CreateMediaItem(string fileName, DECODER_INFO info)
        {
            // The whole file, the whole frame, the default audio stream, no effect, volume 100 %.
            MediaItem item = new MediaItem();
            item.FileName = fileName;
            item.MediaType = ViewoMediaTypes.VIEWO_MT_FILE;
            item.Info = info;
            item.MediaStartPos = 0;
            // The end position is the decoder duration, so the clip spans the whole file. CropX
            // and CropY stay 0, so the crop is the full frame.
            item.MediaEndPos = info.m_Duration;
            item.CropW = info.m_Width;
            item.CropH = info.m_Height;
            item.RotateAngle = RotateAngles.ROTATE_ANGLE_0;
            item.ViewType = ViewTypes.Original;
            // AudioStreamIndex still copies the reported default stream even when audio is marked
            // off.
            item.AudioDisable = info.m_AudioStreamCount > 0 ? 0 : 1;
            item.AudioStreamIndex = info.m_defaultAudioStream;
            item.Volume = 1.0f;
            item.EffectID = Effects.None;
            item.PEffectArgs_3D = new EffectsArgs() { arg1 = ffPlayer.NoneValue };
            // The Edit form's font dialog starts from this font (a size of 0 would not make one).
            ffPlayer.WatermarkInfo mark = new ffPlayer.WatermarkInfo();
            mark.fontInfo.fontName = "Arial";
            mark.fontInfo.fontSize = 24;
            mark.fontInfo.fontStyle = FontStyle.Regular;
            mark.fontInfo.fontColor = 0xFFFFFFFF;
            item.WaterMarkInfo = mark;
            // Marshal.SizeOf gives the unmanaged size of the struct's layout, whatever the field
            // values, and that size is stored in the struct itself.
            item.Cbsize = Marshal.SizeOf(item);
            return item;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ConvertOption
    {
        public string outfile;
        public int width;
        public int height;
        public int audio_disable;
        public string aspect;
        public int frame_rate_num;
        public int frame_rate_den;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ImageItem
    {
        public int m_cbsize;
        public string m_FileName;
        public int m_ImageStartPos;
        public int m_ImageCount;
        public int m_FrameRateNum;
        public int m_FrameRateDen;
        public int m_isLoop;
        /// <summary>
        /// The audio clip is embedded by value, so copying an ImageItem copies its MediaItem
        /// settings too.
        /// </summary>
        public MediaItem m_audioItem;
    }
}
