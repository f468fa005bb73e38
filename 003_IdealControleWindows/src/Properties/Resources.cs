namespace Ideal.Controle.Windows.Properties
{
    /// <summary>
    /// As imagens do programa; as que não vieram com ele são espaços em branco do seu tamanho.
    /// </summary>
    internal class Resources
    {
        internal static System.Drawing.Bitmap copiar => new System.Drawing.Bitmap(16, 16);
    }
}
