// Stand-in for the GPU probe of the maker's libraries. The GPU, its drivers and its codecs are a
// device that this machine lacks, so the answers come from the file named by the environment
// variable GPU_STANDIN, read afresh at every call; stubs/gpu.txt is an example.
using System;
using System.IO;

using AlnoZa.VideoFileToIPOD_EXTERN;

namespace AlnoZa.VideoFileToIPOD_EXTERN
{
    public enum EGpuTranscoder
    {
        kGpu_None,
        kGpu_CUDA,
        kGpu_ATI
    }
}

namespace AlnoZa.Utils
{
    public static class SystemHelper
    {
        public enum ETranscoderAvailability
        {
            kUnknown,
            kNoGPUsFound,
            kUnsupported,
            kNoDriverFound,
            kNoAmdCodecs,
            kNoKLite,
            kNoKLite32,
            kReady
        }

        /// <summary>
        /// Answers with the line "transcoder=availability" of the stand-in file, for example
        /// "kGpu_CUDA=kNoDriverFound". With no variable, no file or no line for the transcoder
        /// there is no GPU.
        /// </summary>
        public static ETranscoderAvailability GetTranscoderAvailability(EGpuTranscoder gpu)
        {
            string file = Environment.GetEnvironmentVariable("GPU_STANDIN");
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return ETranscoderAvailability.kNoGPUsFound;

            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split('=');
                if (parts.Length == 2 && parts[0].Trim() == gpu.ToString())
                    return (ETranscoderAvailability)Enum.Parse(typeof(ETranscoderAvailability), parts[1].Trim());
            }
            return ETranscoderAvailability.kNoGPUsFound;
        }
    }
}
