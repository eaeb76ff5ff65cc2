/*
 * Tests drive the game through Program's static fields and its MouseDown handler. Each test starts
 * from a fresh game built by the constructor, lays out pieces with Put, adjusts counters by hand,
 * then clicks point centres and checks board cells and counters. All the state is static and
 * shared, so NewGame must replace every array and reset every counter, and tests must run one at a
 * time. Point numbers start at 1, while maps is indexed from 0.
 */
using System.Linq;
using Xunit;
using Мельница;
using static Мельница.Program;

// Program's state is static: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace galdeVia.Tests
{
    public class GameTests
    {
        //новая игра, как её начинают Main и __Main__, когда компьютер ходит вторым
        public GameTests() => NewGame();

        /// <summary>
        /// Fresh arrays drop every piece and every mill flag left by an earlier test. comp = 2
        /// makes the computer play as player 2. s1 and s2 count pieces still to place, and t1 and
        /// t2 count pieces still in the game.
        /// </summary>
        private static void NewGame()
        {
            _3NumInLine = new aray60();
            CircleCoord = new aray24();
            three_in_line = new aray60();
            maps = new map24();
            mapsA_flag = new aray40();
            comp = 2;
            t1 = 9;
            t2 = 9;
            s1 = 9;
            s2 = 9;
            c = 1;
            m = 0;
            isdeletecircle = false;
            p = 0;
            q = 0;
            k = 0;
            WriteCentreCoordinates();
            tablo();
        }

        //всё поставлено; компьютер поднимает первую свою фишку, начиная с точки q
        private static void MovingPhase(int piecesOf1, int piecesOf2)
        {
            // Zero stock means only moves remain. t1 and t2 must equal the pieces the test then
            // lays out with Put.
            s1 = 0;
            s2 = 0;
            t1 = piecesOf1;
            t2 = piecesOf2;
            q = 1;
        }

        /// <summary>
        /// CircleCoord row n holds x in index 0 and y in index 1 for point n.
        /// </summary>
        private static void Click(int point) =>
            MouseDown(CircleCoord[point].NullBasedArray[0], CircleCoord[point].NullBasedArray[1], 1);

        private static void Put(int player, params int[] points)
        {
            // Put writes cells only and leaves every counter as it is, so a test sets s and t
            // itself when they must agree with the board.
            foreach (int point in points) maps.NullBasedArray[point - 1] = player;
        }

        private static int At(int point) => maps.NullBasedArray[point - 1];

        /// <summary>
        /// Scans all 24 cells, including the empty ones.
        /// </summary>
        private static int Count(int player) => maps.NullBasedArray.Count(x => x == player);

        [Fact]
        public void A_click_off_the_points_or_on_a_taken_point_changes_nothing()
        {
            Click(1);
            // The clone is a snapshot; comparing against the live array would always pass.
            int[] board = (int[])maps.NullBasedArray.Clone();
            int[] counters = { s1, s2, t1, t2, c };

            MouseDown(220, 233, 1); //середина поля
            Click(1);
            Click(2);

            Assert.Equal(board, maps.NullBasedArray);
            Assert.Equal(counters, new[] { s1, s2, t1, t2, c });
        }

        [Fact]
        public void Placing_puts_a_piece_of_player_1_and_the_computer_replies_with_one()
        {
            Click(5);

            Assert.Equal(1, At(5));
            Assert.Equal(1, Count(1));
            Assert.Equal(1, Count(2));
            Assert.Equal(8, s1);
            Assert.Equal(8, s2);
            // c is odd again, so after the reply it is player 1's turn.
            Assert.Equal(1, c % 2);
        }

        [Fact]
        public void While_placing_the_computer_completes_its_own_line_else_blocks_player_1()
        {
            Put(2, 4, 5);
            Put(1, 9);
            // The computer holds 4 and 5, so it completes 3-4-5 at 3 instead of blocking 11.
            // Without that pair, as in the next game, it blocks at 11.
            Click(10); //Игрок 1 грозит линией 10-9-11
            Assert.Equal(2, At(3));
            Assert.Equal(0, At(11));

            NewGame();
            Put(1, 9);
            Click(10);
            Assert.Equal(2, At(11));

            NewGame(); //компьютер ходит первым, за Игрока 1
            comp = 1;
            Put(1, 4, 5);
            Click(10); //щелчок отдаёт ход компьютеру
            Assert.Equal(1, At(3));
            Assert.Equal(0, At(10));
            // t2 falls from 9 to 8.
            Assert.Equal(8, t2); //мельница 3-4-5 засчитана против Игрока 2
            Assert.Equal(0, c % 2);
        }

        [Fact]
        public void A_mill_while_the_computer_still_places_takes_one_from_its_stock_once()
        {
            Put(1, 1, 2);
            Put(2, 12, 14);
            // Both sides have already placed two pieces, which matches the two cells each set by
            // Put.
            s1 = 7;
            s2 = 7;

            Click(3);
            Assert.Equal(8, t2);
            Assert.Equal(5, s2); //одна за мельницу, одну компьютер поставил

            // A repeat check of the same mill must not take a second piece from the stock.
            Assert.Equal(0, three_in_line_array(3)); //та же мельница при следующей проверке
            Assert.Equal(8, t2);
            Assert.Equal(5, s2);
        }

        [Fact]
        public void A_mill_with_nothing_left_to_place_removes_a_piece_by_click_or_by_the_computer_itself()
        {
            MovingPhase(4, 4);
            Put(1, 1, 2, 9, 22);
            Put(2, 12, 13, 17, 18);

            // With s2 at 0 there is no stock to take from, so the mill sets isdeletecircle and
            // waits for a click on one of the computer's pieces.
            Click(9);
            Click(3); //мельница 1-2-3
            Assert.True(isdeletecircle);
            Assert.Equal(4, Count(2));

            Click(13); //компьютер поднимает 12 и ставит мельницу 17-18-19
            Assert.Equal(0, At(13));
            Assert.Equal(0, At(12));
            Assert.Equal(2, At(19));
            // The computer's mill removes player 1's piece at 1, which leaves three pieces on each
            // side.
            Assert.Equal(0, At(1));
            Assert.Equal(3, Count(1));
            Assert.Equal(3, Count(2));
            Assert.Equal(3, t1);
            Assert.Equal(3, t2);
        }

        [Fact]
        public void In_the_moving_phase_player_1_moves_a_piece_then_the_computer_moves_one()
        {
            MovingPhase(3, 3);
            Put(1, 1, 5, 15);
            Put(2, 12, 21, 24);

            Click(1);
            Assert.Equal(0, At(1));
            Assert.Equal(1, c % 2);

            Click(6); //компьютер поднимает 12 и закрывает линию 5-6-7
            Assert.Equal(1, At(6));
            Assert.Equal(0, At(12));
            Assert.Equal(2, At(7));
            Assert.Equal(3, Count(1));
            Assert.Equal(3, Count(2));
            Assert.Equal(1, c % 2);
        }

        [Fact]
        public void The_mill_that_leaves_the_computer_two_pieces_ends_the_game()
        {
            MovingPhase(3, 3);
            Put(1, 1, 2, 9);
            Put(2, 12, 14, 21);

            Click(9);
            // Removing 12 leaves the computer two pieces, t2 = 2.
            Click(3);
            Click(12);

            Assert.Equal(2, t2);
            Assert.Equal(0, At(12));
            Assert.Equal(2, At(14)); //компьютер больше не ходит
            Assert.Equal(2, At(21));
        }

        [Fact]
        public void Three_in_line_array_counts_a_mill_against_the_other_side_and_asks_no_removal_off_its_turn()
        {
            MovingPhase(9, 9);
            Put(1, 1, 2, 3);
            Put(2, 4, 5, 17, 18, 19);

            c = 2; //ход компьютера
            Assert.Equal(0, three_in_line_array(3));
            Assert.Equal(8, t2);
            Assert.Equal(9, t1);

            // With c odd, the computer's mill 17-18-19 is counted against t1.
            c = 1; //ход Игрока 1
            Assert.Equal(0, three_in_line_array(18));
            Assert.Equal(8, t1);
            Assert.Equal(8, t2);
        }
    }
}
