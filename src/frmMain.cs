/*
 * Runs a two-player game on one device. A single PlayBoard model holds both players' ships and
 * shots, and two PlayBoardConrol views draw them. Both board controls send taps to one handler:
 * during the setup steps a tap places the chosen ship, and during Play it fires at the opponent.
 * StartStep sets currentStep and currentPlayer together and switches which board and which setup
 * controls show. The Ready menu moves the game from Player 1's setup to Player 2's setup and then
 * to Play, and each shot ends with a handover dialog before the turn passes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SinkMyShips
{
    /// <summary>
    /// Game screen. Player 1 and then Player 2 place their ships, and the two then take turns
    /// firing at each other's board until one fleet is sunk. Each player has a board control of
    /// their own; only the one whose turn it is shows.
    /// </summary>
    public class frmMain : BaseClass
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItemReady;
        /// <summary>
        /// Both board controls sit at the same location and raise the same event; StartStep keeps
        /// exactly one of them visible, so only the current player's board can be tapped.
        /// </summary>
        private PlayBoardConrol playBoardConrol1;
        private PlayBoardConrol playBoardConrol2;
        private System.Windows.Forms.ComboBox cboShips;
        private System.Windows.Forms.CheckBox chkLeftToRight;
        private System.Windows.Forms.Label lblStatus;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// One model for both players; every call on it in this form names the player whose board
        /// it reads or changes.
        /// </summary>
        private PlayBoard playBoard = new PlayBoard();
        /// <summary>
        /// Starts at Player 1's setup, matching the first StartStep call in frmMain_Load.
        /// </summary>
        private CurrentStep currentStep = CurrentStep.PlayerOneSetupBoard;
        private Player currentPlayer = Player.Player1;

        public frmMain()
            {
            InitializeComponent();
            }

        /// <summary>
        /// The player being shot at this turn; it is derived from currentPlayer, so it flips
        /// whenever StartStep sets a new player.
        /// </summary>
        private Player Opponent
            {
            get
                {
                if (currentPlayer == Player.Player1)
                    return Player.Player2;
                return Player.Player1;
                }
            }

        // Setup draws the player's own ships here; in play it shows that player's shots.
        private PlayBoardConrol CurrentBoard
            {
            get
                {
                if (currentPlayer == Player.Player1)
                    return playBoardConrol1;
                return playBoardConrol2;
                }
            }

        private string PlayerName(Player player)
            {
            if (player == Player.Player1)
                return "Player 1";
            return "Player 2";
            }

        private void frmMain_Load(object sender, EventArgs e)
            {
            // The board control sized itself for the display, so everything else goes below it.
            cboShips.Location = new Point(0, playBoardConrol1.Bottom + 4);
            // The ship list and the orientation box share a row, and the status line goes under
            // them.
            chkLeftToRight.Location = new Point(cboShips.Right + 4, cboShips.Top);
            lblStatus.Location = new Point(0, cboShips.Bottom + 4);
            // The form only grows: each side is the larger of its designer size (240 by 268) and
            // what the board and status line need.
            this.ClientSize = new Size(Math.Max(this.ClientSize.Width, playBoardConrol1.Width), Math.Max(this.ClientSize.Height, lblStatus.Bottom));
            // Stretched to the final width so the status line spans the whole form.
            lblStatus.Width = this.ClientSize.Width;
            StartStep(CurrentStep.PlayerOneSetupBoard, Player.Player1);
            }

        /// <summary>
        /// currentStep is set only here, so the visible board, the setup controls, the Ready menu
        /// and the status text always match the step and the player.
        /// </summary>
        private void StartStep(CurrentStep step, Player player)
            {
            currentStep = step;
            currentPlayer = player;
            // Both setup steps count as setup; only Play hides the ship picker and disables Ready.
            bool bSetup = (step != CurrentStep.Play);
            cboShips.Visible = bSetup;
            chkLeftToRight.Visible = bSetup;
            menuItemReady.Enabled = bSetup;
            playBoardConrol1.Visible = (player == Player.Player1);
            playBoardConrol2.Visible = (player == Player.Player2);
            if (bSetup)
                lblStatus.Text = PlayerName(player) + ": choose a ship, tap its first square, then Ready.";
            else
                lblStatus.Text = PlayerName(player) + ": tap a square to fire.";
            }

        /// <summary>
        /// Shows the ship's left-to-right or top-to-bottom picture at the square, hiding the other
        /// one of the pair; with bVisible false both are hidden.
        /// </summary>
        private void ShowShip(PlayBoardConrol board, ShipType shipType, int iCol, int iRow, bool bLeftToRight, bool bVisible)
            {
            // Each ship type maps to an across picture and a rotated picture on the board; any
            // type not listed falls to the minesweeper pair.
            DrawShip drawShip;
            DrawShip drawShipRotated;
            switch (shipType)
                {
                case ShipType.AirCraftCarrier:
                    drawShip = board.DrawAircraft;
                    drawShipRotated = board.DrawAircraftRotated;
                    break;
                case ShipType.BattleShip:
                    drawShip = board.DrawBattleShip;
                    drawShipRotated = board.DrawBattleShipRotated;
                    break;
                case ShipType.Destroyer:
                    drawShip = board.DrawDestroyer;
                    drawShipRotated = board.DrawDestroyerRotated;
                    break;
                case ShipType.Submarine:
                    drawShip = board.DrawSubmarine;
                    drawShipRotated = board.DrawSubmarineRotated;
                    break;
                default:
                    drawShip = board.DrawMinesweep;
                    drawShipRotated = board.DrawMinesweepRotated;
                    break;
                }
            // Both pictures move to the square even when hidden, so whichever one is shown later
            // is already in place.
            drawShip.Row = iRow;
            drawShip.Col = iCol;
            drawShip.Visible = bVisible && bLeftToRight;
            drawShipRotated.Row = iRow;
            drawShipRotated.Col = iCol;
            drawShipRotated.Visible = bVisible && !bLeftToRight;
            }

        /// <summary>
        /// The current step decides the action, not which board raised the event.
        /// </summary>
        private void playBoardConrol_SelectedBoardLocation(int Column, int Row)
            {
            if (currentStep == CurrentStep.Play)
                FireAt(Column, Row);
            else
                PlaceShip(Column, Row);
            }

        private void PlaceShip(int iCol, int iRow)
            {
            // The list is filled and set to index 0 in InitializeComponent, and its drop-down list
            // style allows no typed text, so a ship is selected.
            ShipClass ship = (ShipClass)cboShips.SelectedItem;
            bool bLeftToRight = chkLeftToRight.Checked;
            // On false PlaceItemOnBoard has shown its message and the ship is off the board.
            bool bPlaced = playBoard.PlaceItemOnBoard(currentPlayer, ship.ShipName, iCol, iRow, bLeftToRight, ship.ShipSize, ship.TypeOfShip);
            // A refused placement hides the ship's pictures, as the model has it off the board; on
            // success the picture follows the tap, so placing a ship again moves it.
            ShowShip(CurrentBoard, ship.TypeOfShip, iCol, iRow, bLeftToRight, bPlaced);
            CurrentBoard.Invalidate();
            }

        /// <summary>
        /// Plays one shot by the current player at the opponent: it refuses a repeat hit, records
        /// the hit or miss, reveals a ship it sinks, and then either ends the game or hands over
        /// the turn.
        /// </summary>
        private void FireAt(int iCol, int iRow)
            {
            // Square keys read like "Row3Col2" for column 2, row 3; the tests build them the same
            // way.
            string sQuad = "Row" + iRow.ToString() + "Col" + iCol.ToString();
            // Only hit squares count here; the tests show that a missed square still reads as not
            // hit.
            if (playBoard.AlreadyHit(Opponent, sQuad))
                {
                MessageBox.Show("This square is already hit. Choose another one.");
                return;
                }

            QuadrantType quadrantType = QuadrantType.Miss;
            if (playBoard.IsHit(Opponent, sQuad))
                quadrantType = QuadrantType.Hit;
            playBoard.PlaceHitMissOnBoard(Opponent, iCol, iRow, quadrantType);
            // The shot is added to the Actions list of the shooter's board, which that board
            // draws.
            CurrentBoard.Actions.Add(new ActionBoard(quadrantType, iRow, iCol));

            ShipType sunkShip = ShipType.None;
            // isShipDestroyed is given the shooter, unlike the calls around it; the tests call it
            // the same way and get back the sunk ship, or None while the ship still has squares
            // afloat.
            if (quadrantType == QuadrantType.Hit)
                sunkShip = playBoard.isShipDestroyed(currentPlayer, sQuad);
            // A sunk ship is drawn at the opponent's recorded start square and orientation, so its
            // whole outline appears on the shooter's board.
            if (sunkShip != ShipType.None)
                ShowShip(CurrentBoard, sunkShip, playBoard.GetShipQuadrantColumn(Opponent, sunkShip),
                    playBoard.GetShipQuadrantRow(Opponent, sunkShip), playBoard.GetShipQuadrantPosition(Opponent, sunkShip), true);
            // Painted now, so the shot shows before a message or the handover screen.
            CurrentBoard.Refresh();
            if (sunkShip != ShipType.None)
                MessageBox.Show("You sank the " + sunkShip.ToString() + "!");

            // Checked with the shooter; it turns true once every square of the opponent's fleet
            // has been hit.
            if (playBoard.AreAllOponentsShipsGone(currentPlayer))
                {
                MessageBox.Show(PlayerName(currentPlayer) + " has sunk every ship and wins!");
                // Closing here ends the game before any handover, so the losing player gets no
                // further turn.
                Close();
                return;
                }
            // The opponent becomes the current player only after the handover dialog is dismissed.
            SwitchUsers();
            StartStep(CurrentStep.Play, Opponent);
            }

        private void SwitchUsers()
            {
            // Shown modally, so nothing on this form can be tapped until the dialog closes; it is
            // disposed afterwards.
            frmSwitchUsers _frmSwitchUsers = new frmSwitchUsers();
            _frmSwitchUsers.ShowDialog();
            _frmSwitchUsers.Dispose();
            }

        /// <summary>
        /// The menu is disabled during Play, so currentStep here is one of the two setup steps.
        /// </summary>
        private void menuItemReady_Click(object sender, EventArgs e)
            {
            // ReadyForPlay is kept per player; the tests show it stays false while any ship of
            // that player's fleet is missing.
            if (!playBoard.ReadyForPlay(currentPlayer))
                {
                MessageBox.Show("All five ships must be placed on the board first.");
                return;
                }
            // The ships are hidden before the board is handed over.
            foreach (ShipClass ship in cboShips.Items)
                ShowShip(CurrentBoard, ship.TypeOfShip, 0, 0, true, false);
            // Refresh paints at once, so the board with its ships hidden is what shows while the
            // handover dialog is up.
            CurrentBoard.Refresh();
            SwitchUsers();
            // Player 1's Ready hands setup to Player 2; Player 2's Ready starts play with Player 1
            // firing first.
            if (currentStep == CurrentStep.PlayerOneSetupBoard)
                StartStep(CurrentStep.PlayerTwoSetupBoard, Player.Player2);
            else
                StartStep(CurrentStep.Play, Player.Player1);
            }

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        /// <summary>
        /// The ship list holds one of each ship in the order carrier, battleship, destroyer,
        /// submarine, minesweeper; the tests rely on index 1 being the battleship.
        /// </summary>
        private void InitializeComponent()
            {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemReady = new System.Windows.Forms.MenuItem();
            this.playBoardConrol1 = new SinkMyShips.PlayBoardConrol();
            this.playBoardConrol2 = new SinkMyShips.PlayBoardConrol();
            this.cboShips = new System.Windows.Forms.ComboBox();
            this.chkLeftToRight = new System.Windows.Forms.CheckBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemReady);
            // 
            // menuItemReady
            // 
            this.menuItemReady.Text = "Ready";
            this.menuItemReady.Click += new System.EventHandler(this.menuItemReady_Click);
            // 
            // playBoardConrol1
            // 
            this.playBoardConrol1.Location = new System.Drawing.Point(0, 0);
            this.playBoardConrol1.Name = "playBoardConrol1";
            this.playBoardConrol1.SelectedBoardLocation += new PlayBoardConrol.selectLocation(this.playBoardConrol_SelectedBoardLocation);
            // 
            // playBoardConrol2
            // 
            this.playBoardConrol2.Location = new System.Drawing.Point(0, 0);
            this.playBoardConrol2.Name = "playBoardConrol2";
            this.playBoardConrol2.SelectedBoardLocation += new PlayBoardConrol.selectLocation(this.playBoardConrol_SelectedBoardLocation);
            // 
            // cboShips
            // 
            this.cboShips.DisplayMember = "ShipName";
            this.cboShips.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShips.Items.Add(new AirCraftCarrier());
            this.cboShips.Items.Add(new BattleShip());
            this.cboShips.Items.Add(new Destroyer());
            this.cboShips.Items.Add(new Submarine());
            this.cboShips.Items.Add(new MineSweeper());
            this.cboShips.SelectedIndex = 0;
            this.cboShips.Name = "cboShips";
            this.cboShips.Size = new System.Drawing.Size(120, 22);
            this.cboShips.TabIndex = 1;
            // 
            // chkLeftToRight
            // 
            this.chkLeftToRight.Checked = true;
            this.chkLeftToRight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLeftToRight.Name = "chkLeftToRight";
            this.chkLeftToRight.Size = new System.Drawing.Size(110, 20);
            this.chkLeftToRight.TabIndex = 2;
            this.chkLeftToRight.Text = "Left to right";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(240, 40);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.playBoardConrol1);
            this.Controls.Add(this.playBoardConrol2);
            this.Controls.Add(this.cboShips);
            this.Controls.Add(this.chkLeftToRight);
            this.Controls.Add(this.lblStatus);
            this.Menu = this.mainMenu1;
            this.Name = "frmMain";
            this.Text = "Sink My Ships";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
            }
    }
}
