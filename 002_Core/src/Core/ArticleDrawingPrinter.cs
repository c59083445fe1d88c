/*
 * Prints a drawing through a PrintDocument whose PrintPage event is wired once, in the
 * constructor. Print stores the given articles and walks their boards. It then sets a landscape
 * custom paper size, picks a printer by name when one is installed, resets the page counter and
 * starts printing. The framework then calls printDoc_PrintPage once per page until HasMorePages is
 * left false. The page handler draws with the public label and dimension helpers, each of which
 * builds its own pens, brushes and font and positions its output around the point it is given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace Core
{
	public class ArticleDrawingPrinter
	{
		 private PrintDocument printDoc;
        private int iCurrentPage;
		/// <summary>
		/// Scales the millimetre page edges below into the integer units handed to PaperSize, for
		/// example 297 × 3.9337747 ≈ 1168.3.
		/// </summary>
		float fMmToPix = 3.9337747f;
		/// <summary>
		/// Page edges in millimetres, read when Print builds the custom paper size.
		/// </summary>
		int m_height=420,m_width=297;
        private List<Core.DrawingItem> m_arrCharCount;		
    
        public System.Collections.Generic.List<Core.IPlacementItem> Articles;
    
        public ArticleDrawingPrinter()
        {
            m_arrCharCount = new List<Core.DrawingItem>();            
    
            //Initializing the PrintDocument.
            printDoc = new PrintDocument();
            printDoc.DocumentName = "Zeichnung";
            // Because the handler is attached here, every later printDoc.Print call raises
            // printDoc_PrintPage repeatedly on this same instance and shares its iCurrentPage
            // field.
            printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
        }
		public void Print(List<Core.IPlacementItem> zeichnungsElemente)
		{
			// The character list is cleared and Articles replaced on each call, so nothing from an
			// earlier print carries over.
			m_arrCharCount.Clear();
			Articles = zeichnungsElemente;
			
			// erst den Bauraum bestimmen
			float minX,maxX,minY,maxY,minZ,maxZ;
			
			foreach(IPlacementItem artikel in zeichnungsElemente)
			{
				minX=9999;maxX=-999;
				minY=9999;maxY=-999;
				minZ=9999;maxZ=-999;
				//auf jeder achse mindestens einmal den maximalen Bauraum feststellen
				foreach(Panel3 q in artikel.Boards)
				{
					if(q.RotationX==Panel3.SideOrientation.X && q.RotationY==Panel3.SideOrientation.Y && q.RotationZ==Panel3.SideOrientation.Z)
					{
						
						if(q.PositionX-q.Thickness < minX)
						{
							minX = q.PositionX-q.Thickness;
						}
						if(q.PositionX > maxX)
						{
							maxX = q.PositionX;
						}
						if(q.PositionY < minY)
						{
							minY = q.PositionY;
						}
						if(q.PositionY + q.Height > maxY)
						{ 
							maxY = q.PositionY + q.Height;
						}
						if(q.PositionZ < minZ)
						{
							minZ = q.PositionZ;
						}
						if(q.PositionZ + q.Width > maxZ)
						{ 
							maxZ = q.PositionZ + q.Width;
						}
					}
					if(q.RotationX==Panel3.ZeroOrientation.X && q.RotationY==Panel3.ZeroOrientation.Y && q.RotationZ==Panel3.ZeroOrientation.Z)
					{
						if(q.PositionX < minX)
						{
							minX = q.PositionX;
						}
						if(q.PositionX+q.Width > maxX)
						{
							maxX = q.PositionX+q.Width;
						}
						if(q.PositionY < minY)
						{
							minY = q.PositionY;
						}
						if(q.PositionY + q.Height > maxY)
						{ 
							maxY = q.PositionY + q.Height;
						}
						if(q.PositionZ < minZ)
						{
							minZ = q.PositionZ;
						}
						if(q.PositionZ + q.Thickness > maxZ)
						{ 
							maxZ = q.PositionZ + q.Thickness;
						}
					}
					if(q.RotationX==Panel3.FrontOrientation.X && q.RotationY==Panel3.FrontOrientation.Y && q.RotationZ==Panel3.FrontOrientation.Z)
					{
						if(q.PositionX < minX)
						{
							minX = q.PositionX;
						}
						if(q.PositionX+q.Height > maxX)
						{
							maxX = q.PositionX+q.Height;
						}
						if(q.PositionY < minY)
						{
							minY = q.PositionY;
						}
						if(q.PositionY+q.Thickness > maxY)
						{ 
							maxY = q.PositionY+q.Thickness;
						}
						if(q.PositionZ < minZ)
						{
							minZ = q.PositionZ;
						}
						if(q.PositionZ + q.Width > maxZ)
						{ 
							maxZ = q.PositionZ+q.Width;
						}
					}
				}
			}
			
			// Legt die Orientierung der Seite fest. Wird die Eigenschaft auf
            // true gesetzt, wird die Ausgabe im Modus Querformat  gedruckt.
            printDoc.DefaultPageSettings.Landscape = true;
            // PaperSize takes ints, so the products are truncated: 297 mm becomes 1168 and 420 mm
            // becomes 1652. The narrower edge is passed as the width, and Landscape turns the
            // output sideways on it.
            printDoc.DefaultPageSettings.PaperSize = new PaperSize("Custom", (int)(m_width*fMmToPix), (int)(m_height*fMmToPix));
			// InstalledPrinters is a non-generic collection of names, so Cast<string> is needed
			// before Contains. When no printer has exactly that name, PrinterName keeps whatever
			// the settings already hold.
			if (PrinterSettings.InstalledPrinters.Cast<string>().Contains("PDFZeichnung"))
				printDoc.PrinterSettings.PrinterName = "PDFZeichnung";
    
            //Initialize the page count to zero
            iCurrentPage = 0;
    
            //Print method calls the PrintPage handler for every Page.
            printDoc.Print();
		}
    
        /// <summary>
        /// Runs once per printed page, and iCurrentPage counts the calls since Print reset it. Page
        /// 1 draws the sample drawing and pages 2 to 5 draw only a circle label with their number.
        /// HasMorePages is set true while the counter is below 5, so five pages come out. The
        /// counter is reset only in Print; without that reset, a second print would start at 6,
        /// draw nothing and stop after one page.
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (e.HasMorePages)
                return;
    
            iCurrentPage++;
            //get graphics object from event that then can be worked with.
            Graphics g = e.Graphics;            
			// Page 1 first fills a white 1800 × 600 area from the origin, then draws two
			// texture-filled, black-outlined bars, a textured outline and the labels over it.
			// Later draws cover earlier ones, so this order decides what stays visible.
			if (iCurrentPage == 1)
			{
				Pen m_pFillColor = new Pen(new SolidBrush(Color.Red));
				Pen rectColor = new Pen(new SolidBrush(Color.Black));
				SolidBrush drawBrush = new SolidBrush(Color.White);
				SolidBrush fillBrush = new SolidBrush(Color.Black);
				// textureBrush
				Image img1 = Image.FromFile(@"C:\test\TestZeichnungsAusgabe\textur.jpg");
				TextureBrush tBrush1 = new TextureBrush(img1);
				Image img2 = Image.FromFile(@"C:\test\TestZeichnungsAusgabe\textur_.jpg");
				TextureBrush tBrush2 = new TextureBrush(img2);
				

				int rectWidth = 1800;
				int rectHeight = 600;

				g.FillRectangle(drawBrush, 0, 0, rectWidth, rectHeight);
				g.FillRectangle(tBrush2, new Rectangle(350, 10, 100, 580));
				g.DrawRectangle(rectColor, new Rectangle(350, 10, 100, 580));
				g.FillRectangle(tBrush1, new Rectangle(10, 250, 680, 100));
				g.DrawRectangle(rectColor, new Rectangle(10, 250, 680, 100));
				
				// einfache Form
				Point[] form = new Point[6];
				// Taken in order, the points enclose a band from x 200 to 600 with a V notch in
				// the top edge dipping to y 200 and one in the bottom edge rising to y 400.
				form[0] = new Point(200,20);
				form[1] = new Point(400,200);
				form[2] = new Point(600,20);
				form[3] = new Point(600,580);
				form[4] = new Point(400,400);
				form[5] = new Point(200,580);
			
				g.FillPolygon (tBrush1, form);
				g.DrawPolygon (rectColor, form);
				
				DrawCircleLabel(g,400,300,"1");
				DrawRectangleLabel(g,400,350,"10");
				// Dimensions x 10 to x 200 with the line at y 380, below both points, and the text
				// placed under the line because oben is false.
				DrawDimension(g,new Point(10,350),new Point(200,250),380,"1000",false);
				DrawCircleLabel(g,400,300,"1");
			}
			if(iCurrentPage==2)
			{
				DrawCircleLabel(g,400,300,"2");
			}
			if(iCurrentPage==3)
			{
				DrawCircleLabel(g,400,300,"3");
			}
			if(iCurrentPage==4)
			{
				DrawCircleLabel(g,400,300,"4");
			}
			if(iCurrentPage==5)
			{
				DrawCircleLabel(g,400,300,"5");
			}
    
            if(iCurrentPage < 5)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }
		/// <summary>
		/// Draws text centred on (x, y) inside a white circle with a black outline. x and y are
		/// first moved to the text's top-left corner. r, used as the circle's diameter, is 0.9 of
		/// the longer text side times √2. Adding back half the text size recentres the circle on
		/// the original point. Example: text measuring 20 × 25 gives 0.9 × 25 = 22.5, then √(2 ×
		/// 22.5²) ≈ 31.8, so the circle spans 15.9 on each side of x.
		/// </summary>
		public void DrawCircleLabel(Graphics g,float x, float y, String pos)
		{
			Pen m_pFillColor = new Pen(new SolidBrush(Color.Black));
			m_pFillColor.Width = 2;
			SolidBrush drawBrush = new SolidBrush(Color.White);
			Font drawFont = new Font("Arial", 16);
			SizeF textSize = new SizeF();
			textSize = g.MeasureString(pos,drawFont);
			x -= textSize.Width/2;
			y -= textSize.Height/2;
			float r = textSize.Width > textSize.Height ? textSize.Width*0.9f : textSize.Height*0.9f;
			r = (float)Math.Sqrt(r*r*2);
			
			g.FillEllipse(drawBrush,x-r/2+textSize.Width/2,y-r/2+textSize.Height/2,r,r);
			g.DrawEllipse(m_pFillColor, x-r/2+textSize.Width/2,y-r/2+textSize.Height/2,r,r);

			// The text is drawn 2 units below its measured top-left, which nudges it down inside
			// the outline.
			g.DrawString(pos,drawFont,Brushes.Black,new PointF(x,y+2));
			m_pFillColor.Dispose();
			drawBrush.Dispose();
		}
		/// <summary>
		/// Uses the same centring as DrawCircleLabel, but the outline is a rectangle of exactly the
		/// measured text size, with no padding.
		/// </summary>
		public void DrawRectangleLabel(Graphics g,float x, float y, String pos)
		{
			Pen m_pFillColor = new Pen(new SolidBrush(Color.Black));
			m_pFillColor.Width = 2;
			SolidBrush drawBrush = new SolidBrush(Color.White);
			Font drawFont = new Font("Arial", 16);
			SizeF textSize = new SizeF();
			textSize = g.MeasureString(pos,drawFont);
			x -= textSize.Width/2;
			y -= textSize.Height/2;
			
			g.FillRectangle(drawBrush,x,y,textSize.Width,textSize.Height);
			g.DrawRectangle(m_pFillColor, x,y,textSize.Width,textSize.Height);

			g.DrawString(pos,drawFont,Brushes.Black,new PointF(x,y+2));
			m_pFillColor.Dispose();
			drawBrush.Dispose();
		}
		/// <summary>
		/// Draws a red horizontal dimension line at y = hoehe between von.X and bis.X. Vertical
		/// extension lines run from each point's own Y to that line. Filled arrowheads have their
		/// tips on the two X values and their bases 10 units inward, so the heads sit inside the
		/// span only when von.X &lt; bis.X.
		/// </summary>
		public void DrawDimension(Graphics g,Point von,Point bis, int hoehe, string maß,bool oben)
		{
			Pen m_pFillColor = new Pen(Color.Red);
			SolidBrush drawBrush = new SolidBrush(Color.Red);
			g.FillPolygon(drawBrush, new Point[] {new Point(von.X,hoehe),new Point(von.X+10,hoehe+4),new Point(von.X+10,hoehe-4)});
			g.FillPolygon(drawBrush, new Point[] {new Point(bis.X,hoehe),new Point(bis.X-10,hoehe+4),new Point(bis.X-10,hoehe-4)});
			g.DrawLine(m_pFillColor, new Point(von.X,hoehe), new Point(bis.X,hoehe));
			g.DrawLine(m_pFillColor, new Point(von.X,von.Y), new Point(von.X,hoehe));
			g.DrawLine(m_pFillColor, new Point(bis.X,bis.Y), new Point(bis.X,hoehe));
			
			Pen m_pFillColor2 = new Pen(new SolidBrush(Color.Black));
			m_pFillColor2.Width = 2;
			SolidBrush drawBrush2 = new SolidBrush(Color.White);
			Font drawFont = new Font("Arial", 10);
			SizeF textSize = new SizeF();
			textSize = g.MeasureString(maß,drawFont);
			// The midpoint uses integer division, so an odd span rounds toward zero: from 10 to
			// 201 it gives 10 + 95 = 105. With oben set, the text centre is half a text height
			// above hoehe so the text sits on the line; otherwise it is half a height below, so
			// the text hangs under it.
			float x = (von.X+(bis.X-von.X)/2);
			float y = oben ? hoehe-textSize.Height/2 : hoehe+textSize.Height/2;
			x -= textSize.Width/2;
			y -= textSize.Height/2;
			g.DrawString(maß,drawFont,Brushes.Red,new PointF(x,y));
			m_pFillColor2.Dispose();
			drawBrush2.Dispose();
			m_pFillColor.Dispose();
		}
	}
}
