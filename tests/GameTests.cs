/*
 * Tests the game model and the game screen. The PlayBoard tests run placement and a full game the
 * way frmMain drives it, building square keys such as "Row4Col0" and asking about shots with the
 * shooter or the opponent exactly as the form does. The other tests check the pixel-to-square
 * mapping of PlayBoardConrol and send real mouse-up events through a shown frmMain to check which
 * ship pictures appear and where.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SinkMyShips;
using Xunit;

namespace SinkMyShips.Tests
{
    public class GameTests
    {
        /// <summary>
        /// One of each ship, in the same order as the game screen's ship list; the index doubles as
        /// the row that PlaceFleet uses.
        /// </summary>
        private static readonly ShipClass[] Fleet = { new AirCraftCarrier(), new BattleShip(), new Destroyer(), new Submarine(), new MineSweeper() };

        // Each ship across its own row from column 0: row 0 the carrier down to row 4 the minesweeper.
        private static void PlaceFleet(PlayBoard board, Player player)
        {
            for (int row = 0; row < Fleet.Length; row++)
                Assert.True(board.PlaceItemOnBoard(player, Fleet[row].ShipName, 0, row, true, Fleet[row].ShipSize, Fleet[row].TypeOfShip));
        }

        // The steps frmMain takes for a shot at a square that is not yet hit.
        private static QuadrantType Fire(PlayBoard board, Player shooter, Player opponent, int col, int row)
        {
            // Same key format as frmMain: column 1, row 4 gives "Row4Col1".
            string sQuad = "Row" + row + "Col" + col;
            // Every shot in these tests is at a fresh square, as frmMain requires before firing.
            Assert.False(board.AlreadyHit(opponent, sQuad));
            QuadrantType shot = board.IsHit(opponent, sQuad) ? QuadrantType.Hit : QuadrantType.Miss;
            board.PlaceHitMissOnBoard(opponent, col, row, shot);
            return shot;
        }

        [Fact]
        public void PlacingShipsChecksTheirFitAndMovesThem()
        {
            PlayBoard board = new PlayBoard();
            ShipClass carrier = Fleet[0];
            // Across from column 4 of row 0, the carrier reaches column 9, as the next line
            // checks.
            Assert.True(board.PlaceItemOnBoard(Player.Player1, carrier.ShipName, 4, 0, true, carrier.ShipSize, carrier.TypeOfShip));
            Assert.Equal(ShipType.AirCraftCarrier, board.GetShipFromQuadrant(Player.Player1, "Row0Col9"));

            // Off the board, across and down, and over the carrier are refused; the edge fits.
            Assert.False(board.CanShipFit(Player.Player1, 6, 2, true, 5, ShipType.BattleShip));
            // Each refusal has its own reason: across from column 6 runs off the right edge, down
            // from row 6 runs off the bottom, and down from column 6, row 0 crosses the carrier;
            // across from column 5 ends exactly on the edge.
            Assert.False(board.CanShipFit(Player.Player1, 0, 6, false, 5, ShipType.BattleShip));
            Assert.True(board.CanShipFit(Player.Player1, 5, 2, true, 5, ShipType.BattleShip));
            Assert.False(board.CanShipFit(Player.Player1, 6, 0, false, 5, ShipType.BattleShip));
            // The other player's board is separate.
            Assert.True(board.CanShipFit(Player.Player2, 6, 0, false, 5, ShipType.BattleShip));

            // Placing the carrier again moves it down column 9.
            Assert.True(board.PlaceItemOnBoard(Player.Player1, carrier.ShipName, 9, 4, false, carrier.ShipSize, carrier.TypeOfShip));
            // Placing the carrier again moves it: its old squares are cleared and the new ones run
            // down column 9 from row 4 to row 9.
            Assert.Equal(ShipType.None, board.GetShipFromQuadrant(Player.Player1, "Row0Col4"));
            Assert.Equal(ShipType.AirCraftCarrier, board.GetShipFromQuadrant(Player.Player1, "Row9Col9"));
            // False means placed down; the minesweeper placed across later reads true.
            Assert.False(board.GetShipQuadrantPosition(Player.Player1, ShipType.AirCraftCarrier));

            // Not ready while only the carrier is placed; readiness is also kept per player.
            Assert.False(board.ReadyForPlay(Player.Player1));
            PlaceFleet(board, Player.Player1);
            Assert.True(board.ReadyForPlay(Player.Player1));
            Assert.False(board.ReadyForPlay(Player.Player2));
        }

        [Fact]
        public void AGameEndsWhenAllTwentyShipSquaresAreHit()
        {
            PlayBoard board = new PlayBoard();
            PlaceFleet(board, Player.Player1);
            PlaceFleet(board, Player.Player2);

            Assert.Equal(QuadrantType.Miss, Fire(board, Player.Player1, Player.Player2, 9, 9));
            // A miss leaves the square not hit, so AlreadyHit stays false for it.
            Assert.False(board.AlreadyHit(Player.Player2, "Row9Col9"));
            Assert.Equal(QuadrantType.Hit, Fire(board, Player.Player1, Player.Player2, 0, 4));
            Assert.True(board.AlreadyHit(Player.Player2, "Row4Col0"));
            // The shot marks only Player 2's board.
            Assert.False(board.AlreadyHit(Player.Player1, "Row4Col0"));
            // The minesweeper still has a square afloat, so no ship is reported sunk.
            Assert.Equal(ShipType.None, board.isShipDestroyed(Player.Player1, "Row4Col0"));

            Assert.Equal(QuadrantType.Hit, Fire(board, Player.Player1, Player.Player2, 1, 4));
            // Its second square sinks it; isShipDestroyed is asked with the shooter, as frmMain
            // does.
            Assert.Equal(ShipType.MineSweeper, board.isShipDestroyed(Player.Player1, "Row4Col1"));
            // Its start square and orientation, which frmMain uses to draw a sunk ship: row 4,
            // column 0, across.
            Assert.Equal(4, board.GetShipQuadrantRow(Player.Player2, ShipType.MineSweeper));
            Assert.Equal(0, board.GetShipQuadrantColumn(Player.Player2, ShipType.MineSweeper));
            Assert.True(board.GetShipQuadrantPosition(Player.Player2, ShipType.MineSweeper));

            // Fires at every square of the ships in rows 0 to 3, taking each length from Fleet;
            // the check before each shot shows the fleet is not gone until the last one.
            for (int row = 0; row < 4; row++)
                for (int col = 0; col < Fleet[row].ShipSize; col++)
                {
                    Assert.False(board.AreAllOponentsShipsGone(Player.Player1));
                    Fire(board, Player.Player1, Player.Player2, col, row);
                }
            // Once all its squares are hit, the carrier reads as destroyed from any of them, here
            // column 5.
            Assert.Equal(ShipType.AirCraftCarrier, board.isShipDestroyed(Player.Player1, "Row0Col5"));
            Assert.True(board.AreAllOponentsShipsGone(Player.Player1));
            // Player 2's own fleet is untouched, so that check stays false.
            Assert.False(board.AreAllOponentsShipsGone(Player.Player2));
        }

        [Fact]
        public void ATapMapsToItsSquare()
        {
            PlayBoardConrol board = new PlayBoardConrol();
            int square = board.OneSquareSize;
            // Columns are square-wide bands from 0: x = square - 1 is column 0, x = square begins
            // column 1, and x = 10 * square - 1 is the last pixel of column 9.
            Assert.Equal(0, board.GetColumnNumber(square - 1));
            Assert.Equal(1, board.GetColumnNumber(square));
            Assert.Equal(9, board.GetColumnNumber(square * 10 - 1));
            Assert.Equal(3, board.GetRowNumber(square * 3 + 1));
            // GetXPOS goes the other way: column 3 starts at 3 * square.
            Assert.Equal(board.GetXPOS(3), square * 3);
        }

        [Fact]
        public void ATapOnTheGameScreenPlacesTheChosenShip()
        {
            frmMain game = new frmMain();
            // Show raises Load, which lays out the form and starts Player 1's setup, so taps place
            // ships.
            game.Show();
            // First is playBoardConrol1, added to Controls before the second board and the one
            // visible in Player 1's setup.
            PlayBoardConrol board = game.Controls.OfType<PlayBoardConrol>().First();
            ComboBox ships = game.Controls.OfType<ComboBox>().Single();
            CheckBox leftToRight = game.Controls.OfType<CheckBox>().Single();
            // OnMouseUp is protected, so reflection calls it to act as a tap released on the
            // board.
            MethodInfo onMouseUp = typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance);
            int square = board.OneSquareSize;

            ships.SelectedIndex = 1;
            // Index 1 is the battleship; the tap at x = 2 * square + 1, y = 3 * square + 1 is
            // column 2, row 3, placed across because the box starts checked.
            onMouseUp.Invoke(board, new object[] { new MouseEventArgs(MouseButtons.Left, 1, square * 2 + 1, square * 3 + 1, 0) });
            Assert.True(board.DrawBattleShip.Visible);
            Assert.False(board.DrawBattleShipRotated.Visible);
            Assert.Equal(2, board.DrawBattleShip.Col);
            Assert.Equal(3, board.DrawBattleShip.Row);

            leftToRight.Checked = false;
            // The battleship is placed again, down from column 4, row 1, which moves it: the
            // across picture hides and the rotated one shows.
            onMouseUp.Invoke(board, new object[] { new MouseEventArgs(MouseButtons.Left, 1, square * 4 + 1, square + 1, 0) });
            Assert.False(board.DrawBattleShip.Visible);
            Assert.True(board.DrawBattleShipRotated.Visible);
            Assert.Equal(4, board.DrawBattleShipRotated.Col);
            // The rotated picture carries an image of its own.
            Assert.NotNull(board.DrawBattleShipRotated.ShipImage);
            // Pictures of ships that were never placed stay hidden.
            Assert.False(board.DrawAircraft.Visible);

            // A press that is released off the board reports no square.
            onMouseUp.Invoke(board, new object[] { new MouseEventArgs(MouseButtons.Left, 1, board.Width + square, square + 1, 0) });
            // Col is still 4, so no placement happened for the release off the board.
            Assert.Equal(4, board.DrawBattleShipRotated.Col);
            game.Dispose();
        }
    }
}
