namespace Atualizacao.Properties
{
    /// <summary>
    /// As imagens do programa; as que não vieram com ele são espaços em branco do seu tamanho.
    /// </summary>
    internal class Resources
    {
        internal static System.Drawing.Bitmap Save_16x => new System.Drawing.Bitmap(16, 16);
        internal static System.Drawing.Bitmap OpenFolder_16x => new System.Drawing.Bitmap(16, 16);
        internal static System.Drawing.Bitmap AddTextFile_16x => new System.Drawing.Bitmap(16, 16);
        internal static System.Drawing.Bitmap Run_16x => new System.Drawing.Bitmap(16, 16);
        internal static System.Drawing.Bitmap Close_16x => new System.Drawing.Bitmap(16, 16);
    }
}
