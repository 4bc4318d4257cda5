namespace SinkMyShips
{
     // This enum defines the first and second player
    public enum Player { Player1, Player2 }

    // This enum defines the Current Step that an action will be taken.
    public enum CurrentStep { PlayerOneSetupBoard, PlayerTwoSetupBoard, Play }

    /// <summary>
    /// Landscape places a ship left to right along a row, Portrait top to bottom down a column.
    /// </summary>
    public enum Position {Landscape, Portrait}

    // This enum holds the different types of ships
    public enum ShipType { None, AirCraftCarrier, BattleShip, Destroyer, Submarine, MineSweeper }

    // This enum holds the quadrant type
    public enum QuadrantType { None, Ship, Hit, Miss }

}
