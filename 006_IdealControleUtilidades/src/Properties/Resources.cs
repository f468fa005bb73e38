namespace Ideal.Controle.Utilidades.Properties
{
    /// <summary>
    /// As imagens da situação dos usuários; as que não vieram com o programa são espaços em branco do seu tamanho.
    /// </summary>
    public class Resources
    {
        public static System.Drawing.Bitmap online => new System.Drawing.Bitmap(16, 16);
        public static System.Drawing.Bitmap ocupado => new System.Drawing.Bitmap(16, 16);
        public static System.Drawing.Bitmap offline => new System.Drawing.Bitmap(16, 16);
    }
}
