// Stand-in for the PdfiumViewer control, which no registry here serves. The renderer is not
// rebuilt: PdfPig reads the document and its page count, and the viewer shows which page of
// how many is selected instead of drawing it.
using System;
using System.Drawing;
using System.Windows.Forms;
using UglyToad.PdfPig;

namespace PdfiumViewer
{
    public enum PdfViewerZoomMode { FitWidth, FitHeight, FitBest }

    public class PdfDocument : IDisposable
    {
        private readonly UglyToad.PdfPig.PdfDocument _document;

        private PdfDocument(UglyToad.PdfPig.PdfDocument document) => _document = document;

        public int PageCount => _document.NumberOfPages;

        public static PdfDocument Load(IWin32Window owner, string path) => new PdfDocument(UglyToad.PdfPig.PdfDocument.Open(path));

        public void Dispose() => _document.Dispose();
    }

    public class PdfRenderer : Control
    {
        /// <summary>The page's index: the first page is 0.</summary>
        private int _page;

        public PdfRenderer() => ResizeRedraw = true;

        public PdfDocument? Document { get; set; }

        public int Page
        {
            get => _page;
            set { _page = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = $"Page {Page + 1} of {Document?.PageCount ?? 0}";
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class PdfViewer : UserControl
    {
        public PdfViewer()
        {
            Renderer = new PdfRenderer { Dock = DockStyle.Fill, BackColor = Color.White };
            Controls.Add(Renderer);
        }

        public PdfRenderer Renderer { get; }

        public PdfDocument? Document
        {
            get => Renderer.Document;
            set { Renderer.Document = value; Renderer.Page = 0; }
        }

        public PdfViewerZoomMode ZoomMode { get; set; }

        public bool ShowToolbar { get; set; }
    }
}
