/*
 * Places six pieces on the shared board and prints each piece's destinations and capture scores
 * for its own side, with Red at the bottom. It then makes a rook capture and undoes it to show the
 * board restored. Main writes straight into EngineProperty.Map, which GoMove and CancleMove also
 * change, so every printed square reads that one board.
 */
using System;
using System.Collections.Generic;
using EvilGeniusChessEngine;

namespace Example {
    public static class Program {
        public static void Main() {
            byte[] map = EngineProperty.Map.map;
            // Red is at the bottom (rows 8 to 12) and Black at the top (rows 3 to 7).
            map[0xc3] = Piece.Red + Piece.r;
            map[0xa8] = Piece.Red + Piece.c;
            map[0x78] = Piece.Red + Piece.p;
            map[0x37] = Piece.Black + Piece.k;
            map[0x58] = Piece.Black + Piece.n;
            map[0x93] = Piece.Black + Piece.p;
            // All 256 squares are scanned; only the six squares written above hold a piece.
            for (int pos = 0; pos < 256; pos++) {
                if (map[pos] != 0) {
                    PrintMoves(pos, PieceHelper.GetPieceColor(map[pos]));
                }
            }
            int[] goBackData = MoveHelper.GoMove(MoveHelper.GetMove(0xc3, 0x93));
            Console.WriteLine($"rook c3x93: square c3 holds {map[0xc3]}, square 93 holds {map[0x93]}");
            // CancleMove takes the array GoMove returned; afterwards c3 again holds the red rook
            // (8 + 5 = 13) and 93 the black pawn (16 + 7 = 23).
            MoveHelper.CancleMove(goBackData);
            Console.WriteLine($"undone:     square c3 holds {map[0xc3]}, square 93 holds {map[0x93]}");
        }

        private static void PrintMoves(int pos, byte nowPlay) {
            var noEatMoves = new List<int>();
            var eatMoves = new List<int>();
            // A move packs start and destination into one int, e.g. GetMove(0xc3, 0x93) gives
            // 0xc393, so any move of two squares below 256 indexes this 0x10000 table.
            var eatSortTable = new int[0x10000];
            GetMoves.GetMoveList(EngineProperty.Map, pos, nowPlay, Piece.Red, ref noEatMoves, ref eatMoves, ref eatSortTable);
            string side = nowPlay == Piece.Red ? "red" : "black";
            string quiet = string.Join(" ", noEatMoves.ConvertAll(move => $"{MoveHelper.GetStartPosAndToPos(move)[1]:x2}"));
            string captures = string.Join(" ", eatMoves.ConvertAll(move => $"{MoveHelper.GetStartPosAndToPos(move)[1]:x2}({eatSortTable[move]})"));
            Console.WriteLine($"{side} piece {EngineProperty.Map.map[pos]} on {pos:x2}: quiet {quiet}; captures {captures}");
        }
    }
}
