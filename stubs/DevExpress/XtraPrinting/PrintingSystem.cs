// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraPrinting
{
    /// <summary>Holds the page settings its links print with; PageSetup lets the user change them.</summary>
    public class PrintingSystem : System.ComponentModel.Component, ISupportInitialize
    {
        public PrintingSystem(IContainer container)
        {
            container.Add(this);
            Links = new ArrayList();
            PageSettings = new PageSettings();
        }

        public ArrayList Links { get; private set; }

        internal PageSettings PageSettings { get; private set; }

        /// <summary>The page setup dialog over the page settings.</summary>
        public void PageSetup()
        {
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                dialog.PageSettings = PageSettings;
                dialog.ShowDialog();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Prints a component (the grid): CreateDocument takes its rows, ShowPreview shows the pages.</summary>
    public class PrintableComponentLink : System.ComponentModel.Component
    {
        private GridTable table;
        private System.Collections.Generic.List<GridPage> pages;

        public PrintableComponentLink(IContainer container)
        {
            container.Add(this);
            ImageCollection = new LinkImageCollection();
        }

        /// <summary>The component to print: a GridControl.</summary>
        public IComponent Component { get; set; }

        public PrintingSystem PrintingSystem { get; set; }

        public PrintingSystem PrintingSystemBase { get; set; }

        public string PaperName { get; set; }

        public LinkImageCollection ImageCollection { get; private set; }

        /// <summary>Takes the grid's visible columns and rows as they are now.</summary>
        public void CreateDocument()
        {
            GridControl grid = Component as GridControl;
            GridView view = grid != null ? grid.MainView as GridView : null;
            table = view != null ? view.CreateTable() : new GridTable();
        }

        /// <summary>A print preview window of the document; it prints from its toolbar.</summary>
        public void ShowPreview()
        {
            if (table == null)
            {
                CreateDocument();
            }
            PrintPreviewDialog preview = new PrintPreviewDialog();
            preview.Document = CreatePrintDocument();
            preview.WindowState = FormWindowState.Maximized;
            preview.FormClosed += (sender, e) => preview.Document.Dispose();
            preview.Show();
        }

        private PrintDocument CreatePrintDocument()
        {
            PrintDocument document = new PrintDocument();
            if (PrintingSystem != null)
            {
                document.DefaultPageSettings = (PageSettings)PrintingSystem.PageSettings.Clone();
            }
            int next = 0;
            Font font = new Font(FontFamily.GenericSansSerif, 7f);
            Font boldFont = new Font(font, FontStyle.Bold);
            document.BeginPrint += (sender, e) =>
            {
                next = 0;
                pages = null;
            };
            document.PrintPage += (sender, e) =>
            {
                Rectangle area = e.MarginBounds;
                float rowHeight = font.GetHeight(e.Graphics) + 4;
                if (pages == null)
                {
                    pages = table.Paginate(area.Width, area.Height, rowHeight, 1f);
                }
                table.DrawPage(pages[next], area.Left, area.Top, area.Width, rowHeight, 1f, (text, bounds, header) =>
                {
                    e.Graphics.DrawRectangle(Pens.Gray, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                    RectangleF inner = new RectangleF(bounds.X + 2, bounds.Y + 2, bounds.Width - 3, bounds.Height - 3);
                    e.Graphics.DrawString(text, header ? boldFont : font, Brushes.Black, inner);
                });
                next++;
                e.HasMorePages = next < pages.Count;
            };
            return document;
        }
    }

    /// <summary>The link's images (cosmetic).</summary>
    public class LinkImageCollection : ISupportInitialize
    {
        public ImageCollectionStreamer ImageStream { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Options of an HTML export: the page's character set and title.</summary>
    public class HtmlExportOptions
    {
        public HtmlExportOptions(string characterSet, string title)
        {
            CharacterSet = characterSet;
            Title = title;
        }

        public string CharacterSet { get; set; }

        public string Title { get; set; }
    }

    /// <summary>Options of an xls export: the sheet's name.</summary>
    public class XlsExportOptions
    {
        public string SheetName { get; set; }
    }

    /// <summary>Options of an xlsx export: the sheet's name.</summary>
    public class XlsxExportOptions
    {
        public string SheetName { get; set; }
    }
}
