using System;
using System.IO;
using NAudio.Lame;
using NAudio.Wave;

namespace Ideal.Controle.Utilidades
{
    /// <summary>
    /// All state is static, so one recording, one wave player and one MP3 player exist per process.
    /// Starting a new one replaces the previous one.
    /// </summary>
    public class Audio
    {
        /// <summary>
        /// Armazena as informações de áudio Wave (.wav) gravados.
        /// </summary>
        public static MemoryStream WaveSequencia { get; set; }

        /// <summary>
        /// Armazena as informações de áudio MP3 (.mp3) gravados.
        /// </summary>
        public static MemoryStream MP3Sequencia { get; set; }

        /// <summary>
        /// Origem de uma gravação
        /// </summary>
        private static WaveIn _WaveOrigem;
        
        /// <summary>
        /// Gravador das informações capturadas
        /// </summary>
        private static WaveFileWriter _Gravador;

        /// <summary>
        /// Leitor de Wave (.wav)
        /// </summary>
        private static WaveFileReader _WaveLeitor;
        /// <summary>
        /// Tocador de Wave(.wav)
        /// </summary>
        private static WaveOut _WaveTocador;

        /// <summary>
        /// Leitor de MP3 (.mp3)
        /// </summary>
        private static Mp3FileReader _MP3Leitor;
        /// <summary>
        /// Tocador de MP3 (.mp3)
        /// </summary>
        private static WaveOut _MP3Tocador;

        /// <summary>
        /// Inicia uma nova gravação
        /// </summary>
        public static void GravacaoIniciar()
        {
            // Configura a fonte que vai capturar
            _WaveOrigem = new WaveIn();
            // WaveFormat(rate, channels) gives 16-bit PCM, so 44100 Hz mono uses 44100 × 2 × 1 =
            // 88,200 bytes per second of recording.
            _WaveOrigem.WaveFormat = new WaveFormat(44100, 1);
            // Handlers are attached before StartRecording so no early buffer is missed.
            _WaveOrigem.DataAvailable += WaveOrigem_DataAvailable;
            _WaveOrigem.RecordingStopped += WaveOrigem_RecordingStopped;

            // Inicia o gravador
            WaveSequencia = new MemoryStream();
            // The writer puts the WAV header at the start of WaveSequencia. Its length fields are
            // only correct after a Flush or Dispose.
            _Gravador = new WaveFileWriter(WaveSequencia, _WaveOrigem.WaveFormat);

            // Inicia a gravação
            _WaveOrigem.StartRecording();
        }

        /// <summary>
        /// Clearing both fields makes late DataAvailable calls write nothing, and makes a later
        /// GravacaoParar return null.
        /// </summary>
        private static void WaveOrigem_RecordingStopped(object sender, StoppedEventArgs e)
        {
            if (_WaveOrigem != null)
            {
                _WaveOrigem.Dispose();
                _WaveOrigem = null;
            }

            if (_Gravador != null)
            {
                _Gravador.Dispose();
                _Gravador = null;
            }
        }

        /// <summary>
        /// Buffers can still arrive after the stop handler has disposed the writer, hence the null
        /// check.
        /// </summary>
        private static void WaveOrigem_DataAvailable(object sender, WaveInEventArgs e)
        {
            if (_Gravador != null)
            {
                // Joga os dados gravados na saida de gravação
                _Gravador.Write(e.Buffer, 0, e.BytesRecorded);
                // Flushing after every buffer keeps the header lengths current, so WaveSequencia
                // is a readable WAV at any moment.
                _Gravador.Flush();
            }
        }

        /// <summary>
        /// Para a gravação atual e retorna as informações do som capturado.
        /// </summary>
        public static MemoryStream GravacaoParar()
        {
            // Null when no recording was started or the stop handler has already run.
            if (_WaveOrigem != null)
            {
                _WaveOrigem.StopRecording();
                // The writer's Dispose can close the stream it wrote to. ToArray still works on a
                // closed MemoryStream, so the stream is replaced by an open copy that later
                // readers can seek.
                WaveSequencia = new MemoryStream(WaveSequencia.ToArray());
                // The caller gets its own copy, so moving or disposing it leaves WaveSequencia
                // intact.
                return new MemoryStream(WaveSequencia.ToArray());
            }

            return null;
        }

        /// <summary>
        /// Toca um áudio Wave (.wav) que foi gravado, que está na memória ou carregado do disco.
        /// </summary>
        public static void WaveTocar()
        {
            // Nothing recorded or loaded yet.
            if (WaveSequencia == null)
                return;

            // A ref argument must match WaveStream exactly, so a local is passed and cast back.
            // The cast holds because tocadorTocar creates a T.
            WaveStream leitor = _WaveLeitor;
            tocadorTocar<WaveFileReader>(WaveSequencia, ref leitor, ref _WaveTocador);
            _WaveLeitor = (WaveFileReader)leitor;
        }

        /// <summary>
        /// Toca um áudio MP3 (.mp3) que foi gravado, que está na memória ou carregado do disco.
        /// </summary>
        public static void MP3Tocar()
        {
            if (MP3Sequencia == null)
                return;

            WaveStream leitor = _MP3Leitor;
            tocadorTocar<Mp3FileReader>(MP3Sequencia, ref leitor, ref _MP3Tocador);
            _MP3Leitor = (Mp3FileReader)leitor;
        }

        /// <summary>
        /// Para o áudio Wave (.wav) que está sendo tocado
        /// </summary>
        public static void WaveParar()
        {
            tocadorParar(_WaveTocador, _WaveLeitor);
        }

        /// <summary>
        /// Para o áudio MP3 (.mp3) que está sendo tocado
        /// </summary>
        public static void MP3Parar()
        {
            tocadorParar(_MP3Tocador, _MP3Leitor);
        }

        /// <summary>
        /// Pausa ou Resume do MP3
        /// </summary>
        public static void MP3Pausar()
        {
            if (_MP3Tocador != null)
            {
                // Any state other than Playing, Stopped included, calls Resume.
                if (_MP3Tocador.PlaybackState == PlaybackState.Playing)
                    _MP3Tocador.Pause();
                else _MP3Tocador.Resume();
            }
        }

        #region Privados

        /// <summary>
        /// T must have a constructor taking the argument: a file path when it is a string,
        /// otherwise it must be a MemoryStream.
        /// </summary>
        private static void tocadorTocar<T>(object arquivoOuSequencia, ref WaveStream leitor, ref WaveOut tocador)
        {
            // The previous player and reader are stopped and disposed first. The caller's fields
            // are overwritten below.
            tocadorParar(tocador, leitor);

            if (arquivoOuSequencia is string)
                leitor = (WaveStream)Activator.CreateInstance(typeof(T), (string)arquivoOuSequencia);

            else
            {
                ((MemoryStream)arquivoOuSequencia).Seek(0, SeekOrigin.Begin);
                // Earlier writes or reads leave the position at the end, so the stream is rewound
                // before a reader parses the header.
                leitor = (WaveStream)Activator.CreateInstance(typeof(T), (MemoryStream)arquivoOuSequencia);
            }

            tocador = new WaveOut();
            tocador.Init(leitor);
            tocador.Play();
        }

        /// <summary>
        /// Stops before disposing so the output device is released while idle. The references
        /// themselves are not cleared.
        /// </summary>
        private static void tocadorParar(WaveOut tocador, WaveStream leitor)
        {
            if (tocador != null)
            {
                tocador.Stop();
                tocador.Dispose();
            }
            if (leitor != null)
                leitor.Dispose();
        }

        #endregion

        #region Wave para MP3

        /// <summary>
        /// Converte o arquivo Wave gravado em uma sequencia MP3 compactando.
        /// </summary>
        public static void WaveParaMP3(int BitRate = 16)
        {
            // BitRate is in kbps for LAME, so 16 means 16 kbps. WaveSequencia must hold a
            // recording.
            MP3Sequencia = WaveParaMP3(WaveSequencia, BitRate);
        }

        private static MemoryStream WaveParaMP3(MemoryStream WaveSequencia, int bitRate)
        {
            using (MemoryStream memMP3 = new MemoryStream())
            {
                // Recording and playback leave the position at the end, and WaveFileReader needs
                // the header at offset 0.
                WaveSequencia.Seek(0, SeekOrigin.Begin);
                using (WaveFileReader read = new WaveFileReader(WaveSequencia))
                {
                    // The writer must be disposed before ToArray so LAME emits its final frames.
                    // That is why the copy is taken after this block.
                    using (LameMP3FileWriter writer = new LameMP3FileWriter(memMP3, read.WaveFormat, bitRate))
                    {
                        read.CopyTo(writer);
                    }
                }
                // memMP3 is disposed when the using block ends, so an independent copy is
                // returned.
                return new MemoryStream(memMP3.ToArray());
            }
        }

        /// <summary>
        /// Converte o arquivo Wave gravado em uma sequencia MP3 compactando.
        /// </summary>
        public void WaveParaMP3(string WaveArquivo, string MP3Arquivo, int bitRate)
        {
            using (WaveFileReader read = new WaveFileReader(WaveArquivo))
            {
                using (LameMP3FileWriter writer = new LameMP3FileWriter(MP3Arquivo, read.WaveFormat, bitRate))
                    read.CopyTo(writer);

                read.Flush();
            }
        }

        #endregion

        #region MP3 Para Base64

        /// <summary>
        /// Null when no MP3 has been produced or set.
        /// </summary>
        public static string MP3ParaBase64()
        {
            if (MP3Sequencia != null)
            {
                string mp3Base64 = MP3ParaBase64(MP3Sequencia);
                return mp3Base64;
            }

            return null;
        }

        private static string MP3ParaBase64(MemoryStream MP3)
        {
            string strBase64 = Convert.ToBase64String(MP3.ToArray());
            // The prefix makes the result a data URI. Base64ParaMP3 expects exactly this prefix.
            string strBase64Data = "data:audio/mpeg;base64," + strBase64;
            return strBase64Data;
        }

        /// <summary>
        /// Converte o dado MP3 em Base64 para MP3
        /// </summary>
        public static MemoryStream Base64ParaMP3(string Base64)
        {
            // Only the prefix length is cut, the prefix text is not checked. Input with another
            // prefix yields wrong bytes or a FormatException.
            string mp3Base64 = Base64.Substring("data:audio/mpeg;base64,".Length);
            byte[] mp3Bytes = Convert.FromBase64String(mp3Base64);
            return new MemoryStream(mp3Bytes);
        }

        #endregion

        #region Extra

        /// <summary>
        /// Retorna a quantidade de tempo que o som gravado tem
        /// </summary>
        public static TimeSpan TempoTotalObter()
        {
            // A copy is read, so a wave being played keeps its position.
            WaveFileReader r = new WaveFileReader(new MemoryStream(WaveSequencia.ToArray()));
            return r.TotalTime;
        }

        /// <summary>
        /// Retorna a quantidade de tempo que o som gravado tem
        /// </summary>
        public static TimeSpan MP3TempoTotalObter(MemoryStream MP3Sequencia)
        {
            // Rewinds the caller's stream. Afterwards its position is wherever the reader left it.
            MP3Sequencia.Seek(0, SeekOrigin.Begin);
            // Frames are decoded by NLayer in managed code instead of the default decompressor.
            Mp3FileReader r = new Mp3FileReader(MP3Sequencia, formato => new NLayer.NAudioSupport.Mp3FrameDecompressor(formato));
            return r.TotalTime;
        }

        /// <summary>
        /// Retorna nulo se nenhum áudio MP3 foi tocado, caso contrário, retorna o status.
        /// </summary>
        /// <returns>Retorna nulo se nenhum áudio MP3 foi tocado, caso contrário, retorna um status do enum PlaybackState (Stopped=0, Playing=1, Paused=2)</returns>
        public static int? MP3Tocando()
        {
            // The enum value is returned as int. Null until MP3Tocar has run once.
            return _MP3Tocador == null ? null : (int?)_MP3Tocador.PlaybackState;
        }

        #endregion
    }
}
