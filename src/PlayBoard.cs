using System;
using System.Collections.Generic;
using System.Linq;

namespace SinkMyShips
{
    // This class keeps track of the players position on the board, based upon all of it's ships.
    public class PlayBoard
    {
        /// <summary>
        /// Each board holds all 100 keys from Row0Col0 to Row9Col9. Every lookup assumes the key
        /// exists and lets the indexer throw otherwise.
        /// </summary>
        private Dictionary<string, PlayBoardQuadrant> PlayerBoard1 = new Dictionary<string, PlayBoardQuadrant>();
        private Dictionary<string, PlayBoardQuadrant> PlayerBoard2 = new Dictionary<string, PlayBoardQuadrant>();

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so the boards are filled only once, here.
        /// </summary>
        public PlayBoard()
        {
            // Constructor will create the initial boards.
            NewBoards();
        }

        // This creates a brand new playing board every time called.
        private void NewBoards()
        {
            // Setup the string that will represent the quadrant in the Dictonary
            string sRowCol = string.Empty;

            // Setup the Dictinary for Player 1's playing board
            // This makes the loop for X number of rows
            for (int i = 0; i < 10; i++)
            {
                // This makes the loop for X number of columns
                for (int ii = 0; ii < 10; ii++)
                {
                    // This sets the full quadrant name
                    sRowCol = "Row" + i.ToString() + "Col" + ii.ToString();
                    // Keys have the form Row<row>Col<column>, for example Row3Col7, and every
                    // lookup in this class rebuilds the same form. The quadrant constructor takes
                    // the column before the row.
                    PlayerBoard1.Add(sRowCol, new PlayBoardQuadrant(sRowCol, ii, i));
                    // Each board gets its own objects, because squares are changed in place.
                    PlayerBoard2.Add(sRowCol, new PlayBoardQuadrant(sRowCol, ii, i));

                }
            }
        }

        /// <summary>
        /// Writes Hit or Miss onto the named player's own board. The column comes before the row
        /// here, while the key puts the row first. Only QuadrantType changes, so ship name and type
        /// survive a hit.
        /// </summary>
        public void PlaceHitMissOnBoard(Player player, int iCol, int iRow, QuadrantType typeofQuad)
        {
            PlayBoardQuadrant playBoardQuad;
            // Setup the string that will represent the quadrant in the Dictonary
            string sQuadrant = "Row" + iRow.ToString() + "Col" + iCol.ToString();
            
            // Which player are we working with and call the coresponding method.
            if (player == Player.Player1)
            {
                // Get the quadrant from the Dictionary
                playBoardQuad = PlayerBoard1[sQuadrant];
                // Set the new quadrant type
                playBoardQuad.QuadrantType = typeofQuad;               
                // Put The Item back into the playerboard
                PlayerBoard1[sQuadrant] = playBoardQuad;
            }
            else
            {
                // Get the quadrant from the Dictionary
                playBoardQuad = PlayerBoard2[sQuadrant];
                // Set the new quadrant type
                playBoardQuad.QuadrantType = typeofQuad;               
                // Put The Item back into the playerboard
                PlayerBoard2[sQuadrant] = playBoardQuad;            
            }


        }
       /// <summary>
       /// Counts Hit squares on the opponent's board that share the ship type found at sQuad. It
       /// returns that type once the count reaches the ship's full length, otherwise None. If sQuad
       /// holds no ship, no case matches, the length stays 0 and the result is None as well.
       /// </summary>
       public ShipType isShipDestroyed(Player p, string sQuad)
        {
                string s= "";
                int iHitCount = 0;
                int iMaxHits=0;

            // This makes the loop for X number of rows
            for (int i = 0; i < 10; i++)
            {
                // This makes the loop for X number of columns
                for (int ii = 0; ii < 10; ii++)
                {
                    s = "Row" + i.ToString() + "Col" + ii.ToString();

                    // p names the player who is shooting, so Player1 reads Player2's board and the
                    // other way round. AlreadyHit, IsHit and the getters below instead read the
                    // named player's own board.
                    if (p == Player.Player1)
                    {
                        // Marking a Hit replaces only QuadrantType, so TypeOfShip still names the
                        // struck ship and hits can be counted per ship.
                        if ((PlayerBoard2[s].QuadrantType == QuadrantType.Hit) &&
                            (PlayerBoard2[s].TypeOfShip == PlayerBoard2[sQuad].TypeOfShip))
                            iHitCount += 1;
                    }
                    else
                    {
                        if ((PlayerBoard1[s].QuadrantType == QuadrantType.Hit) &&
                            (PlayerBoard1[s].TypeOfShip == PlayerBoard1[sQuad].TypeOfShip))
                            iHitCount += 1;
                    }
                }
            }
            if (p == Player.Player1)
            {
                    // Lengths are 6, 5, 4, 3 and 2, which total 20, the count
                    // AreAllOponentsShipsGone waits for. A carrier with 5 of its 6 squares hit is
                    // not yet sunk.
                    switch (PlayerBoard2[sQuad].TypeOfShip)
                {
                    case ShipType.AirCraftCarrier:
                        iMaxHits = 6;
                        break;
                    case ShipType.BattleShip:
                        iMaxHits = 5;
                        break;
                    case ShipType.Destroyer:
                        iMaxHits = 4;
                        break;
                    case ShipType.Submarine:
                        iMaxHits = 3;
                        break;
                    case ShipType.MineSweeper:
                        iMaxHits = 2;
                        break;
                } 
                if (iHitCount >= iMaxHits)
                    return PlayerBoard2[sQuad].TypeOfShip;
            }
            else
            {
                    switch (PlayerBoard1[sQuad].TypeOfShip)
                {
                    case ShipType.AirCraftCarrier:
                        iMaxHits = 6;
                        break;
                    case ShipType.BattleShip:
                        iMaxHits = 5;
                        break;
                    case ShipType.Destroyer:
                        iMaxHits = 4;
                        break;
                    case ShipType.Submarine:
                        iMaxHits = 3;
                        break;
                    case ShipType.MineSweeper:
                        iMaxHits = 2;
                        break;
                }              
                if (iHitCount >= iMaxHits)
                    return PlayerBoard1[sQuad].TypeOfShip;
            }
            
            return ShipType.None;

        }

        /// <summary>
        /// Same count for a given type. For ShipType.None no case matches, iMaxHits stays 0, and
        /// the result is always true.
        /// </summary>
        public bool isShipDestroyed(Player p, ShipType st)
        {
            string s = "";
            int iHitCount = 0;
            int iMaxHits = 0;

            // This makes the loop for X number of rows
            for (int i = 0; i < 10; i++)
            {
                // This makes the loop for X number of columns
                for (int ii = 0; ii < 10; ii++)
                {
                    s = "Row" + i.ToString() + "Col" + ii.ToString();

                    if (p == Player.Player1)
                    {
                        if((PlayerBoard2[s].QuadrantType == QuadrantType.Hit) && 
                            (PlayerBoard2[s].TypeOfShip == st))
                            iHitCount += 1;
                    }
                    else
                    {
                        if ((PlayerBoard1[s].QuadrantType == QuadrantType.Hit) &&
                            (PlayerBoard1[s].TypeOfShip == st))
                            iHitCount += 1;
                    }
                }
            }

            switch (st)
            {
                case ShipType.AirCraftCarrier:
                    iMaxHits = 6;
                    break;
                case ShipType.BattleShip:
                    iMaxHits = 5;
                    break;
                case ShipType.Destroyer:
                    iMaxHits = 4;
                    break;
                case ShipType.Submarine:
                    iMaxHits = 3;
                    break;
                case ShipType.MineSweeper:
                    iMaxHits = 2;
                    break;
            }

            if (iHitCount >= iMaxHits)
                return true;
            else
                return false;

        }

        /// <summary>
        /// The caller supplies the length instead of the built-in table, and a size of 0 or less
        /// always returns true.
        /// </summary>
        public bool isShipDestroyed(Player p, ShipType st, int iShipSize)
        {
            string s = "";
            int iHitCount = 0;

            // This makes the loop for X number of rows
            for (int i = 0; i < 10; i++)
            {
                // This makes the loop for X number of columns
                for (int ii = 0; ii < 10; ii++)
                {
                    s = "Row" + i.ToString() + "Col" + ii.ToString();

                    if (p == Player.Player1)
                    {
                        if ((PlayerBoard2[s].QuadrantType == QuadrantType.Hit) &&
                            (PlayerBoard2[s].TypeOfShip == st))
                            iHitCount += 1;
                    }
                    else
                    {
                        if ((PlayerBoard1[s].QuadrantType == QuadrantType.Hit) &&
                            (PlayerBoard1[s].TypeOfShip == st))
                            iHitCount += 1;
                    }
                }
            }         

            if (iHitCount >= iShipSize)
                return true;
            else
                return false;

        }

        // This method with check to see if a quadrant has already been hit
        public bool AlreadyHit(Player player, string sQuad)
        {
            // Reads the named player's own board. A square marked Miss returns false.
            PlayBoardQuadrant playBoardQua ;

            // Check to see which player is being checked
            if (player == Player.Player1)
                playBoardQua = PlayerBoard1[sQuad];
            else
                playBoardQua = PlayerBoard2[sQuad];

         
            // Send back if this quad is hit
            return playBoardQua.QuadrantType == QuadrantType.Hit;
        }

        // This method puts a ship into the setup area for a player
        public bool PlaceItemOnBoard(Player player, string sShipName, int iCol, int iRow, bool bDirectionLeftRight, int iShipSize, ShipType typeOfShip)
        {
            // ClearShip runs first so a ship type can be moved. Its old squares no longer block
            // CanShipFit, and the type never appears twice. If the new spot does not fit, the
            // earlier placement of this type is already gone.
            PlayBoardQuadrant pbq;
            string sQuadrant;
            // By default, this ship will be placed from left to right
            Position shipPositon = Position.Landscape;

            // This ship will be placed top to bottom if not left to right
            if (bDirectionLeftRight)
                shipPositon = Position.Landscape;
            else
                shipPositon = Position.Portrait;
            // This will remove any previous items that player may have been doing before this ship was selected from the dropdown.
            ClearShip(player, typeOfShip);
            // This will check to see if this ship will fit in the requested quadrant.
            // If the ship doesn't fit, a message box will pop up to let user know that this ship was not placed on the board.
            if(CanShipFit(player, iCol, iRow, bDirectionLeftRight, iShipSize, typeOfShip))
            {
                for (int i = 0; i < iShipSize; i++)
                {
                    // The key is built before the counter moves, so the first square is the given
                    // start square. For example, size 3 across from column 2, row 4 fills
                    // Row4Col2, Row4Col3 and Row4Col4.
                    sQuadrant = "Row" + iRow.ToString() + "Col" + iCol.ToString();
                    // Every square gets its own object carrying the full ship data, so any one
                    // square can answer for the ship's name, type and direction.
                    pbq = new PlayBoardQuadrant(sQuadrant, sShipName, iCol, iRow, typeOfShip, shipPositon, QuadrantType.Ship);
                    // Base on the type of direction this ship is, set the column / row accordingly
                    if (bDirectionLeftRight)
                        iCol += 1;
                    else
                        iRow += 1;

                    if (player == Player.Player1)
                        PlayerBoard1[sQuadrant] = pbq;
                    else
                        PlayerBoard2[sQuadrant] = pbq;
                }
                return true;
            }
            else
            {
                // On a failed fit the message box is shown from here, and the board keeps this
                // type cleared.
                System.Windows.Forms.MessageBox.Show(string.Format("The ship {0}, will not fit in this space.", sShipName));
                return false;
            }
        }

        public bool AreAllOponentsShipsGone(Player player)
        {
            // Setup the string that will represent the quadrant in the Dictonary
            string sRowCol;
            // Counts every Hit square on the opponent's board, with or without a ship. The result
            // is true only at exactly 20, the sum of the lengths 6, 5, 4, 3 and 2, so it assumes
            // ships were placed with those lengths.
            int iAllGoneCount = 0;

            // This makes the loop for X number of rows
            for (int i = 0; i < 10; i++)
            {
                // This makes the loop for X number of columns
                for (int ii = 0; ii < 10; ii++)
                {
                    sRowCol = "Row" + i.ToString() + "Col" + ii.ToString();
                    if (player == Player.Player1)
                        switch (PlayerBoard2[sRowCol].QuadrantType)
                        {
                            case QuadrantType.Hit:
                                iAllGoneCount += 1;
                                break;
                        }
                    else
                    {
                        switch (PlayerBoard1[sRowCol].QuadrantType)
                        {
                            case QuadrantType.Hit:
                                iAllGoneCount += 1;
                                break;
                        }
                    }
                }
            }

            // Check if ALL have been hit
            if (iAllGoneCount == 20)
                return true;
            else
                return false;
        }

        public bool ReadyForPlay(Player player)
        {
            // Setup the string that will represent the quadrant in the Dictonary
            string sRowCol;
               // One square of each type is enough here; lengths are not checked. When ships go
               // through PlaceItemOnBoard, each type is cleared before it is placed, so each type
               // forms at most one ship.
               bool bRdyPlay = false;
                               
            // This will make sure that there is at least 1 ship of each type on the board.
            bool bAirCraftCarrier = false, bBattleShip= false, bDestroyer = false, bMineSweeper = false, bSubmarine = false;

            // Check to make sure that this player has atleast 1 ship of each type on the board.
            // This makes the loop for X number of rows
            for (int i = 0; i < 10; i++)
            {
                // This makes the loop for X number of columns
                for (int ii = 0; ii < 10; ii++)
                {
                    sRowCol = "Row" + i.ToString() + "Col" + ii.ToString();

                    // Mark the ship types found on the board for Player 1
                    if (player == Player.Player1)
                    {
                        // Reads the named player's own board, unlike the sink checks, which read
                        // the opponent's board.
                        switch (PlayerBoard1[sRowCol].TypeOfShip)
                        {
                            case ShipType.AirCraftCarrier:
                                bAirCraftCarrier = true;
                                break;
                            case ShipType.BattleShip:
                                bBattleShip = true;
                                break;
                            case ShipType.Destroyer:
                                bDestroyer = true;
                                break;
                            case ShipType.MineSweeper:
                                bMineSweeper = true;
                                break;
                            case ShipType.Submarine:
                                bSubmarine = true;
                                break;
                        }
                     
                    }
                    else // Mark the ship types found on the board for Player 2
                    {
                        switch (PlayerBoard2[sRowCol].TypeOfShip)
                        {
                            case ShipType.AirCraftCarrier:
                                bAirCraftCarrier = true;
                                break;
                            case ShipType.BattleShip:
                                bBattleShip = true;
                                break;
                            case ShipType.Destroyer:
                                bDestroyer = true;
                                break;
                            case ShipType.MineSweeper:
                                bMineSweeper = true;
                                break;
                            case ShipType.Submarine:
                                bSubmarine = true;
                                break;
                        }
                    }
                }
            }

            // If every ship type is on the board, this board is ready for play when called.
            if (bAirCraftCarrier && bBattleShip && bDestroyer && bMineSweeper && bSubmarine)
                bRdyPlay = true;
            else
                bRdyPlay = false;

            return bRdyPlay;
            
        }

        // This method will check to see if the given ship will fit on the board.
        public bool CanShipFit(Player player, int iCol, int iRow, bool bDirectionLeftRight, int iShipSize, ShipType typeOfShip)
        {
            // Setup the dictionary reference.
            string sQuadrant;

            // Make sure that the ship will fit on the board at the very least
            if (iCol < 0 || iRow < 0 || (bDirectionLeftRight ? iCol : iRow) + iShipSize > 10)
                return false;

            // Check to see if the quadrant that the ship will want to be is already taken
            for (int i = 0; i < iShipSize; i++)
            {
                // Setup the string that will represent the quadrant in the Dictonary
                sQuadrant = "Row" + iRow.ToString() + "Col" + iCol.ToString();
               // The bounds test before this loop checks only the direction of travel. Across from
               // column 7 with size 3 gives 10 and fits in columns 7 to 9; column 8 gives 11 and
               // is rejected. The other coordinate must already be 0 to 9, or the key lookup
               // throws.
               if (player == Player.Player1)
               {
                // A square counts as taken when ShipName is non-empty, the same test ContainShip
                // uses.
                if (PlayerBoard1[sQuadrant].ShipName != string.Empty)
                {
                    // This quadrant is already taken, this ship will not fit here.
                    return false;
                }
               }
                else
                {
                    if (PlayerBoard2[sQuadrant].ShipName != string.Empty)
                    {
                        // This quadrant is already taken, this ship will not fit here.
                        return false;
                    }
                }
               // Get ready for the next quadrant that will be checked with this ship to see if it will fit on the board.
                if (bDirectionLeftRight) // If this ship is going from left to right
                    iCol += 1;
                else // This ship is going from top to bottom
                    iRow += 1;
            }
            
            // This ship will fit, Place the ship in the view.         
            return true;
        }
        
        // This method will remove all squares with a given ship.
        // This will remove already placed ships,to clear way for another ship.
        public void ClearShip(Player player, ShipType shipType)
        {
            // Setup the dictionary reference.
            string sQuadrant;

            // Search all of the quadrant quares or maybe not all of them.
            for (int i = 0; i < 10; i++)
            {
                for (int ii = 0; ii < 10; ii++)
                {
                    // Setup the dictionary reference.
                    sQuadrant = "Row" + i.ToString() + "Col" + ii.ToString();


                    // See if this item exist in the playboard
                    if (player == Player.Player1)
                    {
                        // Matching squares are replaced with fresh blank objects, which also
                        // erases any Hit on them. Passing ShipType.None matches every empty square
                        // and so resets Miss marks as well.
                        if (PlayerBoard1[sQuadrant].TypeOfShip == shipType)
                        {
                            // Create the new player board.
                            PlayerBoard1[sQuadrant] = new PlayBoardQuadrant(sQuadrant, ii, i);
                        }
                    }
                    else
                    {
                        if (PlayerBoard2[sQuadrant].TypeOfShip == shipType)
                        {
                            // Create the new player board.
                            PlayerBoard2[sQuadrant] = new PlayBoardQuadrant(sQuadrant, ii, i);
                        }
                    }
                }
            }

        }


        // This method is to check to see if this quadrant has a ship in it.
        public bool IsHit(Player player, string sQuadrant)
        {
            // This reports whether a ship occupies the square, judged by ShipName. It stays true
            // after the square is hit.
            PlayBoardQuadrant sbq;
            // See what player is being used and see if this quadrant is already marked
            if (player == Player.Player1)
                sbq = PlayerBoard1[sQuadrant];
            else
                sbq = PlayerBoard2[sQuadrant];

            // try to see if there is a ship here.
            return sbq.ContainShip;
         }

        // This method will retrieve the ship type from any quadrant given.
        // If there is no ship here, the method will return "None"
        public ShipType GetShipFromQuadrant(Player player, string sQuadrant)
        {
            PlayBoardQuadrant sbq;

            // Find out what this quadrant hold for a ship

            if (player == Player.Player1)
                sbq = PlayerBoard1[sQuadrant];
            else
                sbq = PlayerBoard2[sQuadrant];

            // Still the ship's type after a hit, and None for an empty square.
            return sbq.TypeOfShip;
        }

        // This will find the first quadrant that a ship in player board is located by the column.
        // This will look at any of the item and return it back.
        public int GetShipQuadrantColumn(Player player, ShipType shipType)
        {
            // Setup the dictionary reference.
            string sQuadrant;

            // Search all of the quadrant quares or maybe not all of them.
            for (int i = 0; i < 10; i++)
            {
                // The scan runs row by row and left to right, so the first match is the ship's
                // top-left square. That is its start square whether it was placed across or down.
                for (int ii = 0; ii < 10; ii++)
                {
                    // Setup the dictionary reference.
                    sQuadrant = "Row" + i.ToString() + "Col" + ii.ToString();


                    // See if this item exist in the playboard
                    if (player == Player.Player1)
                    {
                        if (PlayerBoard1[sQuadrant].TypeOfShip == shipType)
                        {
                            // The ship exist, send back the Zero based value.
                            return ii;
                        }
                    }
                    else
                    {
                        if (PlayerBoard2[sQuadrant].TypeOfShip == shipType)
                        {
                            // The ship exist, send back the Zero based value.
                            return ii;
                        }
                    }
                }
            }
            // Throws when the type is not on the board. With ShipType.None it returns the column
            // of the first empty square instead.
            throw new Exception("Ship Not Found");
        }

        // This will find the first quadrant that a ship in player board is located by the row.
        // This will look at any of the item and return it back.
        public int GetShipQuadrantRow(Player player, ShipType shipType)
        {
            // Setup the dictionary reference.
            string sQuadrant;

            // Search all of the quadrant quares or maybe not all of them.
            for (int i = 0; i < 10; i++)
            {
                // Same scan order as GetShipQuadrantColumn, so the two results together give the
                // start square.
                for (int ii = 0; ii < 10; ii++)
                {
                    // Setup the dictionary reference.
                    sQuadrant = "Row" + i.ToString() + "Col" + ii.ToString();


                    // See if this item exist in the playboard
                    if (player == Player.Player1)
                    {
                        if (PlayerBoard1[sQuadrant].TypeOfShip == shipType)
                        {
                            // The ship exist, send back the Zero based value.
                            return i;
                        }
                    }
                    else
                    {
                        if (PlayerBoard2[sQuadrant].TypeOfShip == shipType)
                        {
                            // The ship exist, send back the Zero based value.
                            return i;
                        }
                    }
                }
            }
            // Throws when the type is not on the board.
            throw new Exception("Ship Not Found");
        }

        // This method will get back the quadrant type
        public QuadrantType GetQuadrantType(Player player, int Row, int Col)
        {
            // Setup the dictionary reference.
            string sRowCol = "Row" + Row.ToString() + "Col" + Col.ToString();
           

            // See if this item exist in the playboard
            if (player == Player.Player1)
                return PlayerBoard1[sRowCol].QuadrantType;
            else
                return PlayerBoard2[sRowCol].QuadrantType;
        }

        // This method gets back a quadrant item
        public PlayBoardQuadrant GetQuadrant(Player player, string sQuadName)
        {
            // The stored object itself is returned, as it is a class instance, so changes made by
            // the caller change the board.
            PlayBoardQuadrant pbs;

            // See if this item exist in the playboard
            if (player == Player.Player1)
                pbs = PlayerBoard1[sQuadName];
            else
                pbs = PlayerBoard2[sQuadName];

            // Return the value
            return pbs;
        }
        // This will find the first quadrant that a ship in player board is located by the horz vert.
        // This will look at any of the item and return it back.
        public bool GetShipQuadrantPosition(Player player, ShipType shipType)
        {
            // Setup the dictionary reference.
            string sQuadrant;

            // Search all of the quadrant quares or maybe not all of them.
            for (int i = 0; i < 10; i++)
            {
                // Every square of a ship carries the same ShipPosistion, so the first one found
                // decides. True means across, that is Landscape.
                for (int ii = 0; ii < 10; ii++)
                {
                    // Setup the dictionary reference.
                    sQuadrant = "Row" + i.ToString() + "Col" + ii.ToString();


                    // See if this item exist in the playboard
                    if (player == Player.Player1)
                    {
                        if (PlayerBoard1[sQuadrant].TypeOfShip == shipType)
                        {
                            // The ship exist, send back whether it is placed left to right.
                            return (PlayerBoard1[sQuadrant].ShipPosistion == Position.Landscape);
                        }
                    }
                    else
                    {
                        if (PlayerBoard2[sQuadrant].TypeOfShip == shipType)
                        {
                            // The ship exist, send back whether it is placed left to right.
                            return (PlayerBoard2[sQuadrant].ShipPosistion == Position.Landscape);
                        }
                    }
                }
            }
            // Throws when the type is not on the board.
            throw new Exception("Ship Not Found");
        }    
    }

    /// <summary>
    /// One square of a board. A ship square keeps its name, type and direction after a Hit, since
    /// only QuadrantType changes.
    /// </summary>
    public class PlayBoardQuadrant
    {
        private string _ShipName = string.Empty;
        private ShipType _TypeOfShip = ShipType.None;
        private string _QuadrantName;
        private QuadrantType _quadrantType = QuadrantType.None;
        private int _Column;
        private int _Row;
        /// <summary>
        /// Left unset by the empty-square constructor, so empty squares read Landscape, the enum's
        /// first value.
        /// </summary>
        private Position _shipPosition;

        public QuadrantType QuadrantType
        {
            get { return _quadrantType; }
            set { _quadrantType = value; }
        }

        // This should be a unqiue key that will find the quadrant.
        public string QuadrantName
        {
            get { return _QuadrantName; }
            set { _QuadrantName = value; }
        }

        // This is the column this quadrant exists in.
        public int Column
        {
            get { return _Column; }
            set { _Column = value; }
        }

        // This is the row this quadrant exists in.
        public int Row
        {
            get { return _Row; }
            set { _Row = value; }
        }

        /// <summary>
        /// Decided by ShipName, not TypeOfShip, the same test CanShipFit uses.
        /// </summary>
        public bool ContainShip
        {
            get { return this.ShipName != string.Empty; }
        }
        public string ShipName
        {
            get { return _ShipName; }
            set { _ShipName = value; }
        }

        public ShipType TypeOfShip
        {
            get { return _TypeOfShip; }
            set { _TypeOfShip = value; }
        }

        // This will be used by the programmer to know what direction this ship was placed.
        public Position ShipPosistion
        {
            get { return _shipPosition; }
            set { _shipPosition = value; }
        }
       

        // Default Constructor PlayBoard Quadrant
        public PlayBoardQuadrant()
        {
        }

        /// <summary>
        /// Builds an empty square with no ship name, type None and state None.
        /// </summary>
        public PlayBoardQuadrant(string sQuadrantName, int iCol, int iRow)
        {
            // Setup the Quadrant to be an open space if sent only this.
            this.QuadrantName = sQuadrantName;
            this.Column = iCol;
            this.Row = iRow;
            this.ShipName = string.Empty;
            this.TypeOfShip = ShipType.None;
            this.QuadrantType = QuadrantType.None;
        }

        /// <summary>
        /// Builds a ship square; PlaceItemOnBoard passes QuadrantType.Ship.
        /// </summary>
        public PlayBoardQuadrant(string sQuadrantName, string sShipName, int iCol, int iRow, ShipType typeOfShip, Position shipPos, QuadrantType quadrantType)
        {

            this.QuadrantName = sQuadrantName;
            this.Column = iCol;
            this.Row = iRow;
            this.ShipName = sShipName;
            this.ShipPosistion = shipPos;
            this.TypeOfShip = typeOfShip;
            this.QuadrantType = quadrantType;
        }


    }
}
