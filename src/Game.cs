/*
 * Keeps the score of a two-player, ten-frame bowling game and writes it to UI Text objects. Start
 * looks up every box by name and marks all balls as unthrown (-1). After enable(), a space press
 * starts a throw through asc. Each throw's pin count comes back through nextRound, or foul, which
 * stores the ball in scoreTable, redraws the marks, moves whoseTurn and turnNum on and passes the
 * result to pc with a mode of 1 or 2. Frame totals in sums are rebuilt from scoreTable on each
 * refresh; endGame compares the final totals and waits for escape, and hardReset clears everything
 * for another game.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity calls Start once and then LateUpdate every frame; nextRound, foul, enable and hardReset
/// are public entry points for other scripts.
/// </summary>
public class Game : MonoBehaviour {
    public arrowScript asc;
    /// <summary>
    /// nextRound calls pc.startScript with 2 exactly where the next ball's count will be reduced by
    /// this one, and with 1 everywhere else; foul always uses 1.
    /// </summary>
    public PinCleaner pc;
    public PinMarkup pm;
    public MenuScript ms;

    /// <summary>
    /// pXSumN shows sums[X-1][N-1], the running total after frame N.
    /// </summary>
    Text p1Sum1, p2Sum1, p1Sum2, p2Sum2, p1Sum3, p2Sum3, p1Sum4, p2Sum4, p1Sum5, p2Sum5, p1Sum6, p2Sum6, p1Sum7, p2Sum7, p1Sum8, p2Sum8, p1Sum9, p2Sum9, p1Sum10, p2Sum10;
    /// <summary>
    /// pXtK shows the mark for scoreTable[X-1][K-1]; boxes 19 to 21 belong to the tenth frame.
    /// </summary>
    Text p1t1, p1t2, p1t3, p1t4, p1t5, p1t6, p1t7, p1t8, p1t9, p1t10, p1t11, p1t12, p1t13, p1t14, p1t15, p1t16, p1t17, p1t18, p1t19, p1t20, p1t21;
    Text p2t1, p2t2, p2t3, p2t4, p2t5, p2t6, p2t7, p2t8, p2t9, p2t10, p2t11, p2t12, p2t13, p2t14, p2t15, p2t16, p2t17, p2t18, p2t19, p2t20, p2t21;
    /// <summary>
    /// endGame shows at most one of these three.
    /// </summary>
    Text vic1, vic2, tie;
    Text tooltip;

    bool stop;
    /// <summary>
    /// 1 blocks the space key in LateUpdate. enable() sets it to 0, and the next space press sets
    /// it back to 1, so each arming allows one throw.
    /// </summary>
    int startGame = 1;
    /// <summary>
    /// Set only by endGame; while true, LateUpdate listens only for escape, and the tenth-frame
    /// pending rule in updateSumScores stops waiting.
    /// </summary>
    bool end;

    /// <summary>
    /// Pins per ball per player: indexes 2f and 2f+1 are the two balls of frame f (0 to 8), and 18
    /// to 20 are the tenth frame's up to three balls. -1 means not yet thrown, and a ball thrown at
    /// leftover pins holds only what it knocked down.
    /// </summary>
    int[][] scoreTable;
    /// <summary>
    /// Running total after each frame per player; -1 means nothing thrown in that frame yet, and -2
    /// means thrown but still waiting for bonus balls.
    /// </summary>
    int[][] sums;
    int whoseTurn;
    /// <summary>
    /// Index into scoreTable[whoseTurn] of the next ball. Both players share it: it steps back to
    /// the frame's start when player 2 takes over, and forward by 2 when player 1 begins the next
    /// frame.
    /// </summary>
    int turnNum;
    /// <summary>
    /// Set on the tenth frame's first ball, 2 after a strike and 1 otherwise, and read on the
    /// second ball to decide whether a third follows.
    /// </summary>
    int turn19;

    void Start() {
        // Each name must belong to an active scene object: GameObject.Find returns null otherwise,
        // and the GetComponent call then throws.
        p1t1 = GameObject.Find("p1t1").GetComponent<Text>();
        p1t2 = GameObject.Find("p1t2").GetComponent<Text>();
        p1t3 = GameObject.Find("p1t3").GetComponent<Text>();
        p1t4 = GameObject.Find("p1t4").GetComponent<Text>();
        p1t5 = GameObject.Find("p1t5").GetComponent<Text>();
        p1t6 = GameObject.Find("p1t6").GetComponent<Text>();
        p1t7 = GameObject.Find("p1t7").GetComponent<Text>();
        p1t8 = GameObject.Find("p1t8").GetComponent<Text>();
        p1t9 = GameObject.Find("p1t9").GetComponent<Text>();
        p1t10 = GameObject.Find("p1t10").GetComponent<Text>();
        p1t11 = GameObject.Find("p1t11").GetComponent<Text>();
        p1t12 = GameObject.Find("p1t12").GetComponent<Text>();
        p1t13 = GameObject.Find("p1t13").GetComponent<Text>();
        p1t14 = GameObject.Find("p1t14").GetComponent<Text>();
        p1t15 = GameObject.Find("p1t15").GetComponent<Text>();
        p1t16 = GameObject.Find("p1t16").GetComponent<Text>();
        p1t17 = GameObject.Find("p1t17").GetComponent<Text>();
        p1t18 = GameObject.Find("p1t18").GetComponent<Text>();
        p1t19 = GameObject.Find("p1t19").GetComponent<Text>();
        p1t20 = GameObject.Find("p1t20").GetComponent<Text>();
        p1t21 = GameObject.Find("p1t21").GetComponent<Text>();

        p2t1 = GameObject.Find("p2t1").GetComponent<Text>();
        p2t2 = GameObject.Find("p2t2").GetComponent<Text>();
        p2t3 = GameObject.Find("p2t3").GetComponent<Text>();
        p2t4 = GameObject.Find("p2t4").GetComponent<Text>();
        p2t5 = GameObject.Find("p2t5").GetComponent<Text>();
        p2t6 = GameObject.Find("p2t6").GetComponent<Text>();
        p2t7 = GameObject.Find("p2t7").GetComponent<Text>();
        p2t8 = GameObject.Find("p2t8").GetComponent<Text>();
        p2t9 = GameObject.Find("p2t9").GetComponent<Text>();
        p2t10 = GameObject.Find("p2t10").GetComponent<Text>();
        p2t11 = GameObject.Find("p2t11").GetComponent<Text>();
        p2t12 = GameObject.Find("p2t12").GetComponent<Text>();
        p2t13 = GameObject.Find("p2t13").GetComponent<Text>();
        p2t14 = GameObject.Find("p2t14").GetComponent<Text>();
        p2t15 = GameObject.Find("p2t15").GetComponent<Text>();
        p2t16 = GameObject.Find("p2t16").GetComponent<Text>();
        p2t17 = GameObject.Find("p2t17").GetComponent<Text>();
        p2t18 = GameObject.Find("p2t18").GetComponent<Text>();
        p2t19 = GameObject.Find("p2t19").GetComponent<Text>();
        p2t20 = GameObject.Find("p2t20").GetComponent<Text>();
        p2t21 = GameObject.Find("p2t21").GetComponent<Text>();

        p1Sum1 = GameObject.Find("p1Sum1").GetComponent<Text>();
        p2Sum1 = GameObject.Find("p2Sum1").GetComponent<Text>();

        p1Sum2 = GameObject.Find("p1Sum2").GetComponent<Text>();
        p2Sum2 = GameObject.Find("p2Sum2").GetComponent<Text>();

        p1Sum3 = GameObject.Find("p1Sum3").GetComponent<Text>();
        p2Sum3 = GameObject.Find("p2Sum3").GetComponent<Text>();

        p1Sum4 = GameObject.Find("p1Sum4").GetComponent<Text>();
        p2Sum4 = GameObject.Find("p2Sum4").GetComponent<Text>();

        p1Sum5 = GameObject.Find("p1Sum5").GetComponent<Text>();
        p2Sum5 = GameObject.Find("p2Sum5").GetComponent<Text>();

        p1Sum6 = GameObject.Find("p1Sum6").GetComponent<Text>();
        p2Sum6 = GameObject.Find("p2Sum6").GetComponent<Text>();

        p1Sum7 = GameObject.Find("p1Sum7").GetComponent<Text>();
        p2Sum7 = GameObject.Find("p2Sum7").GetComponent<Text>();

        p1Sum8 = GameObject.Find("p1Sum8").GetComponent<Text>();
        p2Sum8 = GameObject.Find("p2Sum8").GetComponent<Text>();

        p1Sum9 = GameObject.Find("p1Sum9").GetComponent<Text>();
        p2Sum9 = GameObject.Find("p2Sum9").GetComponent<Text>();

        p1Sum10 = GameObject.Find("p1Sum10").GetComponent<Text>();
        p2Sum10 = GameObject.Find("p2Sum10").GetComponent<Text>();

        tooltip = GameObject.Find("tooltip").GetComponent<Text>();

        // The result texts are found before being hidden, because GameObject.Find cannot see
        // inactive objects; later code reuses these references.
        vic1 = GameObject.Find("Player 1 wins").GetComponent<Text>();
        vic2 = GameObject.Find("Player 2 wins").GetComponent<Text>();
        tie = GameObject.Find("Players 1 2 win").GetComponent<Text>();
        vic1.gameObject.SetActive(false);
        vic2.gameObject.SetActive(false);
        tie.gameObject.SetActive(false);

        // sums starts at zero here, and the sum texts keep their scene text until updateSumScores
        // first runs; hardReset sets sums to -1.
        scoreTable = new int[2][];
        sums = new int[2][];

        for (int i = 0; i < 2; i++) {
            scoreTable[i] = new int[21];
            sums[i] = new int[10];
            for (int j = 0; j < 21; j++) {
                scoreTable[i][j] = -1;
            }
        }
        end = false;
        whoseTurn = 0;
        turnNum = 0;
    }

    /// <summary>
    /// Runs after Update each frame. Space only counts during play and only once enable() has armed
    /// startGame.
    /// </summary>
    void LateUpdate () {
        if (end) {
            if (Input.GetKeyDown("escape")) {
                ms.reset();
            }
        }
        else {
            if (Input.GetKeyDown ("space") && startGame == 0) {
                startGame = 1;
                asc.startScript ();
            }
        }
	}

    /// <summary>
    /// Records one ball for the current player. results[10] is the number of pins down on the lane
    /// so far, not only by this ball; the whole array is passed on to pc.
    /// </summary>
    public void nextRound(int[] results) {
        int numPinsDowned = results[10];

        Debug.Log(turnNum);

        if ((turnNum % 2 == 1 && scoreTable[whoseTurn][turnNum - 1] < 10) || (turnNum == 20 && scoreTable[whoseTurn][18] == 10 && scoreTable[whoseTurn][19] < 10)) {
            // While the pins of the ball before still stand, its count is taken away to store only
            // this ball's pins. Example: first ball 7, results[10] = 9 on the second, so 2 is
            // stored. In the tenth frame the pins are set up again after a strike or a spare.
            scoreTable[whoseTurn][turnNum] = numPinsDowned - scoreTable[whoseTurn][turnNum - 1];
        }
        else {
            // A fresh rack: a first ball, or a tenth-frame ball after a strike or a spare.
            // Example: tenth frame X, then all 10 down again, so 10 is stored.
            scoreTable[whoseTurn][turnNum] = numPinsDowned;
        }

        updateLiteralScores();
        turnNum++;
        
        // Frames 1 to 9, where the ball just stored had an index from 0 to 17.
        if (turnNum < 19) {
            // The frame ends on its second ball or when all 10 fall on the first. Example: player
            // 1 strikes at turnNum 4, so turnNum goes to 5 and then back to 4 for player 2; when
            // player 2 finishes, whoseTurn wraps to 0 and turnNum becomes 6.
            if (turnNum % 2 == 0 || numPinsDowned == 10) {
                whoseTurn++;
                if (turnNum % 2 == 0) turnNum -= 2;
                else turnNum--;
                pc.startScript(1, results);
                if (whoseTurn == 2) {
                    whoseTurn = 0;
                    turnNum += 2;
                }
            }
            else {
                // The same player throws the frame's second ball; turnNum already points to it.
                pc.startScript(2, results);
            }
        } else {
            // Tenth frame, with the first ball just stored at index 18.
            if (turnNum == 19) {
                if (numPinsDowned == 10) {
                    pc.startScript(1, results);
                    turn19 = 2;
                }
                else {
                    pc.startScript(2, results);
                    turn19 = 1;
                }
            } else if (turnNum == 20) {
                // After a tenth-frame strike a third ball always follows; all 10 down on the
                // second ball means another fresh rack.
                if (turn19 == 2) {
                    if (numPinsDowned == 10) {
                        pc.startScript(1, results);
                    }
                    else {
                        pc.startScript(2, results);
                    }
                }
                else {
                    // No strike first: fewer than 10 down in total is an open frame and ends this
                    // player's game. Example: 6 then 3 leaves 9, so player 1 hands over to player
                    // 2 at index 18. A spare leaves turnNum at 20 for the third ball.
                    if (numPinsDowned < 10) {
                        if (whoseTurn == 0) {
                            whoseTurn = 1;
                            turnNum = 18;
                        }
                        else {
                            endGame();
                        }
                    } 
                    pc.startScript(1, results);
                }
            } else {
                // The third ball (index 20) ends the tenth frame in every case, passing to player
                // 2 or ending the game.
                if (whoseTurn == 0) {
                    turnNum = 18;
                    whoseTurn = 1;
                } else {
                    endGame();
                }
                pc.startScript(1, results);
            }
        }
        // Totals refresh only when a frame closes or in the tenth frame; in the middle of frames 1
        // to 9 the frame's second ball is still -1.
        if (turnNum % 2 == 0 || turnNum > 18) {
            updateSumScores();
        }
    }

    /// <summary>
    /// Records the current ball as 0 and moves play on. A first-ball foul keeps the same player,
    /// including in the tenth frame. A second-ball foul in frames 1 to 9 passes the turn, and a
    /// foul on the tenth frame's second or third ball ends that player's game, whatever the first
    /// ball was.
    /// </summary>
    public void foul()
    {
        // A new int array holds 0 in every entry, so pc sees results[10] as 0.
        int[] results = new int[11];
        scoreTable[whoseTurn][turnNum] = 0;
        updateLiteralScores();

        turnNum++;

        if (turnNum <= 19)
        {
            if (turnNum % 2 == 0)
            {
                whoseTurn++;
                if (turnNum % 2 == 0) turnNum -= 2;
                else turnNum--;
                if (whoseTurn == 2)
                {
                    whoseTurn = 0;
                    turnNum += 2;
                }
            }
        }
        else
        {
            if (turnNum == 20 || turnNum == 21)
            {
                if (whoseTurn == 0)
                {
                    whoseTurn = 1;
                    turnNum = 18;
                }
                else
                {
                    endGame();
                }
            }
        }
        // Unlike nextRound, totals refresh after every foul, even in the middle of a frame.
        updateSumScores();
        // pc always gets mode 1 here, even when the same player throws again.
        pc.startScript(1, results);
    }

    void endGame() {
        // The last ball's total is added before the totals are compared. Once end is set,
        // LateUpdate only listens for escape, which resets through the menu.
        end = true;
        updateSumScores();
        // After updateSumScores, sums[i][9] is the cumulative game total, so this compares final
        // scores; equal totals show the tie text.
        if (sums[0][9] > sums[1][9]) {
            vic1.gameObject.SetActive(true);
        }
        else if (sums[1][9] > sums[0][9]) {
            vic2.gameObject.SetActive(true);
        }
        else {
            tie.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the prompt and arms the space key for one press in LateUpdate; pm.CheckPins() runs
    /// each time this is called.
    /// </summary>
    public void enable() {
        tooltip.text = "Hit space to start a new round!";
        startGame = 0;
        pm.CheckPins();
    }

    /// <summary>
    /// Clears every ball and total to -1, meaning not yet played. The board then shows "-"
    /// everywhere and the result texts are hidden. A new game begins at player 1's first frame.
    /// </summary>
    public void hardReset() {
        // Clearing end lets LateUpdate react to space again and lets the tenth-frame pending rule
        // apply during play.
        end = false;
        whoseTurn = 0;
        turnNum = 0;
        for (int i = 0; i < 2; i++) {
            for (int j = 0; j < 21; j++) {
                scoreTable[i][j] = -1;
            }
            for (int j = 0; j < 10; j++) {
                sums[i][j] = -1;
            }
        }

        // Both redraws run after the clearing because they read scoreTable and sums.
        updateLiteralScores();
        updateSumScores();
        vic1.gameObject.SetActive(false);
        vic2.gameObject.SetActive(false);
        tie.gameObject.SetActive(false);
        // enable() arms the space key so the new game can begin.
        enable();
    }

    /// <summary>
    /// Rebuilds every frame total from scoreTable, turns them into running totals and writes the 20
    /// sum texts. It keeps no state between calls, so it can run at any point; only the tenth-frame
    /// pending rule also reads whoseTurn and end.
    /// </summary>
    void updateSumScores() {
        for (int i = 0; i < 2; i++) {
            for (int j = 0; j < 9; j++) {
                int first = scoreTable[i][2 * j];
                int second = scoreTable[i][2 * j + 1];
                // The open-frame value is the default; the branches below replace it for unthrown
                // frames, strikes and spares.
                sums[i][j] = first + second;
                if (first == -1) {
                    sums[i][j] = -1;
                } else if (first == 10) {
                    // A strike needs the next two balls. Until both exist, the total stays
                    // pending (-2).
                    if (scoreTable[i][2 * j + 2] == -1) { // strike, after that no info
                        sums[i][j] = -2;
                    }
                    else if (scoreTable[i][2 * j + 2] == 10) {
                        // After two strikes in a row, the second bonus ball is the first ball of
                        // the frame two ahead, or after frame 9 the tenth frame's second ball.
                        // Example: strike, strike, then 5 gives 25.
                        int next = System.Math.Min(2 * j + 4, 19);
                        if (scoreTable[i][next] == -1) {
                            sums[i][j] = -2;
                        }
                        else if (scoreTable[i][next] < 10) {
                            // A strike, a strike and then a count gives 20 plus that count; a
                            // third strike makes 30.
                            sums[i][j] = 20 + scoreTable[i][next];
                        } else {
                            sums[i][j] = 30;
                        }
                    } else if (scoreTable[i][2 * j + 3] == -1) {
                        // A strike followed by a non-strike needs both balls of the next frame.
                        sums[i][j] = -2;
                    } else {
                        // Example: X, then 3 and 4, gives 10 + 3 + 4 = 17.
                        sums[i][j] = 10 + scoreTable[i][2 * j + 2] + scoreTable[i][2 * j + 3];
                    }
                } else if (first + second == 10) { // spare
                    if (scoreTable[i][2 * j + 2] == -1) { // spare, after that no info
                        sums[i][j] = -2;
                    }
                    else {
                        // A spare gets one bonus ball, the next frame's first. Example: 6 and 4,
                        // then 7, gives 17.
                        sums[i][j] = 10 + scoreTable[i][2 * j + 2];
                    }
                }
            }
            // 10th frame logic: the frame adds its own balls only.
            sums[i][9] = scoreTable[i][18] + scoreTable[i][19];
            // The third ball is added only once thrown. Example: 7, 3, then 5 gives 15; an open 3,
            // 4 gives 7.
            if (scoreTable[i][20] >= 0) {
                sums[i][9] += scoreTable[i][20];
            }
            // It waits while a ball it needs is not yet thrown: the second, or the third after a
            // strike or a spare while the player still bowls.
            if (scoreTable[i][18] == -1) {
                sums[i][9] = -1;
            } else if (scoreTable[i][19] == -1 || (scoreTable[i][20] == -1 && sums[i][9] >= 10 && whoseTurn == i && !end)) {
                sums[i][9] = -2;
            }
        }
        // Running totals: each known total adds the one before it, while -1 and -2 entries stay as
        // markers. Example: frame totals 9, 20, 7 become 9, 29, 36.
        for (int i = 0; i < 2; i++) {
            for (int j = 1; j < 10; j++) {
                if (sums[i][j] >= 0) {
                    sums[i][j] += sums[i][j - 1];
                }
            }
        }
        // -1 shows "-", -2 (pending) shows a blank, and any other value shows its number.
        p1Sum1.text = sums[0][0] < 0 ? (sums[0][0] == -1 ? "-" : " ") : sums[0][0].ToString();
        p1Sum2.text = sums[0][1] < 0 ? (sums[0][1] == -1 ? "-" : " ") : sums[0][1].ToString();
        p1Sum3.text = sums[0][2] < 0 ? (sums[0][2] == -1 ? "-" : " ") : sums[0][2].ToString();
        p1Sum4.text = sums[0][3] < 0 ? (sums[0][3] == -1 ? "-" : " ") : sums[0][3].ToString();
        p1Sum5.text = sums[0][4] < 0 ? (sums[0][4] == -1 ? "-" : " ") : sums[0][4].ToString();
        p1Sum6.text = sums[0][5] < 0 ? (sums[0][5] == -1 ? "-" : " ") : sums[0][5].ToString();
        p1Sum7.text = sums[0][6] < 0 ? (sums[0][6] == -1 ? "-" : " ") : sums[0][6].ToString();
        p1Sum8.text = sums[0][7] < 0 ? (sums[0][7] == -1 ? "-" : " ") : sums[0][7].ToString();
        p1Sum9.text = sums[0][8] < 0 ? (sums[0][8] == -1 ? "-" : " ") : sums[0][8].ToString();
        p1Sum10.text = sums[0][9] < 0 ? (sums[0][9] == -1 ? "-" : " ") : sums[0][9].ToString();

        p2Sum1.text = sums[1][0] < 0 ? (sums[1][0] == -1 ? "-" : " ") : sums[1][0].ToString();
        p2Sum2.text = sums[1][1] < 0 ? (sums[1][1] == -1 ? "-" : " ") : sums[1][1].ToString();
        p2Sum3.text = sums[1][2] < 0 ? (sums[1][2] == -1 ? "-" : " ") : sums[1][2].ToString();
        p2Sum4.text = sums[1][3] < 0 ? (sums[1][3] == -1 ? "-" : " ") : sums[1][3].ToString();
        p2Sum5.text = sums[1][4] < 0 ? (sums[1][4] == -1 ? "-" : " ") : sums[1][4].ToString();
        p2Sum6.text = sums[1][5] < 0 ? (sums[1][5] == -1 ? "-" : " ") : sums[1][5].ToString();
        p2Sum7.text = sums[1][6] < 0 ? (sums[1][6] == -1 ? "-" : " ") : sums[1][6].ToString();
        p2Sum8.text = sums[1][7] < 0 ? (sums[1][7] == -1 ? "-" : " ") : sums[1][7].ToString();
        p2Sum9.text = sums[1][8] < 0 ? (sums[1][8] == -1 ? "-" : " ") : sums[1][8].ToString();
        p2Sum10.text = sums[1][9] < 0 ? (sums[1][9] == -1 ? "-" : " ") : sums[1][9].ToString();
    }

    /// <summary>
    /// Writes each ball's mark. A strike shows "X" with a blank second box in frames 1 to 9, a
    /// spare shows "/" in the second box, and an unthrown ball shows "-".
    /// </summary>
    void updateLiteralScores() {
        // Player 1
        // Frame 1
        if (scoreTable[0][0] == 10) {
            p1t1.text = "X";
            p1t2.text = " ";
        } else if (scoreTable[0][0] + scoreTable[0][1] == 10) {
            // The sum test also covers 0 then 10, shown as 0 and "/". An unthrown second ball (-1)
            // keeps the sum below 10, so the frame falls to the last branch.
            p1t1.text = scoreTable[0][0].ToString();
            p1t2.text = "/";
        } else {
            // Before any throw both balls are -1, so both boxes show "-".
            p1t1.text = scoreTable[0][0] < 0 ? "-" : scoreTable[0][0].ToString();
            p1t2.text = scoreTable[0][1] < 0 ? "-" : scoreTable[0][1].ToString();
        }

        // Frame 2
        if (scoreTable[0][2] == 10) {
            // Frames 2 to 9 repeat frame 1, with balls 2f and 2f+1 shown in boxes p1t(2f+1) and
            // p1t(2f+2).
            p1t3.text = "X";
            p1t4.text = " ";
        } else if (scoreTable[0][2] + scoreTable[0][3] == 10) {
            p1t3.text = scoreTable[0][2].ToString();
            p1t4.text = "/";
        } else {
            p1t3.text = scoreTable[0][2] < 0 ? "-" : scoreTable[0][2].ToString();
            p1t4.text = scoreTable[0][3] < 0 ? "-" : scoreTable[0][3].ToString();
        }

        // Frame 3
        if (scoreTable[0][4] == 10) {
            p1t5.text = "X";
            p1t6.text = " ";
        } else if (scoreTable[0][4] + scoreTable[0][5] == 10) {
            p1t5.text = scoreTable[0][4].ToString();
            p1t6.text = "/";
        } else {
            p1t5.text = scoreTable[0][4] < 0 ? "-" : scoreTable[0][4].ToString();
            p1t6.text = scoreTable[0][5] < 0 ? "-" : scoreTable[0][5].ToString();
        }

        // Frame 4
        if (scoreTable[0][6] == 10) {
            p1t7.text = "X";
            p1t8.text = " ";
        } else if (scoreTable[0][6] + scoreTable[0][7] == 10) {
            p1t7.text = scoreTable[0][6].ToString();
            p1t8.text = "/";
        } else {
            p1t7.text = scoreTable[0][6] < 0 ? "-" : scoreTable[0][6].ToString();
            p1t8.text = scoreTable[0][7] < 0 ? "-" : scoreTable[0][7].ToString();
        }

        // Frame 5
        if (scoreTable[0][8] == 10) {
            p1t9.text = "X";
            p1t10.text = " ";
        } else if (scoreTable[0][8] + scoreTable[0][9] == 10) {
            p1t9.text = scoreTable[0][8].ToString();
            p1t10.text = "/";
        } else {
            p1t9.text = scoreTable[0][8] < 0 ? "-" : scoreTable[0][8].ToString();
            p1t10.text = scoreTable[0][9] < 0 ? "-" : scoreTable[0][9].ToString();
        }

        // Frame 6
        if (scoreTable[0][10] == 10) {
            p1t11.text = "X";
            p1t12.text = " ";
        } else if (scoreTable[0][10] + scoreTable[0][11] == 10) {
            p1t11.text = scoreTable[0][10].ToString();
            p1t12.text = "/";
        } else {
            p1t11.text = scoreTable[0][10] < 0 ? "-" : scoreTable[0][10].ToString();
            p1t12.text = scoreTable[0][11] < 0 ? "-" : scoreTable[0][11].ToString();
        }

        // Frame 7
        if (scoreTable[0][12] == 10) {
            p1t13.text = "X";
            p1t14.text = " ";
        } else if (scoreTable[0][12] + scoreTable[0][13] == 10) {
            p1t13.text = scoreTable[0][12].ToString();
            p1t14.text = "/";
        } else {
            p1t13.text = scoreTable[0][12] < 0 ? "-" : scoreTable[0][12].ToString();
            p1t14.text = scoreTable[0][13] < 0 ? "-" : scoreTable[0][13].ToString();
        }

        // Frame 8
        if (scoreTable[0][14] == 10) {
            p1t15.text = "X";
            p1t16.text = " ";
        } else if (scoreTable[0][14] + scoreTable[0][15] == 10) {
            p1t15.text = scoreTable[0][14].ToString();
            p1t16.text = "/";
        } else {
            p1t15.text = scoreTable[0][14] < 0 ? "-" : scoreTable[0][14].ToString();
            p1t16.text = scoreTable[0][15] < 0 ? "-" : scoreTable[0][15].ToString();
        }

        // Frame 9
        if (scoreTable[0][16] == 10) {
            p1t17.text = "X";
            p1t18.text = " ";
        } else if (scoreTable[0][16] + scoreTable[0][17] == 10) {
            p1t17.text = scoreTable[0][16].ToString();
            p1t18.text = "/";
        } else {
            p1t17.text = scoreTable[0][16] < 0 ? "-" : scoreTable[0][16].ToString();
            p1t18.text = scoreTable[0][17] < 0 ? "-" : scoreTable[0][17].ToString();
        }

        // Frame 10
        if (scoreTable[0][18] == 10) {
            // A tenth-frame strike does not blank the second box, because that ball meets a fresh
            // rack; the box shows X for 10, or the ball's count.
            p1t19.text = "X";
            p1t20.text = scoreTable[0][19] == 10 ? "X" : (scoreTable[0][19] < 0 ? "-" : scoreTable[0][19].ToString());
        }
        else if (scoreTable[0][18] + scoreTable[0][19] == 10) {
            p1t19.text = scoreTable[0][18].ToString();
            p1t20.text = "/";
        }
        else {
            p1t19.text = scoreTable[0][18] < 0 ? "-" : scoreTable[0][18].ToString();
            p1t20.text = scoreTable[0][19] < 0 ? "-" : scoreTable[0][19].ToString();
        }

        // The third box depends on how the first two balls went.
        if (scoreTable[0][18] == 10) {
            if (scoreTable[0][20] == 10) {
                p1t21.text = "X";
            } else if (scoreTable[0][19] < 10 && scoreTable[0][19] + scoreTable[0][20] == 10) {
                // The 19 < 10 test keeps X, X, 0 from showing "/", since 10 + 0 is also 10.
                // Example: X, 6, 4 shows X 6 /.
                p1t21.text = "/";
            } else {
                p1t21.text = scoreTable[0][20] < 0 ? "-" : scoreTable[0][20].ToString();
            }
        }
        else if (scoreTable[0][18] + scoreTable[0][19] == 10 || scoreTable[0][19] == 10){
            if (scoreTable[0][20] == 10) {
                // After a spare the third ball meets a full rack, so it shows X or a count, never
                // "/".
                p1t21.text = "X";
            }
            else{
                p1t21.text = scoreTable[0][20] < 0 ? "-" : scoreTable[0][20].ToString();
            }
        }
        else
        {
            // In an open tenth frame index 20 stays -1, so the box shows "-".
            p1t21.text = scoreTable[0][20] < 0 ? "-" : scoreTable[0][20].ToString();
        }

        // Player 2
        // Frame 1
        if (scoreTable[1][0] == 10) {
            // Player 2 repeats the same layout, using row 1 of scoreTable and the p2t boxes.
            p2t1.text = "X";
            p2t2.text = " ";
        } else if (scoreTable[1][0] + scoreTable[1][1] == 10) {
            p2t1.text = scoreTable[1][0].ToString();
            p2t2.text = "/";
        } else {
            p2t1.text = scoreTable[1][0] < 0 ? "-" : scoreTable[1][0].ToString();
            p2t2.text = scoreTable[1][1] < 0 ? "-" : scoreTable[1][1].ToString();
        }

        // Frame 2
        if (scoreTable[1][2] == 10) {
            p2t3.text = "X";
            p2t4.text = " ";
        } else if (scoreTable[1][2] + scoreTable[1][3] == 10) {
            p2t3.text = scoreTable[1][2].ToString();
            p2t4.text = "/";
        } else {
            p2t3.text = scoreTable[1][2] < 0 ? "-" : scoreTable[1][2].ToString();
            p2t4.text = scoreTable[1][3] < 0 ? "-" : scoreTable[1][3].ToString();
        }

        // Frame 3
        if (scoreTable[1][4] == 10) {
            p2t5.text = "X";
            p2t6.text = " ";
        } else if (scoreTable[1][4] + scoreTable[1][5] == 10) {
            p2t5.text = scoreTable[1][4].ToString();
            p2t6.text = "/";
        } else {
            p2t5.text = scoreTable[1][4] < 0 ? "-" : scoreTable[1][4].ToString();
            p2t6.text = scoreTable[1][5] < 0 ? "-" : scoreTable[1][5].ToString();
        }

        // Frame 4
        if (scoreTable[1][6] == 10) {
            p2t7.text = "X";
            p2t8.text = " ";
        } else if (scoreTable[1][6] + scoreTable[1][7] == 10) {
            p2t7.text = scoreTable[1][6].ToString();
            p2t8.text = "/";
        } else {
            p2t7.text = scoreTable[1][6] < 0 ? "-" : scoreTable[1][6].ToString();
            p2t8.text = scoreTable[1][7] < 0 ? "-" : scoreTable[1][7].ToString();
        }

        // Frame 5
        if (scoreTable[1][8] == 10) {
            p2t9.text = "X";
            p2t10.text = " ";
        } else if (scoreTable[1][8] + scoreTable[1][9] == 10) {
            p2t9.text = scoreTable[1][8].ToString();
            p2t10.text = "/";
        } else {
            p2t9.text = scoreTable[1][8] < 0 ? "-" : scoreTable[1][8].ToString();
            p2t10.text = scoreTable[1][9] < 0 ? "-" : scoreTable[1][9].ToString();
        }

        // Frame 6
        if (scoreTable[1][10] == 10) {
            p2t11.text = "X";
            p2t12.text = " ";
        } else if (scoreTable[1][10] + scoreTable[1][11] == 10) {
            p2t11.text = scoreTable[1][10].ToString();
            p2t12.text = "/";
        } else {
            p2t11.text = scoreTable[1][10] < 0 ? "-" : scoreTable[1][10].ToString();
            p2t12.text = scoreTable[1][11] < 0 ? "-" : scoreTable[1][11].ToString();
        }

        // Frame 7
        if (scoreTable[1][12] == 10) {
            p2t13.text = "X";
            p2t14.text = " ";
        } else if (scoreTable[1][12] + scoreTable[1][13] == 10) {
            p2t13.text = scoreTable[1][12].ToString();
            p2t14.text = "/";
        } else {
            p2t13.text = scoreTable[1][12] < 0 ? "-" : scoreTable[1][12].ToString();
            p2t14.text = scoreTable[1][13] < 0 ? "-" : scoreTable[1][13].ToString();
        }

        // Frame 8
        if (scoreTable[1][14] == 10) {
            p2t15.text = "X";
            p2t16.text = " ";
        } else if (scoreTable[1][14] + scoreTable[1][15] == 10) {
            p2t15.text = scoreTable[1][14].ToString();
            p2t16.text = "/";
        } else {
            p2t15.text = scoreTable[1][14] < 0 ? "-" : scoreTable[1][14].ToString();
            p2t16.text = scoreTable[1][15] < 0 ? "-" : scoreTable[1][15].ToString();
        }

        // Frame 9
        if (scoreTable[1][16] == 10) {
            p2t17.text = "X";
            p2t18.text = " ";
        } else if (scoreTable[1][16] + scoreTable[1][17] == 10) {
            p2t17.text = scoreTable[1][16].ToString();
            p2t18.text = "/";
        } else {
            p2t17.text = scoreTable[1][16] < 0 ? "-" : scoreTable[1][16].ToString();
            p2t18.text = scoreTable[1][17] < 0 ? "-" : scoreTable[1][17].ToString();
        }

        // Frame 10
        if (scoreTable[1][18] == 10) {
            // The same tenth-frame rules as for player 1 apply here.
            p2t19.text = "X";
            p2t20.text = scoreTable[1][19] == 10 ? "X" : (scoreTable[1][19] < 0 ? "-" : scoreTable[1][19].ToString());
        }
        else if (scoreTable[1][18] + scoreTable[1][19] == 10) {
            p2t19.text = scoreTable[1][18].ToString();
            p2t20.text = "/";
        }
        else {
            p2t19.text = scoreTable[1][18] < 0 ? "-" : scoreTable[1][18].ToString();
            p2t20.text = scoreTable[1][19] < 0 ? "-" : scoreTable[1][19].ToString();
        }

        if (scoreTable[1][18] == 10) {
            if (scoreTable[1][20] == 10) {
                p2t21.text = "X";
            }
            else if (scoreTable[1][19] < 10 && scoreTable[1][19] + scoreTable[1][20] == 10) {
                // The 19 < 10 test keeps X, X, 0 from showing "/", as it does for player 1.
                p2t21.text = "/";
            }
            else {
                p2t21.text = scoreTable[1][20] < 0 ? "-" : scoreTable[1][20].ToString();
            }
        }
        else if (scoreTable[1][18] + scoreTable[1][19] == 10 || scoreTable[1][19] == 10) {
            if (scoreTable[1][20] == 10) {
                p2t21.text = "X";
            }
            else {
                p2t21.text = scoreTable[1][20] < 0 ? "-" : scoreTable[1][20].ToString();
            }
        }
        else
        {
            // In an open tenth frame index 20 stays -1, so this box shows "-".
            p2t21.text = scoreTable[1][20] < 0 ? "-" : scoreTable[1][20].ToString();
        }
    }
}
