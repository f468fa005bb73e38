// Stand-in for NAudio.Lame, which no registry here serves: a write-only Stream that takes 16-bit
// PCM and hands it on to the LAME encoder of Debian's libmp3lame0 (libmp3lame.so.0), which does
// the MP3 encoding. Only the two constructors that Ideal.Controle.Utilidades.Audio calls.
using System;
using System.IO;
using System.Runtime.InteropServices;
using NAudio.Wave;

namespace NAudio.Lame
{
    public class LameMP3FileWriter : Stream
    {
        private const string Lame = "libmp3lame.so.0";
        [DllImport(Lame)] private static extern IntPtr lame_init();
        [DllImport(Lame)] private static extern int lame_set_in_samplerate(IntPtr gfp, int taxa);
        [DllImport(Lame)] private static extern int lame_set_num_channels(IntPtr gfp, int canais);
        [DllImport(Lame)] private static extern int lame_set_mode(IntPtr gfp, int modo);
        [DllImport(Lame)] private static extern int lame_set_brate(IntPtr gfp, int kbps);
        [DllImport(Lame)] private static extern int lame_init_params(IntPtr gfp);
        [DllImport(Lame)] private static extern int lame_encode_buffer(IntPtr gfp, short[] esquerdo, short[] direito, int amostras, byte[] mp3, int tamanho);
        [DllImport(Lame)] private static extern int lame_encode_flush(IntPtr gfp, byte[] mp3, int tamanho);
        [DllImport(Lame)] private static extern int lame_close(IntPtr gfp);

        private const int Estereo = 1, Mono = 3;
        private readonly Stream _saida;
        private readonly bool _saidaPropria;
        private readonly int _canais;
        private IntPtr _lame;

        public LameMP3FileWriter(Stream outStream, WaveFormat format, int bitRate)
        {
            // Only 16-bit PCM is accepted here; the library's writer also takes 32-bit IEEE float
            // input.
            if (format.Encoding != WaveFormatEncoding.Pcm || format.BitsPerSample != 16)
                throw new ArgumentException("Somente PCM de 16 bits é aceito.", nameof(format));
            _saida = outStream;
            _canais = format.Channels;
            _lame = lame_init();
            lame_set_in_samplerate(_lame, format.SampleRate);
            lame_set_num_channels(_lame, _canais);
            lame_set_mode(_lame, _canais == 1 ? Mono : Estereo);
            lame_set_brate(_lame, bitRate);
            if (lame_init_params(_lame) < 0)
                throw new InvalidOperationException("O codificador MP3 recusou o formato.");
        }

        public LameMP3FileWriter(string outFileName, WaveFormat format, int bitRate)
            : this(File.Create(outFileName), format, bitRate)
        {
            _saidaPropria = true;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            int amostras = count / 2 / _canais;
            var esquerdo = new short[amostras];
            var direito = new short[amostras];
            for (int i = 0; i < amostras; i++)
            {
                esquerdo[i] = BitConverter.ToInt16(buffer, offset + i * 2 * _canais);
                direito[i] = _canais == 1 ? esquerdo[i] : BitConverter.ToInt16(buffer, offset + i * 2 * _canais + 2);
            }
            var mp3 = new byte[amostras * 5 / 4 + 7200];
            _saida.Write(mp3, 0, lame_encode_buffer(_lame, esquerdo, direito, amostras, mp3, mp3.Length));
        }

        protected override void Dispose(bool disposing)
        {
            if (_lame != IntPtr.Zero)
            {
                var mp3 = new byte[7200];
                _saida.Write(mp3, 0, lame_encode_flush(_lame, mp3, mp3.Length));
                lame_close(_lame);
                _lame = IntPtr.Zero;
                if (_saidaPropria)
                    _saida.Dispose();
            }
            base.Dispose(disposing);
        }

        public override bool CanRead => false;
        public override bool CanSeek => false;
        public override bool CanWrite => true;
        public override long Length => throw new NotSupportedException();
        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override void Flush() => _saida.Flush();
        public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
    }
}
