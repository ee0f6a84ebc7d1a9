// Stand-in for iTextSharp 5's HTMLWorker, which no package registry serves. The served
// iTextSharp.LGPLv2.Core has the same HTML parser as HtmlWorker; this class only gives it the
// name and the one constructor that the export pages call.
namespace iTextSharp.text.html.simpleparser
{
    public class HTMLWorker : HtmlWorker
    {
        public HTMLWorker(IDocListener document) : base(document)
        {
        }
    }
}
