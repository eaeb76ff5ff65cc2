/*
 * Runs a two-colour board game on 24 points joined by 20 three-point lines, played by clicking in
 * a GraphABC window, with the computer able to take either colour. Main starts the runtime modules
 * and creates the static tables. __Main__ then reads which colour the computer plays, fills the
 * line and coordinate tables, draws the board and leaves Play waiting while MouseDown handles
 * clicks. MouseDown turns each click into a placement, lift, drop or removal for the human, scores
 * the landing point with three_in_line_array, advances the turn counter c and calls CompStep when
 * c says the computer is to move. All methods share state through static fields: maps holds each
 * point's owner, s1/s2 and t1/t2 hold each side's counts, and mapsA_flag records which lines have
 * already scored.
 */
using GraphABC;
using PABCSystem;

namespace Мельница
{

    public partial class Program
    {
        /// <summary>
        /// c counts turns: odd means Player1 acts, even means Player2. s1 and s2 are the pieces
        /// each side still has to place, and t1 and t2 the pieces each side has in all; __Main__
        /// sets all four to 9, and a win is shown when a t reaches 2. p is -1 while a lifted piece
        /// waits to be put down and 0 otherwise. k is the point the human last lifted from, q is
        /// where CompStep starts its next lift search, and m counts the full lines found by
        /// three_in_line_array.
        /// </summary>
        public static int c, t1, t2, s1, s2, e, p, k, q, m;
        /// <summary>
        /// Set by MouseDown after the human's move scored a line while the opponent had nothing
        /// left to place; while it is true, the next click chooses an opponent piece to remove.
        /// </summary>
        public static bool isdeletecircle;
        /// <summary>
        /// Read in __Main__: 2 makes the computer Player2 and 1 makes it Player1; MouseDown ignores
        /// clicks meant for the computer's colour.
        /// </summary>
        public static int comp;
        /// <summary>
        /// Line table: for board line d (1 to 20), rows 1, 2 and 3 at index d-1 hold its three
        /// point numbers. three_in_line_array and CompStep both walk it with d from 1 to 20.
        /// </summary>
        public static aray60 _3NumInLine;
        /// <summary>
        /// Entry n, for point n from 1 to 24, holds the pixel centre of that point, with x at index
        /// 0 and y at index 1. Drawing and the click hit test both read it.
        /// </summary>
        public static aray24 CircleCoord;
        public static aray60 three_in_line;
        /// <summary>
        /// Owner of each point, at index n-1 for point n: 0 empty, 1 Player1, 2 Player2. The
        /// full-line test in three_in_line_array relies on these being the only values.
        /// </summary>
        public static map24 maps;
        /// <summary>
        /// Scoring flags per board line, entry d for line d: index 0 becomes 1 once line d has
        /// scored full of Player1, and index 1 likewise for Player2. A line therefore takes a piece
        /// from the opponent only the first time it fills.
        /// </summary>
        public static aray40 mapsA_flag;
        /// <summary>
        /// Guards the module start-up in Main so that it runs only once.
        /// </summary>
        public static bool isInitialized;
        [System.STAThread]
        public static void Main()
        {

            #region ModulesInitialization
            // The flag is set before the initialisers run, and the configuration entries are added
            // before any of them starts.
            if (!isInitialized)
            {
                isInitialized = true;
                PABCSystem.PABCSystem.IsConsoleApplication = false;
                PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
                PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
                PABCSystem_implementation______.PABCSystem_implementation______.__InitializeModule__();
                PABCExtensions_implementation______.PABCExtensions_implementation______.__InitializeModule__();
                GraphABCHelper_implementation______.GraphABCHelper_implementation______.__InitializeModule__();
                GraphABC_implementation______.GraphABC_implementation______.__InitializeModule__();
            }
            #endregion

            #region initialization of static fields
            // Each table object is made only when it is still null, so a repeated call keeps the
            // existing contents. They must exist before __Main__, whose first steps index into
            // them.
            if (_3NumInLine == null) _3NumInLine = new aray60();
            if (CircleCoord == null) CircleCoord = new aray24();
            if (three_in_line == null) three_in_line = new aray60();
            if (maps == null) maps = new map24();
            if (mapsA_flag == null) mapsA_flag = new aray40();

            #endregion

            #region __Main__
            // __Main__ returns only after Play's wait loop ends; the graphics module is then
            // finalised before the system module, the reverse of their start order.
            __Main__();
            #endregion

            #region finalization of units

            GraphABC_implementation______.GraphABC_implementation______.__FinalizeModule__();
            PABCSystem_implementation______.PABCSystem_implementation______.__FinalizeModule__();
            #endregion

        }

        /// <summary>
        /// Fills the two geometry tables that every other method reads, so it has to run before the
        /// board is drawn or any click is handled. The first entries (row 1) of the 20 lines are
        /// all different, and three_in_line_array uses this to find a line again from its first
        /// point.
        /// </summary>
        public static void WriteCentreCoordinates()//начальные координаты центров фишек для трех в ряд
        {
            _3NumInLine[1].NullBasedArray[0] = 8;
            _3NumInLine[2].NullBasedArray[0] = 16;
            _3NumInLine[3].NullBasedArray[0] = 24;
            _3NumInLine[1].NullBasedArray[1] = 1;
            _3NumInLine[2].NullBasedArray[1] = 2;
            _3NumInLine[3].NullBasedArray[1] = 3;
            _3NumInLine[1].NullBasedArray[2] = 3;
            _3NumInLine[2].NullBasedArray[2] = 4;
            _3NumInLine[3].NullBasedArray[2] = 5;
            _3NumInLine[1].NullBasedArray[3] = 5;
            _3NumInLine[2].NullBasedArray[3] = 6;
            _3NumInLine[3].NullBasedArray[3] = 7;
            _3NumInLine[1].NullBasedArray[4] = 7;
            _3NumInLine[2].NullBasedArray[4] = 1;
            _3NumInLine[3].NullBasedArray[4] = 8;
            // Indexes 5 to 8 are the sides of the middle square (points 9 to 16), and indexes 9 to
            // 12 are the sides of the inner square (points 17 to 24).
            _3NumInLine[1].NullBasedArray[5] = 10;
            _3NumInLine[2].NullBasedArray[5] = 9;
            _3NumInLine[3].NullBasedArray[5] = 11;
            _3NumInLine[1].NullBasedArray[6] = 12;
            _3NumInLine[2].NullBasedArray[6] = 11;
            _3NumInLine[3].NullBasedArray[6] = 13;
            _3NumInLine[1].NullBasedArray[7] = 14;
            _3NumInLine[2].NullBasedArray[7] = 13;
            _3NumInLine[3].NullBasedArray[7] = 15;
            _3NumInLine[1].NullBasedArray[8] = 16;
            _3NumInLine[2].NullBasedArray[8] = 15;
            _3NumInLine[3].NullBasedArray[8] = 9;
            _3NumInLine[1].NullBasedArray[9] = 17;
            _3NumInLine[2].NullBasedArray[9] = 18;
            _3NumInLine[3].NullBasedArray[9] = 19;
            _3NumInLine[1].NullBasedArray[10] = 19;
            _3NumInLine[2].NullBasedArray[10] = 20;
            _3NumInLine[3].NullBasedArray[10] = 21;
            _3NumInLine[1].NullBasedArray[11] = 21;
            _3NumInLine[2].NullBasedArray[11] = 22;
            _3NumInLine[3].NullBasedArray[11] = 23;
            _3NumInLine[1].NullBasedArray[12] = 24;
            _3NumInLine[2].NullBasedArray[12] = 23;
            _3NumInLine[3].NullBasedArray[12] = 17;
            _3NumInLine[1].NullBasedArray[13] = 9;
            _3NumInLine[2].NullBasedArray[13] = 1;
            _3NumInLine[3].NullBasedArray[13] = 17;
            _3NumInLine[1].NullBasedArray[14] = 2;
            _3NumInLine[2].NullBasedArray[14] = 10;
            _3NumInLine[3].NullBasedArray[14] = 18;
            _3NumInLine[1].NullBasedArray[15] = 11;
            _3NumInLine[2].NullBasedArray[15] = 3;
            _3NumInLine[3].NullBasedArray[15] = 19;
            _3NumInLine[1].NullBasedArray[16] = 4;
            _3NumInLine[2].NullBasedArray[16] = 12;
            _3NumInLine[3].NullBasedArray[16] = 20;
            _3NumInLine[1].NullBasedArray[17] = 13;
            _3NumInLine[2].NullBasedArray[17] = 5;
            _3NumInLine[3].NullBasedArray[17] = 21;
            _3NumInLine[1].NullBasedArray[18] = 6;
            _3NumInLine[2].NullBasedArray[18] = 14;
            _3NumInLine[3].NullBasedArray[18] = 22;
            _3NumInLine[1].NullBasedArray[19] = 15;
            _3NumInLine[2].NullBasedArray[19] = 7;
            _3NumInLine[3].NullBasedArray[19] = 23;

            //массив абсолютных координат центров точек
            CircleCoord[1].NullBasedArray[0] = 26;
            // Points 1 to 8 go clockwise round the outer square from its top-left corner (26, 41):
            // point 2 is the top middle, 3 the top-right, and so on to 8 at the left middle.
            // Points 9 to 16 and 17 to 24 repeat the pattern on the middle and inner squares.
            CircleCoord[1].NullBasedArray[1] = 41;
            CircleCoord[2].NullBasedArray[0] = 220;
            CircleCoord[2].NullBasedArray[1] = 41;
            CircleCoord[3].NullBasedArray[0] = 410;
            CircleCoord[3].NullBasedArray[1] = 41;
            CircleCoord[4].NullBasedArray[0] = 410;
            CircleCoord[4].NullBasedArray[1] = 233;
            CircleCoord[5].NullBasedArray[0] = 410;
            CircleCoord[5].NullBasedArray[1] = 425;
            CircleCoord[6].NullBasedArray[0] = 220;
            CircleCoord[6].NullBasedArray[1] = 425;
            CircleCoord[7].NullBasedArray[0] = 26;
            CircleCoord[7].NullBasedArray[1] = 425;
            CircleCoord[8].NullBasedArray[0] = 26;
            CircleCoord[8].NullBasedArray[1] = 233;
            // Middle square, starting at its top-left corner; its sides run at x 70 and 360 and at
            // y 85 and 375.
            CircleCoord[9].NullBasedArray[0] = 70;
            CircleCoord[9].NullBasedArray[1] = 85;
            CircleCoord[10].NullBasedArray[0] = 220;
            CircleCoord[10].NullBasedArray[1] = 85;
            CircleCoord[11].NullBasedArray[0] = 360;
            CircleCoord[11].NullBasedArray[1] = 85;
            CircleCoord[12].NullBasedArray[0] = 360;
            CircleCoord[12].NullBasedArray[1] = 233;
            CircleCoord[13].NullBasedArray[0] = 360;
            CircleCoord[13].NullBasedArray[1] = 375;
            CircleCoord[14].NullBasedArray[0] = 220;
            CircleCoord[14].NullBasedArray[1] = 375;
            CircleCoord[15].NullBasedArray[0] = 70;
            CircleCoord[15].NullBasedArray[1] = 375;
            CircleCoord[16].NullBasedArray[0] = 70;
            CircleCoord[16].NullBasedArray[1] = 233;
            // Inner square, from its top-left corner. Its side midpoints share x 220 and y 233
            // with the other two squares, so the links between squares are straight.
            CircleCoord[17].NullBasedArray[0] = 120;
            CircleCoord[17].NullBasedArray[1] = 135;
            CircleCoord[18].NullBasedArray[0] = 220;
            CircleCoord[18].NullBasedArray[1] = 135;
            CircleCoord[19].NullBasedArray[0] = 310;
            CircleCoord[19].NullBasedArray[1] = 135;
            CircleCoord[20].NullBasedArray[0] = 310;
            CircleCoord[20].NullBasedArray[1] = 233;
            CircleCoord[21].NullBasedArray[0] = 310;
            CircleCoord[21].NullBasedArray[1] = 325;
            CircleCoord[22].NullBasedArray[0] = 220;
            CircleCoord[22].NullBasedArray[1] = 325;
            CircleCoord[23].NullBasedArray[0] = 120;
            CircleCoord[23].NullBasedArray[1] = 325;
            CircleCoord[24].NullBasedArray[0] = 120;
            CircleCoord[24].NullBasedArray[1] = 233;
        }

        /// <summary>
        /// Draws the score panel and an empty board. Each side's column shows s (pieces still to
        /// place) at y 30 above t (pieces in all) at y 50; later updates in MouseDown, CompStep and
        /// three_in_line_array rewrite just these spots with TextOut at the same coordinates.
        /// Everything after the last colour switch is drawn with a white brush, so a call repaints
        /// every point as empty, which CompStep relies on before refilling the occupied ones.
        /// </summary>
        public static void tablo() //здесь вывод количества каждой фишки на экран
        {
            GraphABC.GraphABC.SetFontColor(GraphABC.GraphABC.RGB(126, 78, 199));
            GraphABC.GraphABC.TextOut(455, 10, "Игрок 1");
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
            GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
            // Player1's numbers go at x 475 and Player2's at x 545, the positions that every other
            // count update reuses.
            GraphABC.GraphABC.TextOut(475, 30, s1);
            GraphABC.GraphABC.TextOut(475, 50, t1);
            GraphABC.GraphABC.SetFontColor(GraphABC.GraphABC.RGB(63, 229, 21));
            GraphABC.GraphABC.TextOut(525, 10, "Игрок 2");
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
            GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.TextOut(545, 30, s2);
            GraphABC.GraphABC.TextOut(545, 50, t2);

            //квадраты
            GraphABC.GraphABC.Rectangle(20, 35, 410, 425);
            // These are the outer, middle and inner squares, drawn through the circle centres of
            // CircleCoord, except that the outer one starts at (20, 35) rather than at point 1's
            // (26, 41).
            GraphABC.GraphABC.Rectangle(70, 85, 360, 375);
            GraphABC.GraphABC.Rectangle(120, 135, 310, 325);
            //перемычки
            GraphABC.GraphABC.Line(220, 41, 220, 135);
            // The first four strokes join side midpoints across the squares; for example, x 220
            // from y 41 to 135 passes points 2, 10 and 18. The last four join the corners
            // diagonally, matching the link and diagonal lines of the table.
            GraphABC.GraphABC.Line(220, 325, 220, 425);
            GraphABC.GraphABC.Line(26, 233, 120, 233);
            GraphABC.GraphABC.Line(310, 233, 410, 233);
            GraphABC.GraphABC.Line(20, 35, 120, 135);
            GraphABC.GraphABC.Line(310, 325, 410, 425);
            GraphABC.GraphABC.Line(20, 425, 120, 325);
            GraphABC.GraphABC.Line(410, 35, 310, 135);
            int i;
            // Radius 20 here matches MouseDown's hit test, which accepts a squared distance below
            // 401 from the centre.
            for (i = 1; i <= 24; i++)
            {
                GraphABC.GraphABC.Circle(CircleCoord[i].NullBasedArray[0], CircleCoord[i].NullBasedArray[1], 20);
            }
        }

        /// <summary>
        /// Scores every board line through point i that is full of one colour, and returns 1 when
        /// the side to move must now take an opponent piece off the board, else 0. For each such
        /// line, m rises by one. On the line's first fill, seen through its flag, the opponent's t
        /// falls by one, and while the opponent still has pieces in hand one of those goes too,
        /// with no board piece taken. A full line scores whoever's turn it is, but 1 is returned
        /// only when c matches the line's colour. An i outside 1 to 24 matches no line and yields
        /// 0.
        /// </summary>
        public static int three_in_line_array(int i)
        {
            // a is the result and stays 0 unless a scoring branch sets it; b and o end up holding
            // the number of the full line.
            int a1, a = default, b = default, rz, d, z;
            int n, o = default;
            // d runs over all 20 board lines, and index d-1 reads line d from the three rows of
            // the table.
            for (d = 1; d <= 20; d++)
            {
                if (_3NumInLine[1].NullBasedArray[d - 1] == i || _3NumInLine[2].NullBasedArray[d - 1] == i ||
                    _3NumInLine[3].NullBasedArray[d - 1] == i)
                {
                    if ((maps.NullBasedArray[_3NumInLine[1].NullBasedArray[d - 1] - 1] - 1) *
                        (maps.NullBasedArray[_3NumInLine[1].NullBasedArray[d - 1] - 1] - 1) +
                        (maps.NullBasedArray[_3NumInLine[2].NullBasedArray[d - 1] - 1] - 1) *
                        (maps.NullBasedArray[_3NumInLine[2].NullBasedArray[d - 1] - 1] - 1) +
                        (maps.NullBasedArray[_3NumInLine[3].NullBasedArray[d - 1] - 1] - 1) *
                        (maps.NullBasedArray[_3NumInLine[3].NullBasedArray[d - 1] - 1] - 1) == 0)
                    {
                        // Looks the line up again by its first point. Because first points are all
                        // different, only z = d matches, so b becomes d and m rises by exactly one
                        // for each full line through i, including lines that scored earlier.
                        for (z = 1; z <= 20; z++)
                        {
                            if (_3NumInLine[1].NullBasedArray[d - 1] == _3NumInLine[1].NullBasedArray[z - 1])
                            {
                                b = z;
                                m++;
                            }
                        }

                        // Only the first fill costs Player2 anything. Index 0 of the flag is set
                        // right after, so a line that stays full changes only m on later calls.
                        if (mapsA_flag[b].NullBasedArray[0] == 0)
                        {
                            // t2 falls on each first fill, and both totals at y 50 are redrawn.
                            t2--;
                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                            GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
                            GraphABC.GraphABC.TextOut(475, 50, t1);
                            GraphABC.GraphABC.TextOut(545, 50, t2);
                            // A result of 1 needs Player1's turn (c odd) and Player2 with nothing
                            // in hand, meaning the mover must pick a Player2 piece from the board.
                            if (c % 2 == 1 && s2 == 0)
                            {
                                a = 1;
                            }
                            // While Player2 still has pieces in hand, the loss comes out of those:
                            // s2 and t2 both fall by one and the y 30 counts are redrawn.
                            if (s2 > 0)
                            {
                                s2--;
                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
                                GraphABC.GraphABC.TextOut(475, 30, s1);
                                GraphABC.GraphABC.TextOut(545, 30, s2);
                            }
                            // With Player2's hand empty, the prompt asks for a Player2 piece to be
                            // taken off the board.
                            if (s2 == 0)
                            {
                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                GraphABC.GraphABC.TextOut(1, 1, "Заберите любую фишку Игрока2 с поля");
                            }
                        }
                        // Marks line d, the only line whose first point matches, as scored for
                        // Player1.
                        for (rz = 1; rz <= 20; rz++)
                        {
                            if (_3NumInLine[1].NullBasedArray[d - 1] == _3NumInLine[1].NullBasedArray[rz - 1])
                            {
                                mapsA_flag[rz].NullBasedArray[0] = 1;
                            }
                        }
                    }
                    else
                    {
                        // The same test shifted by 2, zero only when all three points hold
                        // Player2: owners 2, 2, 2 give 0, while 2, 2, 0 give 0 + 0 + 4 = 4.
                        if ((maps.NullBasedArray[_3NumInLine[1].NullBasedArray[d - 1] - 1] - 2) *
                            (maps.NullBasedArray[_3NumInLine[1].NullBasedArray[d - 1] - 1] - 2) +
                            (maps.NullBasedArray[_3NumInLine[2].NullBasedArray[d - 1] - 1] - 2) *
                            (maps.NullBasedArray[_3NumInLine[2].NullBasedArray[d - 1] - 1] - 2) +
                            (maps.NullBasedArray[_3NumInLine[3].NullBasedArray[d - 1] - 1] - 2) *
                            (maps.NullBasedArray[_3NumInLine[3].NullBasedArray[d - 1] - 1] - 2) == 0)
                        {
                            // As above, o becomes d and m rises by one.
                            for (a1 = 1; a1 <= 20; a1++)
                            {
                                if (_3NumInLine[1].NullBasedArray[d - 1] == _3NumInLine[1].NullBasedArray[a1 - 1])
                                {
                                    o = a1;
                                    m++;
                                }
                            }

                            // The first fill of a Player2 line costs Player1 one from t1.
                            if (mapsA_flag[o].NullBasedArray[1] == 0)
                            {
                                t1--;
                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
                                GraphABC.GraphABC.TextOut(475, 50, t1);
                                GraphABC.GraphABC.TextOut(545, 50, t2);
                                // A result of 1 needs Player2's turn (c even) and Player1 with
                                // nothing in hand.
                                if (c % 2 == 0 && s1 == 0)
                                {
                                    a = 1;
                                }
                                // During Player1's placing stage the loss comes from its hand, so
                                // s1 falls too and no board piece is taken.
                                if (s1 > 0)
                                {
                                    s1--;
                                    GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                    GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
                                    GraphABC.GraphABC.TextOut(475, 30, s1);
                                    GraphABC.GraphABC.TextOut(545, 30, s2);
                                }
                                if (s1 == 0)
                                {
                                    GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                    GraphABC.GraphABC.TextOut(1, 1, "Заберите любую фишку Игрока1 с поля");
                                }
                            }
                            // Index 1 marks line d as scored for Player2; CompStep reads this
                            // index to skip lines it has already scored.
                            for (n = 1; n <= 20; n++)
                            {
                                if (_3NumInLine[1].NullBasedArray[d - 1] == _3NumInLine[1].NullBasedArray[n - 1])
                                {
                                    mapsA_flag[n].NullBasedArray[1] = 1;
                                }
                            }
                        }
                    }
                }
            }
            // a is only ever raised to 1, so one qualifying line among several is enough for a
            // result of 1.
            return a;
        }

        /// <summary>
        /// Exchanges the two colours throughout the shared state so that CompStep's Player2 logic
        /// can play for Player1. Owners 1 and 2 swap through 3 - v, the two flag indexes of each
        /// line trade values, and the s and t counts swap. Applying it twice gives back the
        /// original state, which is how CompStep uses it around its recursive call.
        /// </summary>
        public static void swap_players()//меняет местами фишки, счётчики и мельницы Игрока1 и Игрока2
        {
            int t;
            // Empty points are skipped because 3 - 0 would make them 3; an owner of 1 becomes 2
            // and an owner of 2 becomes 1.
            for (int i = 1; i <= 24; i++)
                if (maps.NullBasedArray[i - 1] != 0) maps.NullBasedArray[i - 1] = 3 - maps.NullBasedArray[i - 1];
            // Entries 1 to 20 hold the flags of the 20 board lines; their index 0 and index 1
            // trade values.
            for (int i = 1; i <= 20; i++)
            {
                t = mapsA_flag[i].NullBasedArray[0];
                mapsA_flag[i].NullBasedArray[0] = mapsA_flag[i].NullBasedArray[1];
                mapsA_flag[i].NullBasedArray[1] = t;
            }
            // The s and t counts swap so that s2 and t2 describe the side the Player2 logic now
            // plays for.
            t = s1; s1 = s2; s2 = t;
            t = t1; t1 = t2; t2 = t;
        }

        /// <summary>
        /// Plays one computer turn as Player2, choosing by fixed priority. First it fills one of
        /// its own lines that has two pieces and a gap and has not scored yet; otherwise it blocks
        /// a line where Player1 has two and a gap; otherwise it takes the lowest empty point. While
        /// pieces remain in hand it places a new one; once s2 is 0 it first lifts one of its
        /// pieces, searching from q, then drops it by the same priorities anywhere except the point
        /// it left. When the landing fills a line and Player1 has nothing to place, it removes m
        /// Player1 pieces. It finally advances q and paints a win screen when a t reaches 2.
        /// </summary>
        public static void CompStep()//обработчик хода компьютера
        {
            // h turns to 1 once a piece has been put down, which skips every later priority stage;
            // the stages test it in order.
            int b1, c2, d3, i, i2, j3, g1, h = default;
            if (comp == 1)//компьютер - Игрок1: ходит за Игрока2, поменявшись с ним местами, и перерисовывает поле
            {
                // With the board mirrored and c raised by one, Player1's turn looks like Player2's
                // turn (c even, comp 2) to the recursive call, which then plays for the computer.
                // Afterwards c and comp are restored and the board is mirrored back, with s, t and
                // the flags following the same swap.
                swap_players();
                comp = 2;
                c++;
                // Inside this call, pieces are painted in Player2's colour and the win check reads
                // t2, which at that moment is the computer's own total, so its win screens still
                // match the real outcome.
                CompStep();
                c--;
                comp = 1;
                swap_players();
                // Unless the game has just ended, the board is repainted from maps: tablo whitens
                // every point, then each occupied one is refilled in its owner's colour,
                // correcting the colours painted during the mirrored call. Skipping this after a
                // win leaves the win screen in place.
                if (t1 > 2 && t2 > 2)
                {
                    tablo();
                    for (i = 1; i <= 24; i++)
                        if (maps.NullBasedArray[i - 1] != 0)
                        {
                            GraphABC.GraphABC.SetBrushColor(maps.NullBasedArray[i - 1] == 1 ? GraphABC.GraphABC.RGB(126, 78, 199) : GraphABC.GraphABC.RGB(63, 229, 21));
                            GraphABC.GraphABC.Circle(CircleCoord[i].NullBasedArray[0], CircleCoord[i].NullBasedArray[1], 20);
                        }
                }
                // Nothing below runs for comp 1, because q and the win check were already handled
                // inside the recursive call.
                return;
            }
            // Placing stage: the computer, as Player2, is to move and still has pieces in hand.
            if (c % 2 == 0 && s2 > 0 && comp == 2)
            {
                // m is cleared so that after the move it counts only the full lines through the
                // new piece, which is the number of Player1 pieces to remove.
                m = 0;
                int forVar373 = 20;
                i2 = 1;
                // This while(true) pattern is a for loop from 1 to 20 that stops with i2 at the
                // index where it broke; a full run leaves i2 at 20, not 21. The same pattern
                // appears throughout this method and MouseDown.
                if (i2 <= forVar373)
                    while (true)
                    {
                        // b1, c2 and d3 are the three points of board line i2; the three tests
                        // below cover each of them being the single gap.
                        b1 = _3NumInLine[1].NullBasedArray[i2 - 1];
                        c2 = _3NumInLine[2].NullBasedArray[i2 - 1];
                        d3 = _3NumInLine[3].NullBasedArray[i2 - 1];
                        if (maps.NullBasedArray[b1 - 1] == 2 && maps.NullBasedArray[c2 - 1] == 2 &&
                            maps.NullBasedArray[d3 - 1] == 0 && mapsA_flag[i2].NullBasedArray[1] != 1)
                        {
                            GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                            // Every computer placement waits 500 ms before being painted.
                            PABCSystem.PABCSystem.Sleep(500);
                            GraphABC.GraphABC.Circle(CircleCoord[d3].NullBasedArray[0], CircleCoord[d3].NullBasedArray[1],
                                20);//закрашиваем   
                            // The piece comes out of the hand, and the count at (545, 30) is
                            // rewritten.
                            s2--;
                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                            GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
                            GraphABC.GraphABC.TextOut(545, 30, s2);
                            // maps is updated before scoring so that the new piece takes part in
                            // the full-line test.
                            maps.NullBasedArray[d3 - 1] = 2;
                            h = 1;
                            // A result of 1 means a line filled while Player1 has nothing in hand,
                            // so pieces now come off the board. When Player1 still has pieces in
                            // hand, the scoring call has already taken one of those instead.
                            if (three_in_line_array(d3) == 1)
                            {
                                GraphABC.GraphABC.TextOut(1, 1, "Какую фишку хотите забрать?");
                                if (c % 2 == 0 && s1 == 0 && comp == 2)
                                {
                                    // Takes off m Player1 pieces, one per pass, each time from the
                                    // lowest-numbered point holding 1; t1 is not changed here
                                    // because scoring already lowered it. With m = 1, just the
                                    // first Player1 point found is cleared and painted white, and
                                    // a pass that finds none removes nothing.
                                    int forVar374 = m;
                                    j3 = 1;
                                    if (j3 <= forVar374)
                                        while (true)
                                        {
                                            int forVar375 = 24;
                                            g1 = 1;
                                            if (g1 <= forVar375)
                                                while (true)
                                                {
                                                    // break stops the scan after one removal, so each
                                                    // outer pass takes at most one piece.
                                                    if (maps.NullBasedArray[g1 - 1] == 1)
                                                    {
                                                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                        GraphABC.GraphABC.Circle(CircleCoord[g1].NullBasedArray[0],
                                                            CircleCoord[g1].NullBasedArray[1], 20);
                                                        // The point is painted white and then emptied in
                                                        // maps, so later tests see it as free.
                                                        maps.NullBasedArray[g1 - 1] = 0;
                                                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                        GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                                        break;
                                                    }
                                                    if (g1 == forVar375)
                                                        break;
                                                    g1++;
                                                }
                                            if (j3 == forVar374)
                                                break;
                                            j3++;
                                        }
                                }
                            }
                            // Leaves the line loop after the first move, so one piece is placed
                            // per turn.
                            break;
                        }

                        if (maps.NullBasedArray[b1 - 1] == 2 && maps.NullBasedArray[c2 - 1] == 0 &&
                            maps.NullBasedArray[d3 - 1] == 2 && mapsA_flag[i2].NullBasedArray[1] != 1)
                        {
                            GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                            PABCSystem.PABCSystem.Sleep(500);
                            GraphABC.GraphABC.Circle(CircleCoord[c2].NullBasedArray[0], CircleCoord[c2].NullBasedArray[1],
                                20);//закрашиваем   
                            s2--;
                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                            GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
                            GraphABC.GraphABC.TextOut(545, 30, s2);
                            maps.NullBasedArray[c2 - 1] = 2;
                            h = 1;
                            // Scoring and removal repeat the steps used for d3 above, now for c2.
                            if (three_in_line_array(c2) == 1)
                            {
                                GraphABC.GraphABC.TextOut(1, 1, "Какую фишку хотите забрать?");
                                if (c % 2 == 0 && s1 == 0 && comp == 2)
                                {
                                    int forVar376 = m;
                                    j3 = 1;
                                    if (j3 <= forVar376) while (true)
                                        {
                                            int forVar377 = 24;
                                            g1 = 1;
                                            if (g1 <= forVar377)
                                                while (true)
                                                {
                                                    if (maps.NullBasedArray[g1 - 1] == 1)
                                                    {
                                                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                        GraphABC.GraphABC.Circle(CircleCoord[g1].NullBasedArray[0],
                                                            CircleCoord[g1].NullBasedArray[1], 20);
                                                        maps.NullBasedArray[g1 - 1] = 0;
                                                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                        GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                                        break;
                                                    }
                                                    if (g1 == forVar377)
                                                        break;
                                                    g1++;
                                                }
                                            if (j3 == forVar376)
                                                break;
                                            j3++;
                                        }
                                }
                            }
                            break;
                        }

                        if (maps.NullBasedArray[b1 - 1] == 0 && maps.NullBasedArray[c2 - 1] == 2 &&
                            maps.NullBasedArray[d3 - 1] == 2 && mapsA_flag[i2].NullBasedArray[1] != 1)
                        {
                            GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                            PABCSystem.PABCSystem.Sleep(500);
                            GraphABC.GraphABC.Circle(CircleCoord[b1].NullBasedArray[0], CircleCoord[b1].NullBasedArray[1],
                                20);//закрашиваем   
                            s2--;
                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                            GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
                            GraphABC.GraphABC.TextOut(545, 30, s2);
                            maps.NullBasedArray[b1 - 1] = 2;
                            h = 1;
                            if (three_in_line_array(b1) == 1)
                            {
                                GraphABC.GraphABC.TextOut(1, 1, "Какую фишку хотите забрать?");
                                if (c % 2 == 0 && s1 == 0 && comp == 2)
                                {
                                    int forVar378 = m;
                                    j3 = 1;
                                    if (j3 <= forVar378) while (true)
                                        {
                                            int forVar379 = 24;
                                            g1 = 1;
                                            if (g1 <= forVar379) while (true)
                                                {
                                                    if (maps.NullBasedArray[g1 - 1] == 1)
                                                    {
                                                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                        GraphABC.GraphABC.Circle(CircleCoord[g1].NullBasedArray[0],
                                                            CircleCoord[g1].NullBasedArray[1], 20);
                                                        maps.NullBasedArray[g1 - 1] = 0;
                                                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                        GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                                        break;
                                                    }
                                                    if (g1 == forVar379)
                                                        break;
                                                    g1++;
                                                }
                                            if (j3 == forVar378)
                                                break;
                                            j3++;
                                        }
                                }
                            }
                            break;
                        }

                        if (i2 == forVar373)
                            break;
                        i2++;
                    }

                // Second priority, reached only when no own line could be completed: a line with
                // two Player1 pieces and one gap gets a Player2 piece in the gap. The scoring flag
                // is not consulted here.
                if (h == 0)
                {
                    int forVar380 = 20;
                    i2 = 1;
                    if (i2 <= forVar380)
                        while (true)
                        {
                            b1 = _3NumInLine[1].NullBasedArray[i2 - 1];
                            c2 = _3NumInLine[2].NullBasedArray[i2 - 1];
                            d3 = _3NumInLine[3].NullBasedArray[i2 - 1];
                            if (maps.NullBasedArray[b1 - 1] == 1 && maps.NullBasedArray[c2 - 1] == 1 &&
                                maps.NullBasedArray[d3 - 1] == 0)
                            {
                                GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                                PABCSystem.PABCSystem.Sleep(500);
                                GraphABC.GraphABC.Circle(CircleCoord[d3].NullBasedArray[0],
                                    CircleCoord[d3].NullBasedArray[1], 20); //закрашиваем   
                                s2--;
                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
                                GraphABC.GraphABC.TextOut(545, 30, s2);
                                maps.NullBasedArray[d3 - 1] = 2;
                                h = 1;
                                // The blocking piece may itself complete a Player2 line through
                                // the same point, so it is scored like any placement.
                                if (three_in_line_array(d3) == 1)
                                {
                                    GraphABC.GraphABC.TextOut(1, 1, "Какую фишку хотите забрать?");
                                    if (c % 2 == 0 && s1 == 0 && comp == 2)
                                    {
                                        int forVar381 = m;
                                        j3 = 1;
                                        if (j3 <= forVar381) while (true)
                                            {
                                                int forVar382 = 24;
                                                g1 = 1;
                                                if (g1 <= forVar382) while (true)
                                                    {
                                                        if (maps.NullBasedArray[g1 - 1] == 1)
                                                        {
                                                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                            GraphABC.GraphABC.Circle(CircleCoord[g1].NullBasedArray[0],
                                                                CircleCoord[g1].NullBasedArray[1], 20);
                                                            maps.NullBasedArray[g1 - 1] = 0;
                                                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                            GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                                            break;
                                                        }
                                                        if (g1 == forVar382)
                                                            break;
                                                        g1++;
                                                    }
                                                if (j3 == forVar381)
                                                    break;
                                                j3++;
                                            }
                                    }
                                }
                                break;
                            }

                            // Blocking with the gap in the middle slot.
                            if (maps.NullBasedArray[b1 - 1] == 1 && maps.NullBasedArray[c2 - 1] == 0 &&
                                maps.NullBasedArray[d3 - 1] == 1)
                            {
                                GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                                PABCSystem.PABCSystem.Sleep(500);
                                GraphABC.GraphABC.Circle(CircleCoord[c2].NullBasedArray[0],
                                    CircleCoord[c2].NullBasedArray[1],
                                    20); //закрашиваем   
                                s2--;
                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
                                GraphABC.GraphABC.TextOut(545, 30, s2);
                                maps.NullBasedArray[c2 - 1] = 2;
                                h = 1;
                                if (three_in_line_array(c2) == 1)
                                {
                                    GraphABC.GraphABC.TextOut(1, 1, "Какую фишку хотите забрать?");
                                    if (c % 2 == 0 && s1 == 0 && comp == 2)
                                    {
                                        int forVar383 = m;
                                        j3 = 1;
                                        if (j3 <= forVar383) while (true)
                                            {
                                                int forVar384 = 24;
                                                g1 = 1;
                                                if (g1 <= forVar384) while (true)
                                                    {
                                                        if (maps.NullBasedArray[g1 - 1] == 1)
                                                        {
                                                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                            GraphABC.GraphABC.Circle(CircleCoord[g1].NullBasedArray[0],
                                                                CircleCoord[g1].NullBasedArray[1], 20);
                                                            maps.NullBasedArray[g1 - 1] = 0;
                                                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                            GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                                            break;
                                                        }
                                                        if (g1 == forVar384)
                                                            break;
                                                        g1++;
                                                    }
                                                if (j3 == forVar383)
                                                    break;
                                                j3++;
                                            }
                                    }
                                }
                                break;
                            }

                            // Blocking with the gap in the first slot.
                            if (maps.NullBasedArray[b1 - 1] == 0 && maps.NullBasedArray[c2 - 1] == 1 &&
                                maps.NullBasedArray[d3 - 1] == 1)
                            {
                                GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                                PABCSystem.PABCSystem.Sleep(500);
                                GraphABC.GraphABC.Circle(CircleCoord[b1].NullBasedArray[0],
                                    CircleCoord[b1].NullBasedArray[1], 20); //закрашиваем   
                                s2--;
                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
                                GraphABC.GraphABC.TextOut(545, 30, s2);
                                maps.NullBasedArray[b1 - 1] = 2;
                                h = 1;
                                if (three_in_line_array(b1) == 1)
                                {
                                    GraphABC.GraphABC.TextOut(1, 1, "Какую фишку хотите забрать?");
                                    if (c % 2 == 0 && s1 == 0 && comp == 2)
                                    {
                                        int forVar385 = m;
                                        j3 = 1;
                                        if (j3 <= forVar385) while (true)
                                            {
                                                int forVar386 = 24;
                                                g1 = 1;
                                                if (g1 <= forVar386) while (true)
                                                    {
                                                        if (maps.NullBasedArray[g1 - 1] == 1)
                                                        {
                                                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                            GraphABC.GraphABC.Circle(CircleCoord[g1].NullBasedArray[0],
                                                                CircleCoord[g1].NullBasedArray[1], 20);
                                                            maps.NullBasedArray[g1 - 1] = 0;
                                                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                            GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                                            break;
                                                        }
                                                        if (g1 == forVar386)
                                                            break;
                                                        g1++;
                                                    }
                                                if (j3 == forVar385)
                                                    break;
                                                j3++;
                                            }
                                    }
                                }
                                break;
                            }
                            if (i2 == forVar380)
                                break;
                            i2++;
                        }
                }

                // Last resort: the lowest-numbered empty point gets the piece. If no point is
                // empty, the loop ends at i2 = 24 without placing and the hand is left unchanged.
                if (h == 0)
                {
                    int forVar387 = 24;
                    i2 = 1;
                    if (i2 <= forVar387)
                        while (true)
                        {
                            if (maps.NullBasedArray[i2 - 1] == 0)
                            {
                                GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                                PABCSystem.PABCSystem.Sleep(500);
                                GraphABC.GraphABC.Circle(CircleCoord[i2].NullBasedArray[0],
                                    CircleCoord[i2].NullBasedArray[1], 20); //закрашиваем   
                                s2--;
                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
                                GraphABC.GraphABC.TextOut(545, 30, s2);
                                maps.NullBasedArray[i2 - 1] = 2;
                                break;
                            }
                            if (i2 == forVar387)
                                break;
                            i2++;
                        }
                    // i2 is where the scan stopped, which is the point just taken when one was
                    // found, so any line it filled is scored.
                    if (three_in_line_array(i2) == 1)
                    {
                        GraphABC.GraphABC.TextOut(1, 1, "Какую фишку хотите забрать?");
                        if (c % 2 == 0 && s1 == 0 && comp == 2)
                        {
                            int forVar388 = m;
                            j3 = 1;
                            if (j3 <= forVar388) while (true)
                                {
                                    int forVar389 = 24;
                                    // i2 is reused as the removal scan index, since the landing
                                    // point is no longer needed.
                                    i2 = 1;
                                    if (i2 <= forVar389) while (true)
                                        {
                                            if (maps.NullBasedArray[i2 - 1] == 1)
                                            {
                                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                GraphABC.GraphABC.Circle(CircleCoord[i2].NullBasedArray[0],
                                                    CircleCoord[i2].NullBasedArray[1], 20);
                                                maps.NullBasedArray[i2 - 1] = 0;
                                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                                break;
                                            }
                                            if (i2 == forVar389)
                                                break;
                                            i2++;
                                        }
                                    if (j3 == forVar388)
                                        break;
                                    j3++;
                                }
                        }
                    }
                }
            }
            else if (c % 2 == 0 && s2 == 0 && comp == 2)
            {
                // Moving stage: the computer's turn with nothing in hand, done as a lift and then
                // a drop in the same call.
                m = 0;
                GraphABC.GraphABC.TextOut(1, 1, "Игрок2, переставьте фишку!");
                int forVar390 = 24;
                // Lift: from q onward, the first point holding Player2 is cleared, q remembers it,
                // and p becomes -1 for a piece in hand. Only points q to 24 are looked at in this
                // call, and the p != -1 test stops a second lift while a piece is already in hand.
                // Since q is advanced at the end of CompStep, the next turn's search starts just
                // past this point.
                i = q;
                if (i <= forVar390)
                    while (true)
                    {
                        if (maps.NullBasedArray[i - 1] == 2 && p != -1)
                        {
                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                            PABCSystem.PABCSystem.Sleep(500);
                            GraphABC.GraphABC.Circle(CircleCoord[i].NullBasedArray[0], CircleCoord[i].NullBasedArray[1],
                                20);
                            maps.NullBasedArray[i - 1] = 0;
                            p = -1;
                            q = i;
                            break;
                        }

                        if (q == 24) q = 1;
                        if (i == forVar390)
                            break;
                        i++;
                    }
                // The drop runs only when a piece is in hand; it does not touch s2, since the
                // piece came from the board.
                if (p == -1)
                {
                    int forVar391 = 20;
                    i2 = 1;
                    if (i2 <= forVar391)
                        while (true)
                        {
                            b1 = _3NumInLine[1].NullBasedArray[i2 - 1];
                            c2 = _3NumInLine[2].NullBasedArray[i2 - 1];
                            d3 = _3NumInLine[3].NullBasedArray[i2 - 1];
                            // Same first priority as placing, with q != d3 so that the piece does
                            // not go straight back to the point it left; any empty point
                            // qualifies, not only neighbours of q.
                            if (maps.NullBasedArray[b1 - 1] == 2 && maps.NullBasedArray[c2 - 1] == 2 &&
                                maps.NullBasedArray[d3 - 1] == 0 && q != d3 && mapsA_flag[i2].NullBasedArray[1] != 1)
                            {
                                GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                                PABCSystem.PABCSystem.Sleep(500);
                                GraphABC.GraphABC.Circle(CircleCoord[d3].NullBasedArray[0],
                                    CircleCoord[d3].NullBasedArray[1], 20); //закрашиваем   
                                // No s2 change: the piece moved on the board rather than coming
                                // from the hand.
                                maps.NullBasedArray[d3 - 1] = 2;
                                h = 1;
                                // p = 0 marks the lifted piece as put down, which also blocks the
                                // fallback drop below.
                                p = 0;
                                if (three_in_line_array(d3) == 1)
                                {
                                    GraphABC.GraphABC.TextOut(1, 1, "Какую фишку хотите забрать?");
                                    if (c % 2 == 0 && s1 == 0 && comp == 2)
                                    {
                                        int forVar392 = m;
                                        j3 = 1;
                                        if (j3 <= forVar392) while (true)
                                            {
                                                int forVar393 = 24;
                                                i = 1;
                                                if (i <= forVar393) while (true)
                                                    {
                                                        if (maps.NullBasedArray[i - 1] == 1)
                                                        {
                                                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                            GraphABC.GraphABC.Circle(CircleCoord[i].NullBasedArray[0],
                                                                CircleCoord[i].NullBasedArray[1], 20);
                                                            maps.NullBasedArray[i - 1] = 0;
                                                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                            GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                                            break;
                                                        }
                                                        if (i == forVar393)
                                                            break;
                                                        i++;
                                                    }
                                                if (j3 == forVar392)
                                                    break;
                                                j3++;
                                            }
                                    }
                                }
                                break;
                            }

                            // Gap in the middle slot, again excluding the point the piece left.
                            if (maps.NullBasedArray[b1 - 1] == 2 && maps.NullBasedArray[c2 - 1] == 0 &&
                                maps.NullBasedArray[d3 - 1] == 2 && q != c2 && mapsA_flag[i2].NullBasedArray[1] != 1)
                            {
                                GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                                PABCSystem.PABCSystem.Sleep(500);
                                GraphABC.GraphABC.Circle(CircleCoord[c2].NullBasedArray[0],
                                    CircleCoord[c2].NullBasedArray[1], 20); //закрашиваем   
                                maps.NullBasedArray[c2 - 1] = 2;
                                h = 1;
                                p = 0;
                                if (three_in_line_array(c2) == 1)
                                {
                                    GraphABC.GraphABC.TextOut(1, 1, "Какую фишку хотите забрать?");
                                    if (c % 2 == 0 && s1 == 0 && comp == 2)
                                    {
                                        int forVar394 = m;
                                        j3 = 1;
                                        if (j3 <= forVar394) while (true)
                                            {
                                                int forVar395 = 24;
                                                i = 1;
                                                if (i <= forVar395) while (true)
                                                    {
                                                        if (maps.NullBasedArray[i - 1] == 1)
                                                        {
                                                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                            GraphABC.GraphABC.Circle(CircleCoord[i].NullBasedArray[0],
                                                                CircleCoord[i].NullBasedArray[1], 20);
                                                            maps.NullBasedArray[i - 1] = 0;
                                                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                            GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                                            break;
                                                        }
                                                        if (i == forVar395)
                                                            break;
                                                        i++;
                                                    }
                                                if (j3 == forVar394)
                                                    break;
                                                j3++;
                                            }
                                    }
                                }
                                break;
                            }

                            // Gap in the first slot, excluding the origin.
                            if (maps.NullBasedArray[b1 - 1] == 0 && maps.NullBasedArray[c2 - 1] == 2 &&
                                maps.NullBasedArray[d3 - 1] == 2 && q != b1 && mapsA_flag[i2].NullBasedArray[1] != 1)
                            {
                                GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                                PABCSystem.PABCSystem.Sleep(500);
                                GraphABC.GraphABC.Circle(CircleCoord[b1].NullBasedArray[0],
                                    CircleCoord[b1].NullBasedArray[1], 20); //закрашиваем   
                                maps.NullBasedArray[b1 - 1] = 2;
                                h = 1;
                                p = 0;
                                if (three_in_line_array(b1) == 1)
                                {
                                    GraphABC.GraphABC.TextOut(1, 1, "Какую фишку хотите забрать?");
                                    if (c % 2 == 0 && s1 == 0 && comp == 2)
                                    {
                                        int forVar396 = m;
                                        j3 = 1;
                                        if (j3 <= forVar396) while (true)
                                            {
                                                int forVar397 = 24;
                                                i = 1;
                                                if (i <= forVar397) while (true)
                                                    {
                                                        if (maps.NullBasedArray[i - 1] == 1)
                                                        {
                                                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                            GraphABC.GraphABC.Circle(CircleCoord[i].NullBasedArray[0],
                                                                CircleCoord[i].NullBasedArray[1], 20);
                                                            maps.NullBasedArray[i - 1] = 0;
                                                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                            GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                                            break;
                                                        }
                                                        if (i == forVar397)
                                                            break;
                                                        i++;
                                                    }
                                                if (j3 == forVar396)
                                                    break;
                                                j3++;
                                            }
                                    }
                                }
                                break;
                            }

                            if (i2 == forVar391)
                                break;
                            i2++;
                        }
                    //если есть три своих фишки в одну линию, то забери любую фишку первого игрока
                    if (h == 0)
                    {
                        // Second priority for the drop: block a line with two Player1 pieces and a
                        // gap, never dropping back on q.
                        int forVar410 = 20;
                        i2 = 1;
                        if (i2 <= forVar410)
                            while (true)
                            {
                                b1 = _3NumInLine[1].NullBasedArray[i2 - 1];
                                c2 = _3NumInLine[2].NullBasedArray[i2 - 1];
                                d3 = _3NumInLine[3].NullBasedArray[i2 - 1];
                                if (maps.NullBasedArray[b1 - 1] == 1 && maps.NullBasedArray[c2 - 1] == 1 &&
                                    maps.NullBasedArray[d3 - 1] == 0 && q != d3)
                                {
                                    GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                                    PABCSystem.PABCSystem.Sleep(500);
                                    GraphABC.GraphABC.Circle(CircleCoord[d3].NullBasedArray[0],
                                        CircleCoord[d3].NullBasedArray[1], 20); //закрашиваем   
                                    maps.NullBasedArray[d3 - 1] = 2;
                                    h = 1;
                                    p = 0;
                                    if (three_in_line_array(d3) == 1)
                                    {
                                        GraphABC.GraphABC.TextOut(1, 1, "Какую фишку хотите забрать?");
                                        if (c % 2 == 0 && s1 == 0 && comp == 2)
                                        {
                                            int forVar411 = m;
                                            j3 = 1;
                                            if (j3 <= forVar411) while (true)
                                                {
                                                    int forVar412 = 24;
                                                    i = 1;
                                                    if (i <= forVar412) while (true)
                                                        {
                                                            if (maps.NullBasedArray[i - 1] == 1)
                                                            {
                                                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                                GraphABC.GraphABC.Circle(CircleCoord[i].NullBasedArray[0],
                                                                    CircleCoord[i].NullBasedArray[1], 20);
                                                                maps.NullBasedArray[i - 1] = 0;
                                                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                                GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                                                break;
                                                            }
                                                            if (i == forVar412)
                                                                break;
                                                            i++;
                                                        }
                                                    if (j3 == forVar411)
                                                        break;
                                                    j3++;
                                                }
                                        }
                                    }
                                    break;
                                }

                                if (maps.NullBasedArray[b1 - 1] == 1 && maps.NullBasedArray[c2 - 1] == 0 &&
                                    maps.NullBasedArray[d3 - 1] == 1 && q != c2)
                                {
                                    GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                                    PABCSystem.PABCSystem.Sleep(500);
                                    GraphABC.GraphABC.Circle(CircleCoord[c2].NullBasedArray[0],
                                        CircleCoord[c2].NullBasedArray[1], 20); //закрашиваем   
                                    maps.NullBasedArray[c2 - 1] = 2;
                                    h = 1;
                                    p = 0;
                                    if (three_in_line_array(c2) == 1)
                                    {
                                        GraphABC.GraphABC.TextOut(1, 1, "Какую фишку хотите забрать?");
                                        if (c % 2 == 0 && s1 == 0 && comp == 2)
                                        {
                                            int forVar413 = m;
                                            j3 = 1;
                                            if (j3 <= forVar413) while (true)
                                                {
                                                    int forVar414 = 24;
                                                    i = 1;
                                                    if (i <= forVar414) while (true)
                                                        {
                                                            if (maps.NullBasedArray[i - 1] == 1)
                                                            {
                                                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                                GraphABC.GraphABC.Circle(CircleCoord[i].NullBasedArray[0],
                                                                    CircleCoord[i].NullBasedArray[1], 20);
                                                                maps.NullBasedArray[i - 1] = 0;
                                                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                                GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                                                break;
                                                            }
                                                            if (i == forVar414)
                                                                break;
                                                            i++;
                                                        }
                                                    if (j3 == forVar413)
                                                        break;
                                                    j3++;
                                                }
                                        }
                                    }
                                    break;
                                }

                                // p and h are set in the other order here; both are read only
                                // after the loop.
                                if (maps.NullBasedArray[b1 - 1] == 0 && maps.NullBasedArray[c2 - 1] == 1 &&
                                    maps.NullBasedArray[d3 - 1] == 1 && q != b1)
                                {
                                    GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                                    PABCSystem.PABCSystem.Sleep(500);
                                    GraphABC.GraphABC.Circle(CircleCoord[b1].NullBasedArray[0],
                                        CircleCoord[b1].NullBasedArray[1], 20); //закрашиваем   
                                    maps.NullBasedArray[b1 - 1] = 2;
                                    p = 0;
                                    h = 1;
                                    if (three_in_line_array(b1) == 1)
                                    {
                                        GraphABC.GraphABC.TextOut(1, 1, "Какую фишку хотите забрать?");
                                        if (c % 2 == 0 && s1 == 0 && comp == 2)
                                        {
                                            int forVar415 = m;
                                            j3 = 1;
                                            if (j3 <= forVar415) while (true)
                                                {
                                                    int forVar416 = 24;
                                                    i = 1;
                                                    if (i <= forVar416) while (true)
                                                        {
                                                            if (maps.NullBasedArray[i - 1] == 1)
                                                            {
                                                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                                GraphABC.GraphABC.Circle(CircleCoord[i].NullBasedArray[0],
                                                                    CircleCoord[i].NullBasedArray[1], 20);
                                                                maps.NullBasedArray[i - 1] = 0;
                                                                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                                GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                                                break;
                                                            }
                                                            if (i == forVar416)
                                                                break;
                                                            i++;
                                                        }
                                                    if (j3 == forVar415)
                                                        break;
                                                    j3++;
                                                }
                                        }
                                    }
                                    break;
                                }

                                if (i2 == forVar410)
                                    break;
                                i2++;
                            }
                    }
                    // Fallback drop on the lowest-numbered empty point other than q, guarded by p
                    // == -1 so that only a piece in hand is placed.
                    if (h == 0)
                    {
                        int forVar398 = 24;
                        i = 1;
                        if (i <= forVar398)
                            while (true)
                            {
                                if (maps.NullBasedArray[i - 1] == 0 && p == -1 && i != q)
                                {
                                    GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                                    PABCSystem.PABCSystem.Sleep(500);
                                    GraphABC.GraphABC.Circle(CircleCoord[i].NullBasedArray[0], CircleCoord[i].NullBasedArray[1],
                                        20); //закрашиваем   
                                    maps.NullBasedArray[i - 1] = 2;
                                    p = 0;
                                    break;
                                }

                                if (i == forVar398)
                                    break;
                                i++;
                            }

                        // i is the landing point, or 24 when nothing was found.
                        if (three_in_line_array(i) == 1)
                        {
                            GraphABC.GraphABC.TextOut(1, 1, "Какую фишку хотите забрать?");
                            if (c % 2 == 0 && s1 == 0 && comp == 2)
                            {
                                int forVar399 = m;
                                j3 = 1;
                                if (j3 <= forVar399)
                                    while (true)
                                    {
                                        int forVar400 = 24;
                                        i = 1;
                                        if (i <= forVar400) while (true)
                                            {
                                                if (maps.NullBasedArray[i - 1] == 1)
                                                {
                                                    GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                    GraphABC.GraphABC.Circle(CircleCoord[i].NullBasedArray[0],
                                                        CircleCoord[i].NullBasedArray[1], 20);
                                                    maps.NullBasedArray[i - 1] = 0;
                                                    GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                                    GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                                    break;
                                                }
                                                if (i == forVar400)
                                                    break;
                                                i++;
                                            }
                                        if (j3 == forVar399)
                                            break;
                                        j3++;
                                    }
                            }
                            else if (c % 2 == 1 && s2 == 0 && comp == 1)
                            {
                                int forVar401 = 24;
                                i = 1;
                                if (i <= forVar401) while (true)
                                    {
                                        if (maps.NullBasedArray[i - 1] == 2)
                                        {
                                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                            GraphABC.GraphABC.Circle(CircleCoord[i].NullBasedArray[0],
                                                CircleCoord[i].NullBasedArray[1], 20);
                                            maps.NullBasedArray[i - 1] = 0;
                                            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                            GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                            break;
                                        }
                                        if (i == forVar401)
                                            break;
                                        i++;
                                    }
                            }
                        }
                    }
                }

                // The prompt for Player1 is written after every moving turn, whether or not a drop
                // happened.
                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
            }

            // q moves on by one on every call, wrapping from 24 to 1, so the next lift search
            // begins one point further on.
            if (q == 24) q = 1;
            else q++;

            // The computer's side is down to two pieces, so the human has won; in the comp 1 case
            // this runs inside the mirrored call, where t2 is the computer's total. The window is
            // cleared and filled with Player1's colour before the text is written.
            if (t2 == 2)
            {
                GraphABC.GraphABC.ClearWindow();
                // FloodFill from (1, 1) on the freshly cleared window colours the whole
                // background.
                GraphABC.GraphABC.FloodFill(1, 1, GraphABC.GraphABC.RGB(126, 78, 199));
                GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(126, 78, 199));
                GraphABC.GraphABC.SetFontColor(System.Drawing.Color.White);
                GraphABC.GraphABC.SetFontSize(60);
                // The message is split over two text lines in a size 60 font.
                PABCSystem.PABCSystem.Writeln("ВЫ");
                PABCSystem.PABCSystem.Write("ВЫИГРАЛИ");
            }
            else if (t1 == 2)
            {
                // The human's side is down to two pieces, so the computer has won; the screen is
                // shown in Player2's colour.
                GraphABC.GraphABC.ClearWindow();
                GraphABC.GraphABC.FloodFill(1, 1, GraphABC.GraphABC.RGB(63, 229, 21));
                GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
                GraphABC.GraphABC.SetFontSize(60);
                PABCSystem.PABCSystem.Writeln("ВЫИГРАЛ");
                PABCSystem.PABCSystem.Write("КОМПЬЮТЕР");
            }
        }

        /// <summary>
        /// Handles one click: it finds the point under the cursor, acts on what the click means in
        /// the current state, then advances c and calls CompStep when the new c makes it the
        /// computer's turn. With isdeletecircle set, it removes the clicked opponent piece and lets
        /// the computer reply. Otherwise, while m is 0, it places, lifts or drops a piece for the
        /// colour whose turn c shows and scores the landing point with three_in_line_array. A c--
        /// inside a branch cancels the c++ at the end, keeping the turn with the same player, as
        /// for a lift or for a click that did nothing.
        /// </summary>
        public static void MouseDown(int x, int y, int mb)
        {
            int i2;
            // This local q hides the field q used by CompStep; here it holds the clicked point, or
            // -1 when the click hit no point.
            int q = -1;
            int forVar405 = 24;
            i2 = 1;
            if (i2 <= forVar405) 
                while(true)
                {
                    // Hit test against every point: a squared distance below 401 means at most 20
                    // px from the centre, the drawn radius. A click at (30, 45) gives 4*4 + 4*4 =
                    // 32 for point 1 at (26, 41), a hit, while one at (50, 41) gives 576, a miss.
                    // Centres are at least 44 px apart, so at most one point matches.
                    if ((x - CircleCoord[i2].NullBasedArray[0]) * (x - CircleCoord[i2].NullBasedArray[0]) +
                        (y - CircleCoord[i2].NullBasedArray[1]) * (y - CircleCoord[i2].NullBasedArray[1]) < 401)
                    {
                        q = i2;
                    }
                    if (i2 == forVar405)
                        break;
                    i2++;
                }
            // Clicks off every point are ignored before anything is drawn or counted.
            if (q == -1) return;
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
            // A white pen and brush make the rectangle erase the previous message; the pen goes
            // back to black so circles drawn later keep black outlines.
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.White);
            GraphABC.GraphABC.Rectangle(1, 1, 400,
                18); //Закрашиваем квадрат, где выводятся надписи(сообщения для игроков)
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            // Removal mode: the human's last move scored a line while the opponent had nothing in
            // hand.
            if (isdeletecircle)
            {
                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                GraphABC.GraphABC.TextOut(1, 1, "Какую фишку хотите забрать?");
                // Here the human is Player2 (c even, computer not Player2) and removes a Player1
                // piece; the next branch has the human as Player1 removing a Player2 piece. c
                // still has the mover's parity because MouseDown took one off c when the line
                // scored.
                if (c % 2 == 0 && s1 == 0 && comp != 2)
                {
                    // Only the clicked point counts. If it holds an opponent piece, the point is
                    // cleared, c moves past the mover's turn, removal mode ends and p goes back to
                    // 0. With m = 1 the outer loop runs once and execution carries on below.
                    for (i2 = 1; i2 <= m; i2++)
                    {
                        for (q = 1; q <= 24; q++)
                        {
                            if ((x - CircleCoord[q].NullBasedArray[0]) * (x - CircleCoord[q].NullBasedArray[0]) +
                                (y - CircleCoord[q].NullBasedArray[1]) * (y - CircleCoord[q].NullBasedArray[1]) < 401)
                            {
                                if (maps.NullBasedArray[q - 1] == 1)
                                {
                                    GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                    GraphABC.GraphABC.Circle(CircleCoord[q].NullBasedArray[0],
                                        CircleCoord[q].NullBasedArray[1], 20);
                                    maps.NullBasedArray[q - 1] = 0;
                                    c++;
                                    isdeletecircle = false;
                                    p = 0;
                                    break;
                                }
                                // A click on an own or empty point returns with isdeletecircle
                                // still set, so the next click is again a removal choice.
                                return;
                            }
                        }
                    }
                }
                
                else if (c % 2 == 1 && s2 == 0 && comp != 1)
                {
                    // Mirror case: it is Player1's turn and Player2 has nothing in hand, so the
                    // clicked point must hold 2.
                    for (i2 = 1; i2 <= m; i2++)
                    {
                        for (q = 1; q <= 24; q++)
                        {
                            if ((x - CircleCoord[q].NullBasedArray[0]) * (x - CircleCoord[q].NullBasedArray[0]) +
                                (y - CircleCoord[q].NullBasedArray[1]) * (y - CircleCoord[q].NullBasedArray[1]) < 401)
                            {
                                if (maps.NullBasedArray[q - 1] == 2)
                                {
                                    GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                    GraphABC.GraphABC.Circle(CircleCoord[q].NullBasedArray[0],
                                        CircleCoord[q].NullBasedArray[1], 20);
                                    maps.NullBasedArray[q - 1] = 0;
                                    c++;
                                    isdeletecircle = false;
                                    p = 0;
                                    break;
                                }
                                return;
                            }
                        }
                    }
                }
                
                // The human has won if the computer's total is 2, which is t1 when the computer is
                // Player1 and t2 otherwise; the next test is the reverse case.
                if ((comp == 1 ? t1 : t2) == 2)
                {
                    GraphABC.GraphABC.ClearWindow();
                    GraphABC.GraphABC.FloodFill(1, 1, GraphABC.GraphABC.RGB(126, 78, 199));
                    GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(126, 78, 199));
                    GraphABC.GraphABC.SetFontColor(System.Drawing.Color.White);
                    GraphABC.GraphABC.SetFontSize(60);
                    PABCSystem.PABCSystem.Writeln("ВЫ");
                    PABCSystem.PABCSystem.Write("ВЫИГРАЛИ"); 
                    return;
                }
                else if ((comp == 1 ? t2 : t1) == 2)
                {
                    GraphABC.GraphABC.ClearWindow();
                    GraphABC.GraphABC.FloodFill(1, 1, GraphABC.GraphABC.RGB(63, 229, 21));
                    GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                    GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
                    GraphABC.GraphABC.SetFontSize(60);
                    PABCSystem.PABCSystem.Writeln("ВЫИГРАЛ");
                    PABCSystem.PABCSystem.Write("КОМПЬЮТЕР");
                    return;
                }
                // Otherwise the computer replies at once, c then moves past its turn, and m is
                // cleared. With m at 0, the same click then continues into the block below.
                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                CompStep();
                c++;
                m = 0;
            }
            // Normal moves are handled only while m is 0; a scoring move leaves m above 0 and sets
            // removal mode, so the following click goes to the branch above.
            if (m == 0)
            {
                int forVar406 = 24;
                i2 = 1;
                // The same hit test again: an acting branch breaks or returns with i2 on the
                // clicked point, otherwise the loop runs on to 24.
                if (i2 <= forVar406) while (true)
                    {
                        if ((x - CircleCoord[i2].NullBasedArray[0]) * (x - CircleCoord[i2].NullBasedArray[0]) +
                            (y - CircleCoord[i2].NullBasedArray[1]) * (y - CircleCoord[i2].NullBasedArray[1]) < 401)
                        {
                            // Player1 placing: it is Player1's turn, it has pieces in hand, and
                            // the computer is not playing it. An occupied point returns without
                            // changes, so Player1 must click again.
                            if (c % 2 == 1 && s1 > 0 && comp != 1)
                            {
                                if (maps.NullBasedArray[i2 - 1] == 0)
                                {
                                    GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(126, 78, 199));
                                    GraphABC.GraphABC.Circle(CircleCoord[i2].NullBasedArray[0],
                                        CircleCoord[i2].NullBasedArray[1], 20);
                                    // s1 falls here; t1 falls only when Player2 scores.
                                    s1--;
                                    GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                    GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
                                    GraphABC.GraphABC.TextOut(475, 30, s1);
                                    // maps is set before the scoring call after the loop, which
                                    // reads it.
                                    maps.NullBasedArray[i2 - 1] = 1;
                                    
                                }
                                else return;
                                break;
                            }
                            else
                            {
                                // Player2 placing, under the mirrored conditions.
                                if (c % 2 == 0 && s2 > 0 && comp != 2)
                                {
                                    if (maps.NullBasedArray[i2 - 1] == 0)
                                    {
                                        GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                                        GraphABC.GraphABC.Circle(CircleCoord[i2].NullBasedArray[0],
                                            CircleCoord[i2].NullBasedArray[1], 20);
                                        s2--;
                                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                        GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Black);
                                        GraphABC.GraphABC.TextOut(545, 30, s2);
                                        maps.NullBasedArray[i2 - 1] = 2;
                                    }
                                    else return;
                                    break;
                                }
                                else if (c % 2 == 1 && s1 == 0 && comp != 1)
                                {
                                    // Player1 moving takes two clicks. Clicking an own piece with
                                    // nothing in hand lifts it: the point is emptied and
                                    // remembered in k, p becomes -1, and c drops by one so the
                                    // final c++ leaves the turn with Player1. The next click on an
                                    // empty point other than k puts the piece down and resets p.
                                    // Any other click returns without change.
                                    GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                    GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                    if (maps.NullBasedArray[i2 - 1] == 1 && p != -1)
                                    {
                                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                        GraphABC.GraphABC.Circle(CircleCoord[i2].NullBasedArray[0],
                                            CircleCoord[i2].NullBasedArray[1], 20);
                                        maps.NullBasedArray[i2 - 1] = 0;
                                        // k keeps the origin so that the piece cannot be dropped
                                        // straight back there.
                                        k = i2;
                                        p = -1;
                                        // This c-- and the c++ at the end of MouseDown cancel out,
                                        // so Player1 still owes the drop.
                                        c--;
                                    }
                                    else if (maps.NullBasedArray[i2 - 1] == 0 && k != i2)
                                    {
                                        // p == -1 is required, so an empty point clicked with
                                        // nothing in hand is ignored.
                                        if (p == -1)
                                        {
                                            GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(126, 78, 199));
                                            GraphABC.GraphABC.Circle(CircleCoord[i2].NullBasedArray[0],
                                                CircleCoord[i2].NullBasedArray[1], 20);
                                            maps.NullBasedArray[i2 - 1] = 1;
                                            p = 0;
                                        }
                                        else
                                            return;
                                    }
                                    else return;

                                    GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                    GraphABC.GraphABC.TextOut(1, 1, "Игрок1, переставьте фишку!");
                                    break;
                                }
                                else if (c % 2 == 0 && s2 == 0 && comp != 2)
                                {
                                    // Player2 moving: clicking an own piece lifts it and takes one
                                    // off c, and an empty point other than k receives the lifted
                                    // piece while p is -1.
                                    GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                    GraphABC.GraphABC.TextOut(1, 1, "Игрок2, переставьте фишку!");
                                    if (maps.NullBasedArray[i2 - 1] == 2)
                                    {
                                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                                        GraphABC.GraphABC.Circle(CircleCoord[i2].NullBasedArray[0],
                                            CircleCoord[i2].NullBasedArray[1], 20);
                                        maps.NullBasedArray[i2 - 1] = 0;
                                        c--;
                                        
                                        k = i2;
                                        p = -1;
                                    }
                                    else if (maps.NullBasedArray[i2 - 1] == 0 && k != i2)
                                    {
                                        if (p == -1)
                                        {
                                            GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.RGB(63, 229, 21));
                                            GraphABC.GraphABC.Circle(CircleCoord[i2].NullBasedArray[0],
                                                CircleCoord[i2].NullBasedArray[1], 20);
                                            maps.NullBasedArray[i2 - 1] = 2;
                                            p = 0;
                                        }
                                        else
                                            return;
                                    }
                                    
                                    
                                    // A click on a Player1 piece also takes one off c, so the turn
                                    // does not pass.
                                    if (maps.NullBasedArray[i2 - 1] == 1)
                                    {
                                        c--;
                                    }
                                    break;
                                }
                            }
                        }
                        // Reached at i2 = 24 only when no branch acted on the click, because every
                        // acting branch breaks or returns earlier. The c-- cancels the c++ below,
                        // so the turn stays put.
                        if (i2 == 24)
                        {
                            c--;
                        }
                        if(i2==forVar406)
                            break;
                        i2++;   
                    }
                // i2 is the clicked point when a branch acted, else 24. A lift leaves its point
                // empty, so scoring finds nothing there. A result of 1 starts removal mode, takes
                // one off c so the mover keeps the turn for the removal click, and sets p to -1
                // until the removal puts it back to 0.
                if (three_in_line_array(i2) == 1)
                {
                    GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.White);
                    GraphABC.GraphABC.TextOut(1, 1, "Какую фишку хотите забрать?");
                    isdeletecircle = true;
                    c--;
                    p = -1;
                }
            }
            // Passes the turn. For example, Player1 places with c = 1, c becomes 2, and with comp
            // 2 CompStep plays Player2 at once; the c++ inside that branch then brings c to 3 for
            // Player1's next click.
            c++;
            // Computer as Player1: at the start, with comp 1 and c = 1, a click on any point
            // matches no branch. The c-- at 24 and this c++ leave c at 1, so the computer makes
            // the first move here, and c then goes to 2 for the human.
            if (c % 2 == 1 && comp == 1)
            {
                CompStep();
                c++;
                m = 0;}
            // Computer as Player2, after the human's move made c even; m is cleared so that the
            // next click is handled as a normal move.
            if (c % 2 == 0 && comp == 2)
            {
                CompStep();
                m = 0;
                c++;
            }
        }


        public static void Play()//передаёт щелчки мыши в MouseDown и ждёт конца игры
        {
            GraphABC.GraphABC.OnMouseDown = MouseDown;
            // The empty loop keeps __Main__, and with it Main's module finalisation, from running
            // on while MouseDown handles clicks; it ends only once t1 and t2 are both 2 or lower.
            while (t1 > 2 || t2 > 2)
            {

            }
        }

        /// <summary>
        /// Sets up a new game: it reads comp, clears the window, gives each side 9 pieces in hand
        /// and 9 in all, starts c at 1 so that Player1 acts first, then fills the tables, draws the
        /// board and waits in Play.
        /// </summary>
        public static void __Main__()
        {
            PABCSystem.PABCSystem.Writeln("Введите 2,чтобы компьютер ходил вторым");
            // comp 2 makes the computer Player2 and 1 makes it Player1. With any other value,
            // MouseDown's turn checks never call CompStep and both colours' click branches are
            // open, so two people can play.
            PABCSystem.PABCSystem.Read(ref comp);
            GraphABC.GraphABC.ClearWindow();
            t1 = 9;
            t2 = 9;
            s1 = 9;
            s2 = 9;
            // c starts at 1, which is odd, so Player1 acts first; p = 0 below means no piece is in
            // hand.
            c = 1;
            e = 0;
            m = 0;
            isdeletecircle = false;
            p = 0;
            // The tables come first because tablo draws circles from CircleCoord and MouseDown's
            // hit test reads it; Play comes last because it does not return while the game runs.
            WriteCentreCoordinates();
            tablo();
            Play();
        }

    }
}
