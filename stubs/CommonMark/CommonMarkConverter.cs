// Stand-in for CommonMark.NET, which no registry here serves: Convert hands the Markdown on to
// Markdig, a CommonMark compliant converter that does the same work.
namespace CommonMark
{
    public static class CommonMarkConverter
    {
        public static string Convert(string source)
        {
            return Markdig.Markdown.ToHtml(source ?? "");
        }
    }
}
