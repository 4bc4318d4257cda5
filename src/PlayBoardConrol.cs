/*
 * A 10 by 10 game grid control that draws everything into an off-screen bitmap and then copies
 * that bitmap to the screen in one step. The constructor first fixes the control's size, then
 * creates the bitmap and its Graphics at that size, then loads the hit, miss and ship images from
 * resources. OnPaintBackground redraws the grid lines, every visible ship image and the hit and
 * miss markers held in Actions and CurrentSituation. Pixel-to-cell helpers divide Width and Height
 * by 10. On mouse-up, the cell under the pointer is reported through SelectedBoardLocation as a
 * column and row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace SinkMyShips
    {
    public class PlayBoardConrol : System.Windows.Forms.UserControl
        {

        #region Public Properties


        /// <summary>
        /// Both lists hold ActionBoard entries and are drawn the same way, Actions first. An entry
        /// of any other type makes painting throw InvalidCastException, and an entry whose Action
        /// is neither Hit nor Miss draws nothing.
        /// </summary>
        public ArrayList Actions = new ArrayList();
        public ArrayList CurrentSituation = new ArrayList();
        /// <summary>
        /// Painting uses these ship objects only for their ShipSize, which sets how many squares
        /// each ship image spans.
        /// </summary>
        public AirCraftCarrier aircraftCarrier = new AirCraftCarrier();
        public BattleShip battleShip = new BattleShip();
        public Destroyer destroyer = new Destroyer();
        public Submarine submarine = new Submarine();
        public MineSweeper mineSweeper = new MineSweeper();

        private Color _backGroundColor = Color.Blue;
        public Color BackgroundColor
            {
            get
                {
                return _backGroundColor;
                }
            set
                {
                _backGroundColor = value;
                }
            }
        /// <summary>
        /// Graphics over MyBitmap. All board painting goes through it, and Dispose frees it
        /// together with the bitmap.
        /// </summary>
        private Graphics backBuffer;
        public Graphics BackBuffer
            {
            get { return backBuffer; }
            set { backBuffer = value; }
            }

        private Bitmap bitmap;
        public Bitmap MyBitmap
            {
            get { return bitmap; }
            set { bitmap = value; }
            }

        /// <summary>
        /// Square size in whole pixels, taken from the width. Integer division drops the remainder,
        /// so a 260-pixel board gives 26 and a 255-pixel board gives 25 with 5 pixels left over.
        /// </summary>
        public int OneSquareSize
            {
            get
                {
                return this.Width / 10;
                }
            }
        /// <summary>
        /// Hit and miss images loaded by SetupShips and drawn exactly one square in size.
        /// </summary>
        public Image picExplosion;
        public Image picMiss;
        /// <summary>
        /// Each ship has a normal image, drawn lengthwise across the board, and a rotated image,
        /// drawn down the board. Painting draws each image of the pair whose Visible flag is set.
        /// </summary>
        private DrawShip _drawAircraft;
        public DrawShip DrawAircraft
            {
            get
                {
                return _drawAircraft;
                }
            set
                {
                _drawAircraft = value;
                }
            }

        private DrawShip _drawAircraftRotated;
        public DrawShip DrawAircraftRotated
            {
            get
                {
                return _drawAircraftRotated;
                }
            set
                {
                _drawAircraftRotated = value;
                }
            }
        private DrawShip _drawBattleship;
        public DrawShip DrawBattleShip
            {
            get { return _drawBattleship; }
            set { _drawBattleship = value; }
            }


        private DrawShip _drawBattleshipRotated;
        public DrawShip DrawBattleShipRotated
            {
            get
                {
                return _drawBattleshipRotated;
                }
            set
                {
                _drawBattleshipRotated = value;
                }
            }
        private DrawShip _drawDestroyer;
        public DrawShip DrawDestroyer
            {
            get { return _drawDestroyer; }
            set { _drawDestroyer = value; }
            }


        private DrawShip _drawDestroyerRotated;
        public DrawShip DrawDestroyerRotated
            {
            get
                {
                return _drawDestroyerRotated;
                }
            set
                {
                _drawDestroyerRotated = value;
                }
            }
        private DrawShip _drawMinesweep;
        public DrawShip DrawMinesweep
            {
            get { return _drawMinesweep; }
            set { _drawMinesweep = value; }
            }


        private DrawShip _drawMinesweepRotated;
        public DrawShip DrawMinesweepRotated
            {
            get
                {
                return _drawMinesweepRotated;
                }
            set
                {
                _drawMinesweepRotated = value;
                }
            }
        private DrawShip _drawSubmarine;
        public DrawShip DrawSubmarine
            {
            get { return _drawSubmarine; }
            set { _drawSubmarine = value; }
            }


        private DrawShip _drawSubmarineRotated;
        public DrawShip DrawSubmarineRotated
            {
            get
                {
                return _drawSubmarineRotated;
                }
            set
                {
                _drawSubmarineRotated = value;
                }
            }
        #endregion

        #region Public Functions
        public PlayBoardConrol()
            {
            InitializeComponent();
            // A throwaway BaseClass form is built only to read the screen's working area. On the
            // larger display the board becomes 260 by 260; otherwise it keeps its current size.
            BaseClass baseClass = new BaseClass();
            if (baseClass.NewDisplay)
                {
                this.Height = 260;
                this.Width = 260;
                }
            // SetupBoard must follow the resize, because the bitmap takes the control's size at
            // this moment and no other code recreates it. A later size change leaves the bitmap at
            // the old size.
            SetupBoard();
            SetupShips();
            }

        /// <summary>
        /// Column and row are 0-based cell indexes from 0 to 9, column first.
        /// </summary>
        public delegate void selectLocation(int Column, int Row);
        public event selectLocation SelectedBoardLocation;

        /// <summary>
        /// Loads the hit, miss and ship images from the assembly's resources
        /// </summary>
        private void SetupShips()
            {
            System.Reflection.Assembly ourAssembly;
            System.Resources.ResourceManager ourResourceManager;
            ourAssembly = this.GetType().Assembly;
            // Images are looked up by name in the embedded SinkMyShips.Properties.Resources set.
            // Each ship gets a normal and a rotated image, and every DrawShip starts at column 0,
            // row 0.
            ourResourceManager = new System.Resources.ResourceManager(@"SinkMyShips.Properties.Resources", ourAssembly);
            picExplosion = (Image)ourResourceManager.GetObject("Explosion");
            picMiss = (Image)ourResourceManager.GetObject("Missed");
            DrawAircraft  = new DrawShip(ShipType.AirCraftCarrier,0, 0,false,(Image)ourResourceManager.GetObject("Aircraft"));
            DrawAircraftRotated = new DrawShip(ShipType.AirCraftCarrier, 0, 0, false, (Image)ourResourceManager.GetObject("AircraftRotated"));
            DrawBattleShip = new DrawShip(ShipType.AirCraftCarrier, 0, 0, false, (Image)ourResourceManager.GetObject("Battleship"));
            DrawBattleShipRotated = new DrawShip(ShipType.AirCraftCarrier, 0, 0, false, (Image)ourResourceManager.GetObject("BattleshipRotated"));
            DrawDestroyer = new DrawShip(ShipType.AirCraftCarrier, 0, 0, false, (Image)ourResourceManager.GetObject("Destroyer"));
            DrawDestroyerRotated = new DrawShip(ShipType.AirCraftCarrier, 0, 0, false, (Image)ourResourceManager.GetObject("DestroyerRotated"));
            DrawMinesweep = new DrawShip(ShipType.AirCraftCarrier, 0, 0, false, (Image)ourResourceManager.GetObject("Minesweeper"));
            DrawMinesweepRotated = new DrawShip(ShipType.AirCraftCarrier, 0, 0, false, (Image)ourResourceManager.GetObject("MinesweeperRotated"));
            DrawSubmarine = new DrawShip(ShipType.AirCraftCarrier, 0, 0, false, (Image)ourResourceManager.GetObject("Submarine"));
            DrawSubmarineRotated = new DrawShip(ShipType.AirCraftCarrier, 0, 0, false, (Image)ourResourceManager.GetObject("SubmarineRotated"));
            }

        private void SetupBoard()
            {
            // Sized to the control at construction time. OnPaintBackground draws into it and then
            // copies it to the screen.
            MyBitmap = new Bitmap(this.Width, this.Height);
            this.BackBuffer = Graphics.FromImage(bitmap);
            }


        /// <summary>
        /// Draws nothing, because all board painting happens in OnPaintBackground.
        /// </summary>
        private void PlayBoardConrol_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
            {
            }


        Rectangle SourceRect(Image i)
            {
            return new Rectangle(0, 0, i.Width, i.Height);
            }
        /// <summary>
        /// Pixel rectangle for an item iSizeOfShip squares long placed at (x, y). Landscape spans
        /// that many squares across and Portrait that many down. With 26-pixel squares, a 5-square
        /// landscape ship at (52, 0) gets a 130 by 26 rectangle.
        /// </summary>
        Rectangle DestRect(int x, int y,Position pos,int iSizeOfShip)
            {
            Rectangle rect;
            rect = new Rectangle();
            rect.X = x;
            rect.Y = y;
            if (pos == Position.Landscape)
                {
                rect.Height = OneSquareSize;
                rect.Width = OneSquareSize * iSizeOfShip;
                }
            else
                {
                rect.Height = OneSquareSize * iSizeOfShip;
                rect.Width = OneSquareSize;
                }
            return rect;
            }

        protected override void OnPaintBackground(PaintEventArgs e)
            {
            Pen pn = new System.Drawing.Pen(Color.BurlyWood, 1);
            // Everything is redrawn from the stored state on each call, so clearing the whole
            // buffer first removes the previous frame's ships and markers.
            this.BackBuffer.Clear(this.BackgroundColor);
            Pen pnBorder = new System.Drawing.Pen(Color.BurlyWood, 2);
            backBuffer.DrawRectangle(pnBorder, 0, 0, this.Width, this.Height);
            pnBorder.Dispose();
            // Rows and columns use Height/10 and Width/10 separately. Lines are drawn at 1 through
            // 10 times that step, so on a 260-pixel board they fall at 26, 52 and so on up to 260.
            int iRow = this.Height / 10;
            int newRow = iRow;
            for (int i = 0; i < 10; i++)
                {
                backBuffer.DrawLine(pn, 0, newRow, this.Width, newRow);
                newRow = newRow + iRow;
                }
            int iColumn = this.Width / 10;
            int newColumn = iColumn;
            for (int i = 0; i < 10; i++)
                {
                backBuffer.DrawLine(pn, newColumn, 0, newColumn, this.Height);
                newColumn = newColumn + iColumn;
                }
            pn.Dispose();

            // Unrotated images are laid out as Landscape and rotated ones as Portrait. Each spans
            // the ship's ShipSize squares, starting from the top-left cell at Col, Row.
            if (DrawAircraft.Visible)
                {
                
                backBuffer.DrawImage(DrawAircraft.ShipImage, DestRect(GetXPOS(DrawAircraft.Col), GetYPOS(DrawAircraft.Row), Position.Landscape, aircraftCarrier.ShipSize), SourceRect(DrawAircraft.ShipImage), GraphicsUnit.Pixel);
                }

            if (DrawAircraftRotated.Visible)
                {
                backBuffer.DrawImage(DrawAircraftRotated.ShipImage, DestRect(GetXPOS(DrawAircraftRotated.Col), GetYPOS(DrawAircraftRotated.Row), Position.Portrait, aircraftCarrier.ShipSize), SourceRect(DrawAircraftRotated.ShipImage), GraphicsUnit.Pixel);
                }

            if (DrawBattleShip.Visible)
                {
                backBuffer.DrawImage(DrawBattleShip.ShipImage, DestRect(GetXPOS(DrawBattleShip.Col), GetYPOS(DrawBattleShip.Row), Position.Landscape, battleShip.ShipSize), SourceRect(DrawBattleShip.ShipImage), GraphicsUnit.Pixel);
                }
            if (DrawBattleShipRotated.Visible)
                {
                backBuffer.DrawImage(DrawBattleShipRotated.ShipImage, DestRect(GetXPOS(DrawBattleShipRotated.Col), GetYPOS(DrawBattleShipRotated.Row), Position.Portrait, battleShip.ShipSize), SourceRect(DrawBattleShipRotated.ShipImage), GraphicsUnit.Pixel);
                }

            if (DrawDestroyer.Visible)
                {
                backBuffer.DrawImage(DrawDestroyer.ShipImage, DestRect(GetXPOS(DrawDestroyer.Col), GetYPOS(DrawDestroyer.Row), Position.Landscape, destroyer.ShipSize), SourceRect(DrawDestroyer.ShipImage), GraphicsUnit.Pixel);
                }
            if (DrawDestroyerRotated.Visible)
                {
                backBuffer.DrawImage(DrawDestroyerRotated.ShipImage, DestRect(GetXPOS(DrawDestroyerRotated.Col), GetYPOS(DrawDestroyerRotated.Row), Position.Portrait, destroyer.ShipSize), SourceRect(DrawDestroyerRotated.ShipImage), GraphicsUnit.Pixel);
                }

            if (DrawMinesweep.Visible)
                {
                backBuffer.DrawImage(DrawMinesweep.ShipImage, DestRect(GetXPOS(DrawMinesweep.Col), GetYPOS(DrawMinesweep.Row), Position.Landscape, mineSweeper.ShipSize), SourceRect(DrawMinesweep.ShipImage), GraphicsUnit.Pixel);
                }
            if (DrawMinesweepRotated.Visible)
                {
                backBuffer.DrawImage(DrawMinesweepRotated.ShipImage, DestRect(GetXPOS(DrawMinesweepRotated.Col), GetYPOS(DrawMinesweepRotated.Row), Position.Portrait, mineSweeper.ShipSize), SourceRect(DrawMinesweepRotated.ShipImage), GraphicsUnit.Pixel);
                }

            if (DrawSubmarine.Visible)
                {
                backBuffer.DrawImage(DrawSubmarine.ShipImage, DestRect(GetXPOS(DrawSubmarine.Col), GetYPOS(DrawSubmarine.Row), Position.Landscape, submarine.ShipSize), SourceRect(DrawSubmarine.ShipImage), GraphicsUnit.Pixel);
                }
            if (DrawSubmarineRotated.Visible)
                {
                backBuffer.DrawImage(DrawSubmarineRotated.ShipImage, DestRect(GetXPOS(DrawSubmarineRotated.Col), GetYPOS(DrawSubmarineRotated.Row), Position.Portrait, submarine.ShipSize), SourceRect(DrawSubmarineRotated.ShipImage), GraphicsUnit.Pixel);
                }

            // Markers are drawn after the ships so they appear on top. CurrentSituation entries
            // are drawn last and cover any Actions entry in the same cell.
            foreach (object o in Actions)
                {
                ActionBoard Action = (ActionBoard)o;
                switch (Action.Action)
                    {
                    case QuadrantType.Hit:
                        backBuffer.DrawImage(picExplosion, DestRect(GetXPOS(Action.Col), GetYPOS(Action.Row), Position.Landscape, 1), SourceRect(picExplosion), GraphicsUnit.Pixel);
                        break;
                    case QuadrantType.Miss:
                        backBuffer.DrawImage(picMiss, DestRect(GetXPOS(Action.Col), GetYPOS(Action.Row), Position.Landscape, 1), SourceRect(picMiss), GraphicsUnit.Pixel);
                        break;
                    }
                }
            foreach (object o in CurrentSituation)
                {
                ActionBoard Action = (ActionBoard)o;
                switch (Action.Action)
                    {
                    case QuadrantType.Hit:
                        backBuffer.DrawImage(picExplosion, DestRect(GetXPOS(Action.Col), GetYPOS(Action.Row), Position.Landscape, 1), SourceRect(picExplosion), GraphicsUnit.Pixel);
                        break;
                    case QuadrantType.Miss:
                        backBuffer.DrawImage(picMiss, DestRect(GetXPOS(Action.Col), GetYPOS(Action.Row), Position.Landscape, 1), SourceRect(picMiss), GraphicsUnit.Pixel);
                        break;
                    }
                }

            // A single copy of the finished bitmap, so the screen only ever receives a complete
            // frame.
            e.Graphics.DrawImage(this.MyBitmap, 0, 0);
            }
        /// <summary>
        /// Snaps a pixel y to the top of its row, counting a y that lies exactly on a boundary as
        /// part of the row above. With 26-pixel rows, y = 26 gives 0 and y = 27 gives 26. Any y
        /// past the tenth row returns 0.
        /// </summary>
        public int GetDrawingYPOS(int y)
            {
            int iRow;
            iRow= this.Height / 10;
            int newRow;
            newRow = iRow;
            for (int i = 0; i < 10; i++)
                {
                if (y <= newRow)
                    {
                    return (i * iRow);  
                    }
                 newRow = newRow + iRow;
                }
            return 0;
            }
        /// <summary>
        /// Same snapping across columns, using Width/10 as the step.
        /// </summary>
        public int GetDrawingXPOS(int x)
            {
            int iColumn;
            iColumn = this.Width / 10;
            int newColumn;
            newColumn = iColumn;
            for (int i = 0; i < 10; i++)
                {
                if (x <= newColumn)
                    {
                    return i * iColumn;
                    }
                newColumn = newColumn + iColumn;
                }
            return 0;
            }

        /// <summary>
        /// Converts a row index to its pixel top: row 3 with 26-pixel rows gives 78. There is no
        /// range check, so row 10 gives the grid's bottom edge.
        /// </summary>
        public int GetYPOS(int iRow)
            {
            int onesquare = this.Height / 10;
            int y = iRow * onesquare;
            return y;
            }

        public int GetXPOS(int iColumn)
            {
            int onesquare = this.Width / 10;
            int x = onesquare * iColumn;
            return x;
            }


        /// <summary>
        /// Converts a pixel y to a 0-based row, using &lt; so a boundary pixel belongs to the row
        /// below. With 26-pixel rows, y = 25 gives 0 and y = 26 gives 1, which differs from
        /// GetDrawingYPOS at exact boundaries. A y at or past ten rows, such as 260, returns 0, and
        /// so does any negative y.
        /// </summary>
        public int GetRowNumber(int y)
            {
            int iRow;
            iRow = this.Height / 10;
            int newRow;
            newRow = iRow;
            for (int i = 0; i < 10; i++)
                {
                if (y < newRow)
                    {
                    return i;
                    }
                newRow = newRow + iRow;
                }
            return 0;
            }
        /// <summary>
        /// Column counterpart of GetRowNumber, based on Width/10, with the same boundary and
        /// out-of-range behaviour.
        /// </summary>
        public int GetColumnNumber(int x)
            {
            int iColumn;
            iColumn = this.Width / 10;
            int newColumn;
            newColumn = iColumn;
            for (int i = 0; i < 10; i++)
                {
                if (x < newColumn)
                    {
                    return i;
                    }
                newColumn = newColumn + iColumn;
                }
            return 0;
            }
        #endregion

        private void PlayBoardConrol_MouseMove(object sender, MouseEventArgs e)
            {
            // Writes each pointer position to the console, for example "X:10, Y20".
            System.Console.WriteLine(string.Format("X:{0}, Y{1}", e.X, e.Y));
            }

        /// <summary>
        /// ClientRectangle.Contains keeps points outside the control from being reported. On a
        /// 255-pixel board, however, the last 5 pixels lie past ten columns, and a release there
        /// reports column 0.
        /// </summary>
        private void PlayBoardConrol_MouseUp(object sender, MouseEventArgs e)
            {
            // Raised only when a handler is attached and the button is released over the board.
            // The same cell can be reported any number of times.
            if (SelectedBoardLocation != null && this.ClientRectangle.Contains(e.X, e.Y))
                SelectedBoardLocation(GetColumnNumber(e.X), GetRowNumber(e.Y));
            }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            if (disposing)
                {
                // The Graphics is disposed before the bitmap it draws on.
                backBuffer.Dispose();
                bitmap.Dispose();
                }
            base.Dispose(disposing);
            }

        private void InitializeComponent()
            {
            this.SuspendLayout();
            // 
            // PlayBoardConrol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "PlayBoardConrol";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PlayBoardConrol_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PlayBoardConrol_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PlayBoardConrol_MouseUp);
            this.ResumeLayout(false);
            }
        }
    }
