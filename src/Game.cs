/*
 * Moves are packed into one int, with the origin square shifted up by eight bits and the target
 * square in the low eight bits. A square splits into row and column as pos / 16 and pos % 16.
 * GetMoveList reads a Map and looks at the piece on one square. If that piece belongs to the side
 * to move, it appends quiet moves and captures to lists the caller owns, and scores each capture
 * in eatSortTable from a position-value table. GoMove and CancleMove work on the shared
 * EngineProperty.Map board instead: GoMove returns a four-entry undo record, and CancleMove writes
 * that record back.
 */
using System.Collections.Generic;

namespace EvilGeniusChessEngine {
    /// <summary>
    /// All three helpers act on the single static board EngineProperty.Map.map, not on a board
    /// passed in, so they change whatever position that field holds at the time of the call.
    /// </summary>
    public static class MoveHelper {
        /// <summary>
        /// 获取走法
        /// </summary>
        public static int GetMove(int startPos, int toPos) {
            // Shifting by 8 puts startPos above the target, so start 0x36 and target 0x46 give
            // 0x3646 (13894). The value only splits back cleanly when toPos lies in 0 to 255,
            // because a larger or negative toPos spills into the high bits.
            return (startPos << 8) + toPos;
        }
        /// <summary>
        /// 获取开始位置和终止位置
        /// </summary>
        public static int[] GetStartPosAndToPos(int move) {
            // This reverses GetMove: the shift recovers the origin and the 0xff mask keeps the low
            // eight bits as the target, so 0x3646 splits into 0x36 and 0x46. Each call returns a
            // new two-element array.
            return new int[2] { move >> 8, move & 0xff };
        }
        /// <summary>
        /// 取消上一个走法
        /// </summary>
        public static void CancleMove(int[] lastGoInformation) {
            // Expects the array that GoMove returned: entries 0 and 1 are the origin square and
            // its old piece, and entries 2 and 3 are the target square and whatever stood there
            // before. When several moves have been played, apply their records newest first, or a
            // square may be given a piece from an older position.
            EngineProperty.Map.map[lastGoInformation[0]] = (byte)lastGoInformation[1];
            EngineProperty.Map.map[lastGoInformation[2]] = (byte)lastGoInformation[3];
        }
        /// <summary>
        /// 走一步
        /// </summary>
        public static int[] GoMove(int move) {
            var startPosAndToPos = GetStartPosAndToPos(move);
            int fromPos = startPosAndToPos[0];
            int toPos = startPosAndToPos[1];
            // The record is taken before either square changes, so entry 3 keeps any piece the
            // move captures, and entry 1 keeps the moving piece so that CancleMove can put it
            // back.
            int[] goBackData = new int[4] { fromPos, EngineProperty.Map.map[fromPos], toPos, EngineProperty.Map.map[toPos] };
            // The moving piece is copied from the saved value, then the origin is set to 0, the
            // value the generator treats as an empty square. The move is applied as given, with no
            // check that it is legal.
            EngineProperty.Map.map[toPos] = (byte)goBackData[1];
            EngineProperty.Map.map[fromPos] = 0;
            // Hand this record to CancleMove to revert exactly these two squares.
            return goBackData;
        }
    }

    public static class FortTable {
        /// <summary>
        /// Two rows of nine square indices. Read as row in the high hex digit and column in the low
        /// one, the first row covers rows 3 to 5 and the second covers rows 10 to 12, both in
        /// columns 6 to 8. This matches the pos / 16 and pos % 16 split used by the generator.
        /// </summary>
        public static int[,] Fort = new int[,] {
            {0x36,0x37,0x38,0x46,0x47,0x48,0x56,0x57,0x58},
            {0xa6,0xa7,0xa8,0xb6,0xb7,0xb8,0xc6,0xc7,0xc8}
        };
    }

    /// <summary>
    /// Every field is static and mutable, so all code in the process, including anything run on
    /// ThinkThread, shares one copy. The class has no methods, so resetting these values and lists
    /// between searches is left to the callers.
    /// </summary>
    public static class SearchProperty {
        public static bool IsEndGame = false;//对局是否已经终局

        public static int NowBestMove = 0;//当前最佳走法
        public static int NowPonderMove = 0;//提示走法
        public static int NowUseTime = 0;//当前搜索使用的时间
        public static int NowDepth = 0;//当前搜索的深度
        public static int NowSearchNodes = 0;//正在搜索的节点
        public static int NowScore = 0;//正在搜索的局面分数

        public static System.Threading.Thread ThinkThread = null;//计算线程
        public static List<int> PVList = new List<int>();
        public static List<int> LastLayerPVList = new List<int>();
        public static List<int> LastLayerKillerList = new List<int>();//上一层的杀手启发表
        public static List<string> GameMoveList = new List<string>();//局面走法列表
        public static string NowThinkInfo = "";//当前思考到的叶子节点的信息
    }

    /// <summary>
    /// GetMoveList keeps no state of its own and writes only into the lists and the array it is
    /// given.
    /// </summary>
    public static class GetMoves {
        /// <summary>
        /// 获取某个位置的走法列表
        /// </summary>
        public static void GetMoveList(Map map, int pos, byte nowPlay, byte nowDown, ref List<int> noEatMoves, ref List<int> eatMoves, ref int[] eatSortTable) {
            // Moves are appended and never cleared, so a caller can gather moves for many squares
            // into the same lists. eatSortTable is indexed by the packed move, so it needs an
            // entry for every value up to 255 * 256 + 255, which is 65536 entries. A later write
            // for the same move replaces the earlier score.
            byte piece = map.map[pos];
            byte pieceColor = PieceHelper.GetPieceColor(piece);
            byte pieceType = PieceHelper.GetPieceType(piece, pieceColor);
            // This is true when the side to move is the side at the bottom. It only chooses whether
            // the squares are mirrored for the position-value lookup.
            bool nowPlayDown = nowDown == nowPlay;
            // A piece of the side not to move produces nothing, and the lists and table are left
            // unchanged.
            if (pieceColor == nowPlay) { //驱动棋子走棋
                if (pieceType == Piece.p) {
                    if (pieceColor == nowDown) {
                        // 131 is 0x83, row 8 column 3, so every square of rows 0 to 7 and row 8
                        // columns 0 to 2 lies below it. On those squares each ccPawnDelta step is
                        // tried. On higher squares only a single step to the row above is allowed.
                        if (pos < 131) {
                            for (int i = 0; i < DeltaTable.ccPawnDelta.Length; i++) {
                                var toPos = pos + DeltaTable.ccPawnDelta[i];
                                var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                                var move = MoveHelper.GetMove(pos, toPos);
                                // CheckIsMyPiece code 0 is taken as an open square and 2 as a
                                // capturable piece; any other code adds no move.
                                if (checkResult == 0) {
                                    noEatMoves.Add(move);
                                    continue;
                                }
                                else if (checkResult == 2) {
                                    eatMoves.Add(move);
                                    // Example: with nowPlayDown true, a target of 0x46 (row 4, column
                                    // 6) is looked up as row 11, which is 0xb6. The origin is
                                    // mirrored the same way.
                                    eatSortTable[move] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - toPos / 16) * 16 + toPos % 16 : toPos] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                                    continue;
                                }
                            }
                        }
                        else {
                            // Only the straight step to the row above (index minus 16) is tried on
                            // this side of the threshold.
                            var toPos = pos - 16;
                            var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                            var move = MoveHelper.GetMove(pos, toPos);
                            if (checkResult == 0) {
                                noEatMoves.Add(move);
                            }
                            else if (checkResult == 2) {
                                eatMoves.Add(move);
                                // The score is the table value of the target minus that of the
                                // origin for this piece type, so moving from a square worth 12 to
                                // one worth 20 stores 8. The captured piece does not enter the
                                // sum. The table row is pieceType - 1, so type values must start
                                // at 1.
                                eatSortTable[move] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - toPos / 16) * 16 + toPos % 16 : toPos] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                            }
                        }
                    }
                    else {
                        // This mirrors the bottom side. 123 is 0x7b, row 7 column 11, so all of
                        // rows 8 to 15 lie above it. The deltas are subtracted instead of added,
                        // so each step points the opposite way from the bottom side's.
                        if (pos > 123) {
                            for (int i = 0; i < DeltaTable.ccPawnDelta.Length; i++) {
                                var toPos = pos - DeltaTable.ccPawnDelta[i];
                                var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                                var move = MoveHelper.GetMove(pos, toPos);
                                if (checkResult == 0) {
                                    noEatMoves.Add(move);
                                    continue;
                                }
                                else if (checkResult == 2) {
                                    eatMoves.Add(move);
                                    eatSortTable[move] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - toPos / 16) * 16 + toPos % 16 : toPos] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                                    continue;
                                }
                                else {
                                    continue;
                                }
                            }
                        }
                        else {
                            // Below the threshold the top side's pawn may only step one row down
                            // (index plus 16).
                            var toPos = pos + 16;
                            var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                            var move = MoveHelper.GetMove(pos, toPos);
                            if (checkResult == 0) {
                                noEatMoves.Add(move);
                            }
                            else if (checkResult == 2) {
                                eatMoves.Add(move);
                                eatSortTable[move] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - toPos / 16) * 16 + toPos % 16 : toPos] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                            }
                        }
                    }
                }
                else if (pieceType == Piece.c) {
                    #region cannon
                    //----东
                    int k = 16;
                    // k grows by one step after each empty square, and each of those squares
                    // becomes a quiet move. The loop ends only on a nonzero code, so the board
                    // must yield one before pos + k leaves the array.
                    while (true) {
                        var toPos = pos + k;
                        var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                        var move = MoveHelper.GetMove(pos, toPos);
                        if (checkResult == 0) {
                            noEatMoves.Add(move);
                            k += 16;
                            continue;
                        }
                        else if (checkResult == 3) { //have board,can't move or eat.
                            break;
                        }
                        // Any code other than 0 and 3, including 2, makes toPos the screen. The
                        // scan then carries on past it in the same direction. Empty squares are
                        // skipped without adding moves, the first code 2 beyond the screen is the
                        // only capture, and any other code ends the scan with nothing added.
                        for (int l = toPos + 16; ; l += 16) {
                            var checkResult2 = PieceHelper.CheckIsMyPiece(map.map, pos, l);
                            var move2 = MoveHelper.GetMove(pos, l);
                            if (checkResult2 == 2) {
                                // Traced for k = 16 from 0x55: codes 0 at 0x65, 1 at 0x75, 0 at
                                // 0x85 and 2 at 0x95 give the quiet move 0x5565 and the capture
                                // 0x5595. Nothing is added at the screen itself.
                                eatMoves.Add(move2);
                                eatSortTable[move2] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - l / 16) * 16 + l % 16 : l] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                                break;
                            }
                            else if (checkResult2 == 0) {
                                continue;
                            }
                            else {
                                break;
                            }
                        }
                        // The screen scan runs at most once per direction; this break leaves the
                        // direction whatever the inner loop found.
                        break;
                    }
                    //----北
                    k = -16;
                    // This repeats the same scan with k stepping by -16. The two blocks after it
                    // step by -1 and +1, which moves along a row instead of between rows.
                    while (true) {
                        var toPos = pos + k;
                        var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                        var move = MoveHelper.GetMove(pos, toPos);
                        if (checkResult == 0) {
                            noEatMoves.Add(move);
                            k -= 16;
                            continue;
                        }
                        else if (checkResult == 3) {
                            break;
                        }
                        for (int l = toPos - 16; ; l -= 16) {
                            var checkResult2 = PieceHelper.CheckIsMyPiece(map.map, pos, l);
                            var move2 = MoveHelper.GetMove(pos, l);
                            if (checkResult2 == 2) {
                                eatMoves.Add(move2);
                                eatSortTable[move2] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - l / 16) * 16 + l % 16 : l] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                                break;
                            }
                            else if (checkResult2 == 0) {
                                continue;
                            }
                            else {
                                break;
                            }
                        }
                        break;
                    }
                    //----西
                    k = -1;
                    while (true) {
                        var toPos = pos + k;
                        var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                        var move = MoveHelper.GetMove(pos, toPos);
                        if (checkResult == 0) {
                            noEatMoves.Add(move);
                            k -= 1;
                            continue;
                        }
                        else if (checkResult == 3) {
                            break;
                        }
                        // With a step of one, the index moves along the row, so a nonzero code
                        // must appear before the scan runs off the row's end into the next row.
                        for (int l = toPos - 1; ; --l) {
                            var checkResult2 = PieceHelper.CheckIsMyPiece(map.map, pos, l);
                            var move2 = MoveHelper.GetMove(pos, l);
                            if (checkResult2 == 2) {
                                eatMoves.Add(move2);
                                eatSortTable[move2] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - l / 16) * 16 + l % 16 : l] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                                break;
                            }
                            else if (checkResult2 == 0) {
                                continue;
                            }
                            else {
                                break;
                            }
                        }
                        break;
                    }
                    //----南
                    k = 1;
                    while (true) {
                        var toPos = pos + k;
                        var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                        var move = MoveHelper.GetMove(pos, toPos);
                        if (checkResult == 0) {
                            noEatMoves.Add(move);
                            k += 1;
                            continue;
                        }
                        else if (checkResult == 3) {
                            break;
                        }
                        for (int l = toPos + 1; ; ++l) {
                            var checkResult2 = PieceHelper.CheckIsMyPiece(map.map, pos, l);
                            var move2 = MoveHelper.GetMove(pos, l);
                            if (checkResult2 == 2) {
                                eatMoves.Add(move2);
                                eatSortTable[move2] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - l / 16) * 16 + l % 16 : l] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                                break;
                            }
                            else if (checkResult2 == 0) {
                                continue;
                            }
                            else {
                                break;
                            }
                        }
                        break;
                    }
                    #endregion
                }
                else if (pieceType == Piece.r) {
                    #region rook
                    //---东
                    int k = 16;
                    // Unlike the cannon, a rook slide captures the first piece it meets when the
                    // code is 2 and stops on any other nonzero code, so no screen scan is made.
                    while (true) {
                        var toPos = pos + k;
                        var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                        var move = MoveHelper.GetMove(pos, toPos);
                        if (checkResult == 0) {
                            noEatMoves.Add(move);
                            k += 16;
                            continue;
                        }
                        else if (checkResult == 2) {
                            eatMoves.Add(move);
                            eatSortTable[move] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - toPos / 16) * 16 + toPos % 16 : toPos] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                            break;
                        }
                        else {
                            break;
                        }
                    }
                    //---北
                    k = -16;
                    while (true) {
                        var toPos = pos + k;
                        var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                        var move = MoveHelper.GetMove(pos, toPos);
                        if (checkResult == 0) {
                            noEatMoves.Add(move);
                            k -= 16;
                            continue;
                        }
                        else if (checkResult == 2) {
                            eatMoves.Add(move);
                            eatSortTable[move] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - toPos / 16) * 16 + toPos % 16 : toPos] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                            break;
                        }
                        else {
                            break;
                        }
                    }
                    //---西
                    k = -1;
                    while (true) {
                        var toPos = pos + k;
                        var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                        var move = MoveHelper.GetMove(pos, toPos);
                        if (checkResult == 0) {
                            noEatMoves.Add(move);
                            k -= 1;
                            continue;
                        }
                        else if (checkResult == 2) {
                            eatMoves.Add(move);
                            eatSortTable[move] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - toPos / 16) * 16 + toPos % 16 : toPos] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                            break;
                        }
                        else {
                            break;
                        }
                    }
                    //---南
                    k = 1;
                    while (true) {
                        var toPos = pos + k;
                        var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                        var move = MoveHelper.GetMove(pos, toPos);
                        if (checkResult == 0) {
                            noEatMoves.Add(move);
                            k += 1;
                            continue;
                        }
                        else if (checkResult == 2) {
                            eatMoves.Add(move);
                            eatSortTable[move] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - toPos / 16) * 16 + toPos % 16 : toPos] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                            break;
                        }
                        else {
                            break;
                        }
                    }
                    #endregion
                }
                else if (pieceType == Piece.n) {
                    #region knight
                    // For each of the four directions i, the square pos + ccKingDelta[i] must be
                    // empty (0) before either target, pos + ccKnightDelta[i, 0] or pos +
                    // ccKnightDelta[i, 1], is checked.
                    for (int i = 0; i < 4; i++) {
                        for (int j = 0; j < 2; j++) {
                            var toPos = pos + DeltaTable.ccKnightDelta[i, j];
                            // The test does not depend on j, so both targets of direction i pass
                            // or fail it together. A blocked direction never calls CheckIsMyPiece.
                            if (map.map[pos + DeltaTable.ccKingDelta[i]] == 0) {
                                var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                                var move = MoveHelper.GetMove(pos, toPos);
                                if (checkResult == 0) {
                                    noEatMoves.Add(move);
                                    continue;
                                }
                                else if (checkResult == 2) {
                                    eatMoves.Add(move);
                                    eatSortTable[move] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - toPos / 16) * 16 + toPos % 16 : toPos] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                                    continue;
                                }
                                else {
                                    continue;
                                }
                            }
                        }
                    }
                    #endregion
                }
                else if (pieceType == Piece.b) {
                    // Each target pos + ccBishopDelta[i] is allowed only if it lies in the owner's
                    // range of indices and the square pos + ccAdvisorDelta[i] is empty. Otherwise
                    // that direction adds nothing.
                    for (int i = 0; i < 4; i++) {
                        var toPos = pos + DeltaTable.ccBishopDelta[i];
                        // For the bottom side the target must be above 131 (0x83, row 8 column 3).
                        // For the other side it must be below 123 (0x7b, row 7 column 11). This
                        // keeps the two sides on opposite sets of rows.
                        if (pieceColor == nowDown && toPos > 131) {
                            if (map.map[pos + DeltaTable.ccAdvisorDelta[i]] == 0) {
                                var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                                var move = MoveHelper.GetMove(pos, toPos);
                                if (checkResult == 0) {
                                    noEatMoves.Add(move);
                                    continue;
                                }
                                else if (checkResult == 2) {
                                    eatMoves.Add(move);
                                    eatSortTable[move] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - toPos / 16) * 16 + toPos % 16 : toPos] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                                    continue;
                                }
                                else {
                                    continue;
                                }
                            }
                        }
                        else if (pieceColor != nowDown && toPos < 123) {
                            if (map.map[pos + DeltaTable.ccAdvisorDelta[i]] == 0) {
                                var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                                var move = MoveHelper.GetMove(pos, toPos);
                                if (checkResult == 0) {
                                    noEatMoves.Add(move);
                                    continue;
                                }
                                else if (checkResult == 2) {
                                    eatMoves.Add(move);
                                    eatSortTable[move] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - toPos / 16) * 16 + toPos % 16 : toPos] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                                    continue;
                                }
                                else {
                                    continue;
                                }
                            }
                        }
                    }
                }
                else if (pieceType == Piece.a) {
                    for (int i = 0; i < 4; i++) {
                        var toPos = pos + DeltaTable.ccAdvisorDelta[i];
                        // A target is kept only where CheckTable.ccInFort holds 1. The test
                        // ignores colour, so either side's piece may move to any square that table
                        // marks.
                        if (CheckTable.ccInFort[toPos] == 1) {
                            var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                            var move = MoveHelper.GetMove(pos, toPos);
                            if (checkResult == 0) {
                                noEatMoves.Add(move);
                                continue;
                            }
                            else if (checkResult == 2) {
                                eatMoves.Add(move);
                                eatSortTable[move] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - toPos / 16) * 16 + toPos % 16 : toPos] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                                continue;
                            }
                            else {
                                continue;
                            }
                        }
                    }
                }
                else if (pieceType == Piece.k) {
                    // This works like the block above, but the one-square steps come from
                    // ccKingDelta, and the targets are limited by the same ccInFort table.
                    for (int i = 0; i < 4; i++) {
                        var toPos = pos + DeltaTable.ccKingDelta[i];
                        if (CheckTable.ccInFort[toPos] == 1) {
                            var checkResult = PieceHelper.CheckIsMyPiece(map.map, pos, toPos);
                            var move = MoveHelper.GetMove(pos, toPos);
                            if (checkResult == 0) {
                                noEatMoves.Add(move);
                                continue;
                            }
                            else if (checkResult == 2) {
                                eatMoves.Add(move);
                                eatSortTable[move] = PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - toPos / 16) * 16 + toPos % 16 : toPos] - PosValueTable.PiecePosValue[pieceType - 1, nowPlayDown ? (15 - pos / 16) * 16 + pos % 16 : pos];
                                continue;
                            }
                            else {
                                continue;
                            }
                        }
                    }
                }
            }
        }
    }
}
