/*
 * Groups a media file's byte-array filename, timing, bit rate, stream count and stream pointer.
 */
using System;

namespace MiraVex.Sdk
{
    public struct ffcmd_media_file_context
    {
        byte[] filename;
        long start_time;
        long duration;
        long bit_rate;

        int nb_streams;
        IntPtr streams;

    }
}
