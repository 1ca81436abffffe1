// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System;
using System.Collections;
using System.Collections.Generic;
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
        /// <summary>
        /// The page settings start as A4 in portrait with inch-wide margins and are kept in this
        /// stub's own properties, not taken from an installed printer.
        /// </summary>
        public PrintingSystem(IContainer container)
        {
            container.Add(this);
            Links = new ArrayList();
            Paper = new PaperSize("A4", 827, 1169);
            Margins = new Margins(100, 100, 100, 100);
        }

        public ArrayList Links { get; private set; }

        // Kept here rather than in a PageSettings, which Mono will not read without an installed printer.
        internal bool Landscape { get; set; }

        internal PaperSize Paper { get; set; }

        internal Margins Margins { get; set; }

        /// <summary>The page setup dialog over the page settings; a message where no printer is installed.</summary>
        public void PageSetup()
        {
            // Uses the WinForms PageSetupDialog, not a DevExpress page setup window, and shows
            // only a message box when no printer is installed.
            try
            {
                using (PageSetupDialog dialog = new PageSetupDialog())
                {
                    dialog.PageSettings = new PageSettings();
                    dialog.PageSettings.Landscape = Landscape;
                    dialog.PageSettings.PaperSize = Paper;
                    dialog.PageSettings.Margins = Margins;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        Landscape = dialog.PageSettings.Landscape;
                        Paper = dialog.PageSettings.PaperSize;
                        Margins = dialog.PageSettings.Margins;
                    }
                }
            }
            catch (InvalidPrinterException ex)
            {
                MessageBox.Show(ex.Message, "Page Setup");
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
            // Only a GridControl whose main view is a GridView gives rows here; any other
            // component gives an empty table, whereas DevExpress builds a document from any
            // component that implements its IPrintable interface.
            GridControl grid = Component as GridControl;
            GridView view = grid != null ? grid.MainView as GridView : null;
            table = view != null ? view.CreateTable() : new GridTable();
        }

        /// <summary>A print preview window of the document; it prints from its toolbar.</summary>
        public void ShowPreview()
        {
            // The table is taken once, so a later change to the grid shows only after
            // CreateDocument is called again.
            if (table == null)
            {
                CreateDocument();
            }
            // Shows a plain window of page images with print and page buttons, not the DevExpress
            // preview with its full toolbar.
            new PreviewForm(new GridPrinter(table), PrintingSystem ?? new PrintingSystem(new Container())).Show();
        }
    }

    /// <summary>Draws a grid table page by page, for a PrintDocument or for the preview.</summary>
    internal class GridPrinter
    {
        private readonly GridTable table;
        private readonly Font font = new Font(FontFamily.GenericSansSerif, 7f);
        private readonly Font boldFont = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold);
        private List<GridPage> pages;
        private int next;

        public GridPrinter(GridTable table)
        {
            this.table = table;
        }

        public void Reset()
        {
            pages = null;
            next = 0;
        }

        public void PrintPage(object sender, PrintPageEventArgs e)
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
        }
    }

    /// <summary>
    /// The preview: the pages drawn onto images (Mono's own preview needs an installed printer), with
    /// buttons to page through them and to print them with a PrintDocument.
    /// </summary>
    internal class PreviewForm : Form
    {
        private readonly List<Bitmap> images = new List<Bitmap>();
        private readonly PictureBox picture = new PictureBox();
        private readonly ToolStripLabel pageLabel = new ToolStripLabel();
        private int shown;

        public PreviewForm(GridPrinter printer, PrintingSystem settings)
        {
            Text = "Print Preview";
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            PaperSize paper = settings.Paper;
            Rectangle bounds = settings.Landscape ? new Rectangle(0, 0, paper.Height, paper.Width) : new Rectangle(0, 0, paper.Width, paper.Height);
            Margins margins = settings.Margins;
            Rectangle marginBounds = Rectangle.FromLTRB(margins.Left, margins.Top, bounds.Width - margins.Right, bounds.Height - margins.Bottom);
            printer.Reset();
            PrintPageEventArgs page;
            do
            {
                Bitmap image = new Bitmap(bounds.Width, bounds.Height);
                image.SetResolution(100, 100);
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    graphics.Clear(Color.White);
                    page = new PrintPageEventArgs(graphics, marginBounds, bounds, null);
                    printer.PrintPage(this, page);
                }
                images.Add(image);
            }
            while (page.HasMorePages);
            ToolStrip tools = new ToolStrip();
            tools.Items.Add("Print...", null, (sender, e) => Print(printer, settings));
            tools.Items.Add("<", null, (sender, e) => ShowPage(shown - 1));
            tools.Items.Add(pageLabel);
            tools.Items.Add(">", null, (sender, e) => ShowPage(shown + 1));
            picture.Dock = DockStyle.Fill;
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            picture.BackColor = Color.Gray;
            Controls.Add(picture);
            Controls.Add(tools);
            ShowPage(0);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            images.ForEach(image => image.Dispose());
        }

        private void ShowPage(int index)
        {
            shown = Math.Max(0, Math.Min(images.Count - 1, index));
            picture.Image = images[shown];
            pageLabel.Text = "Page " + (shown + 1) + " of " + images.Count;
        }

        private void Print(GridPrinter printer, PrintingSystem settings)
        {
            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                document.BeginPrint += (sender, e) => printer.Reset();
                document.PrintPage += printer.PrintPage;
                dialog.Document = document;
                try
                {
                    document.DefaultPageSettings.Landscape = settings.Landscape;
                    document.DefaultPageSettings.PaperSize = settings.Paper;
                    document.DefaultPageSettings.Margins = settings.Margins;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        document.Print();
                    }
                }
                catch (InvalidPrinterException ex)
                {
                    MessageBox.Show(this, ex.Message, Text);
                }
            }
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
