/*
 * Holds where a ship is drawn on the grid, with its type, row, column, visibility and image, and
 * what a shot did at one grid cell. DrawShip takes any values through its properties without
 * checks, while ActionBoard's constructor narrows the given action to a hit, a miss or none.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SinkMyShips
{
    /// <summary>
    /// This is to capture the coordinates to draw the ship
    /// E.X: iRow = 2, iCol = 5 to line 3 of index
    /// </summary>
    public class DrawShip
    {
        #region Constructors
        /// <summary>
        /// The parameterless constructor leaves Row and Col at 0, Visible false and ShipImage null,
        /// so callers must set the properties before the ship is drawn.
        /// </summary>
        public DrawShip() { }
        /// <summary>
        /// Copies each argument straight into the matching property, with no range or null checks.
        /// </summary>
        public DrawShip(ShipType shipType, int iRow, int iCol, bool bVisible, Image image)
        {
            TypeOfShip = shipType;
            Row = iRow;
            Col = iCol;
            Visible = bVisible;
            ShipImage = image;
        }
        #endregion

        #region Variables and Properties
        private ShipType _typeOfShip;
        public ShipType TypeOfShip
        {
            get { return this._typeOfShip; }
            set { this._typeOfShip = value; }
        }
        private int _row;
        public int Row
        {
            get { return this._row; }
            set { this._row = value; }
        }
        private int _col;
        public int Col
        {
            get { return this._col; }
            set { this._col = value; }
        }
        // show missiles / ships to sink
        private bool _visible = false;
        private bool _isVisible;
        /// <summary>
        /// Backed by _isVisible, which stays false until it is set here or through the constructor.
        /// </summary>
        public bool Visible
        {
            get { return this._isVisible; }
            set { this._isVisible = value; }
        }
        private Image _shipImage;
        public Image ShipImage
        {
            get { return this._shipImage; }
            set { this._shipImage = value; }
        }
        #endregion
    }
    //End of Class

    /// <summary>
    /// Capture quadrant status ever actions made
    /// E.X: iRow = 2, iCol = 5 to line 3 of index
    /// </summary>
    public class ActionBoard
    {
        /// <summary>
        /// Only QuadrantType.Hit and QuadrantType.Miss are kept, and any other value passed in is
        /// stored as QuadrantType.None, so a new board cell records only a shot outcome; the Action
        /// setter still accepts any value afterwards.
        /// </summary>
        public ActionBoard(QuadrantType shipType, int iRow, int iCol)
        {
            if (shipType == QuadrantType.Hit || shipType == QuadrantType.Miss)
            {
                Action = shipType;
            }
            else
            {
                Action = QuadrantType.None;
            }

            Row = iRow; Col = iCol;
        }

        #region Variables and Properties
        private QuadrantType _action;
        public QuadrantType Action
        {
            get { return this._action; }
            set { this._action = value; }
        }
        private int _row;
        public int Row
        {
            get { return this._row; }
            set { this._row = value; }
        }
        private int _col;
        public int Col
        {
            get { return this._col; }
            set { this._col = value; }
        }
        #endregion
    }
    //End of Class 
}
