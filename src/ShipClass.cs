/*
 * Defines five ship kinds as subclasses of a common base that stores a ship's name, type, size,
 * hit count, image and image location. Each subclass constructor sets the type, derives the name
 * from it, and sets the size and image location. ShipHit is freely settable, and ShipDestroyed
 * compares it with the size to tell whether the ship is sunk.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SinkMyShips
{ 
    /// <summary>
    /// The class to define all the ships behaviour
    /// </summary>
    public class ShipClass
    {
        /// <summary>
        /// The base constructor leaves ShipSize and ShipHit at 0, so ShipDestroyed is already true
        /// until a size is set.
        /// </summary>
        public ShipClass() { }
        #region Variables and Properties
        private string _shipName;
        public string ShipName
        {
            get { return this._shipName; }
            set { this._shipName = value; }
        }
        private ShipType _typeOfShip;
        public ShipType TypeOfShip
        {
            get { return this._typeOfShip; }
            set { this._typeOfShip = value; }
        }
        private int _shipSize;
        public int ShipSize
        {
            get { return this._shipSize; }
            set { this._shipSize = value; }
        }
        private int _shipHit;
        public int ShipHit
        {
            get { return this._shipHit; }
            set { this._shipHit = value; }
        }
        private Image _shipImage;
        public Image ShipImage
        {
            get { return this._shipImage; }
            set { this._shipImage = value; }
        }
        private Point _shipImageLocation;
        /// <summary>
        /// A ship counts as sunk once its hits reach its size: for a Submarine of size 3, ShipHit
        /// values 0 to 2 give false, and 3 or more give true.
        /// </summary>
        public bool ShipDestroyed
        {
            get { return ShipHit >= ShipSize; }
        }
        public Point ShipImageLocation
        {
            get { return this._shipImageLocation; }
            set { this._shipImageLocation = value; }
        }
        #endregion
    }
    //End of Class

    public class AirCraftCarrier : ShipClass
    {
        public AirCraftCarrier()
        {
            TypeOfShip = ShipType.AirCraftCarrier;
            // TypeOfShip must be assigned first, because the name is the enum member's name, here
            // "AirCraftCarrier".
            ShipName = TypeOfShip.ToString();
            ShipSize = 6;
            // The image locations of the five subclasses share x = 3, and y steps by 23, from 151
            // here to 243 for MineSweeper.
            ShipImageLocation = new Point(3, 151);
        }
    }

    public class BattleShip : ShipClass
    {
        public BattleShip()
        {
            TypeOfShip = ShipType.BattleShip;
            ShipName = TypeOfShip.ToString();
            ShipSize = 5;
            ShipImageLocation = new Point(3, 174);
        }
    }

    public class Destroyer : ShipClass
    {
        public Destroyer()
        {
            TypeOfShip = ShipType.Destroyer;
            ShipName = TypeOfShip.ToString();
            ShipSize = 4;
            ShipImageLocation = new Point(3, 197);
        }
    }

    public class Submarine : ShipClass
    {
        public Submarine()
        {
            TypeOfShip = ShipType.Submarine;
            ShipName = TypeOfShip.ToString();
            ShipSize = 3;
            ShipImageLocation = new Point(3, 220);
        }
    }

    public class MineSweeper : ShipClass
    {
        public MineSweeper()
        {
            TypeOfShip = ShipType.MineSweeper;
            ShipName = TypeOfShip.ToString();
            ShipSize = 2;
            ShipImageLocation = new Point(3, 243);
        }
    }
}
