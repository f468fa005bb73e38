// Stand-in for NLayer.NAudioSupport, which no registry here serves: an NAudio MP3 frame
// decompressor that hands each frame on to NLayer's managed MPEG decoder (the package NLayer),
// since NAudio's own decompressor needs Windows' ACM codec. Output is 32-bit float PCM.
using NAudio.Wave;
using NLayer;

namespace NLayer.NAudioSupport
{
    public class Mp3FrameDecompressor : IMp3FrameDecompressor
    {
        private readonly MpegFrameDecoder _decodificador = new MpegFrameDecoder();
        private readonly QuadroMpeg _quadro = new QuadroMpeg();

        public Mp3FrameDecompressor(WaveFormat waveFormat)
        {
            OutputFormat = WaveFormat.CreateIeeeFloatWaveFormat(waveFormat.SampleRate, waveFormat.Channels);
        }

        public WaveFormat OutputFormat { get; }

        public int DecompressFrame(Mp3Frame frame, byte[] dest, int destOffset)
        {
            _quadro.Quadro = frame;
            return _decodificador.DecodeFrame(_quadro, dest, destOffset);
        }

        public void Reset()
        {
            _decodificador.Reset();
        }

        public void Dispose()
        {
        }

        /// <summary>An NAudio frame seen as an NLayer frame: its header fields and a bit reader over its data.</summary>
        private class QuadroMpeg : IMpegFrame
        {
            private Mp3Frame _quadro;
            private int _bit;

            public Mp3Frame Quadro
            {
                set { _quadro = value; Reset(); }
            }

            public int SampleRate => _quadro.SampleRate;
            public int SampleRateIndex => (_quadro.RawData[2] >> 2) & 3;
            public int FrameLength => _quadro.FrameLength;
            public int BitRate => _quadro.BitRate;
            public MpegVersion Version =>
                _quadro.MpegVersion == NAudio.Wave.MpegVersion.Version1 ? MpegVersion.Version1 :
                _quadro.MpegVersion == NAudio.Wave.MpegVersion.Version2 ? MpegVersion.Version2 : MpegVersion.Version25;
            public MpegLayer Layer =>
                _quadro.MpegLayer == NAudio.Wave.MpegLayer.Layer1 ? MpegLayer.LayerI :
                _quadro.MpegLayer == NAudio.Wave.MpegLayer.Layer2 ? MpegLayer.LayerII : MpegLayer.LayerIII;
            public MpegChannelMode ChannelMode => (MpegChannelMode)(int)_quadro.ChannelMode;
            public int ChannelModeExtension => _quadro.ChannelExtension;
            public int SampleCount => _quadro.SampleCount;
            public int BitRateIndex => _quadro.BitRateIndex;
            public bool IsCopyrighted => _quadro.Copyright;
            public bool HasCrc => _quadro.CrcPresent;
            public bool IsCorrupted => false;

            /// <summary>Reading starts after the 4-byte header and, when present, the 2-byte CRC.</summary>
            public void Reset()
            {
                _bit = (4 + (HasCrc ? 2 : 0)) * 8;
            }

            public int ReadBits(int bitCount)
            {
                int valor = 0;
                var dados = _quadro.RawData;
                for (int i = 0; i < bitCount; i++, _bit++)
                {
                    int indice = _bit >> 3;
                    int b = indice < dados.Length ? (dados[indice] >> (7 - (_bit & 7))) & 1 : 0;
                    valor = (valor << 1) | b;
                }
                return valor;
            }
        }
    }
}
