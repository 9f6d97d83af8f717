using System.IO;

namespace Repositorio.Util
{
    /// <summary>
    /// Gravação, tamanho e exclusão de arquivos em disco.
    /// </summary>
    public static class Arquivo
    {
        /// <summary>
        /// Grava o conteúdo (desde o início) no caminho, criando a pasta se preciso; false se não gravou.
        /// </summary>
        public static bool gravarArquivo(string pCaminho, Stream pConteudo)
        {
            string _Pasta = Path.GetDirectoryName(pCaminho);
            if (!string.IsNullOrEmpty(_Pasta))
                Directory.CreateDirectory(_Pasta);
            // Rewinds a stream that was already written or read so it is copied whole; a
            // non-seekable stream is copied from its current position.
            if (pConteudo.CanSeek)
                pConteudo.Position = 0;
            // FileMode.Create truncates an existing file, so an overwrite with shorter content
            // leaves no old trailing bytes.
            using (FileStream _Destino = new FileStream(pCaminho, FileMode.Create, FileAccess.Write))
            {
                pConteudo.CopyTo(_Destino);
            }
            return File.Exists(pCaminho);
        }

        /// <summary>
        /// Tamanho do arquivo em bytes; -1 quando não existe.
        /// </summary>
        public static long tamanhoArquivo(string pCaminho)
        {
            FileInfo _Arquivo = new FileInfo(pCaminho);
            return _Arquivo.Exists ? _Arquivo.Length : -1;
        }

        /// <summary>
        /// False only when the file is absent; a file in use or without permission makes
        /// File.Delete throw.
        /// </summary>
        public static bool excluirArquivo(string pCaminho)
        {
            if (!File.Exists(pCaminho))
                return false;
            File.Delete(pCaminho);
            return true;
        }
    }
}
