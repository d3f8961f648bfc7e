/*
 * Exercises move packing, making and undoing moves, and per-piece move generation on the 16 x 16
 * board. Board builds a fresh Map from square/piece pairs. Moves runs GetMoveList for one square
 * and returns the quiet and capture destinations sorted ascending, so assertions don't depend on
 * generation order, together with the capture score table. Only the GoMove test uses the shared
 * EngineProperty.Map, and it clears it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvilGeniusChessEngine;
using Xunit;

public class GameTests {
    private const int R = Piece.Red;
    private const int B = Piece.Black;

    /// <summary>
    /// Arguments alternate square then piece, e.g. Board(0xc3, R + Piece.r) puts a red rook (13) on
    /// c3; an odd count throws when the missing piece is read.
    /// </summary>
    private static Map Board(params int[] squaresAndPieces) {
        var map = new Map();
        for (int i = 0; i < squaresAndPieces.Length; i += 2) {
            map.map[squaresAndPieces[i]] = (byte)squaresAndPieces[i + 1];
        }
        return map;
    }

    private static (int[] quiet, int[] captures, int[] sort) Moves(Map map, int pos, byte nowPlay, byte nowDown) {
        var noEatMoves = new List<int>();
        var eatMoves = new List<int>();
        var eatSortTable = new int[0x10000];
        GetMoves.GetMoveList(map, pos, nowPlay, nowDown, ref noEatMoves, ref eatMoves, ref eatSortTable);
        return (ToSquares(noEatMoves), ToSquares(eatMoves), eatSortTable);
    }

    private static int[] ToSquares(List<int> moves) {
        return moves.Select(move => MoveHelper.GetStartPosAndToPos(move)[1]).OrderBy(toPos => toPos).ToArray();
    }

    [Fact]
    public void GetMove_PacksAMoveThatGetStartPosAndToPosUnpacks() {
        int move = MoveHelper.GetMove(0xc3, 0x93);
        Assert.Equal(0xc393, move);
        Assert.Equal(new[] { 0xc3, 0x93 }, MoveHelper.GetStartPosAndToPos(move));
    }

    [Fact]
    public void GoMove_MakesACaptureAndCancleMove_UndoesMovesInReverseOrder() {
        byte[] map = EngineProperty.Map.map;
        // GoMove and CancleMove act on the shared board, so anything left there by other tests is
        // cleared first.
        Array.Clear(map);
        map[0xc3] = R + Piece.r;
        map[0x93] = B + Piece.p;
        map[0x37] = B + Piece.k;
        var before = (byte[])map.Clone();
        int[] capture = MoveHelper.GoMove(MoveHelper.GetMove(0xc3, 0x93));
        Assert.Equal(R + Piece.r, map[0x93]);
        Assert.Equal(0, map[0xc3]);
        int[] kingStep = MoveHelper.GoMove(MoveHelper.GetMove(0x37, 0x47));
        // Undoing the later move first brings the board back to the copy taken before, byte for
        // byte.
        MoveHelper.CancleMove(kingStep);
        MoveHelper.CancleMove(capture);
        Assert.Equal(before, map);
    }

    [Fact]
    public void GetMoveList_RookSlidesToTheFirstPieceAndCapturesItWithAForwardGain() {
        var map = Board(0xc3, R + Piece.r, 0x93, B + Piece.p, 0x83, B + Piece.r, 0xc6, R + Piece.n);
        var moves = Moves(map, 0xc3, Piece.Red, Piece.Red);
        // Upward from c3 the rook stops at the black pawn on 93, so the rook on 83 behind it is
        // out of reach; rightward its own knight on c6 ends the run at c5.
        Assert.Equal(new[] { 0xa3, 0xb3, 0xc4, 0xc5 }, moves.quiet);
        Assert.Equal(new[] { 0x93 }, moves.captures);
        Assert.True(moves.sort[MoveHelper.GetMove(0xc3, 0x93)] > 0);
    }

    [Fact]
    public void GetMoveList_GivesNothingForAnEmptySquareOrThePieceOfTheSideNotToMove() {
        var map = Board(0xc3, R + Piece.r);
        var empty = Moves(map, 0xc4, Piece.Red, Piece.Red);
        var notToMove = Moves(map, 0xc3, Piece.Black, Piece.Red);
        Assert.Empty(empty.quiet.Concat(empty.captures));
        Assert.Empty(notToMove.quiet.Concat(notToMove.captures));
    }

    [Fact]
    public void GetMoveList_CannonCapturesOnlyTheFirstEnemyOverExactlyOneScreen() {
        // Up, the pawn on 57 screens the rook on 37; down, the screen on 87 is followed by an own
        // pawn on a7, so b7 is not taken; left, the screen on 76 exposes the knight on 74 but not
        // the rook on 73.
        var map = Board(0x77, R + Piece.c,
            0x57, R + Piece.p, 0x37, B + Piece.r,
            0x87, B + Piece.p, 0xa7, R + Piece.p, 0xb7, B + Piece.p,
            0x76, B + Piece.p, 0x74, B + Piece.n, 0x73, B + Piece.r);
        var moves = Moves(map, 0x77, Piece.Red, Piece.Red);
        // No quiet move lies beyond a screen: only 67 before the first piece upward, plus the row
        // rightward to the edge at column 11.
        Assert.Equal(new[] { 0x67, 0x78, 0x79, 0x7a, 0x7b }, moves.quiet);
        Assert.Equal(new[] { 0x37, 0x74 }, moves.captures);
    }

    [Fact]
    public void GetMoveList_KnightLegBlocksBothTargetsBehindIt() {
        // The own pawn on 67 blocks both 56 and 58, so the black pawn on 56 is not captured; the
        // pawn on 96 is the knight's own and is left alone.
        var map = Board(0x77, R + Piece.n, 0x67, R + Piece.p, 0x56, B + Piece.p, 0x98, B + Piece.p, 0x96, R + Piece.p);
        var moves = Moves(map, 0x77, Piece.Red, Piece.Red);
        Assert.Equal(new[] { 0x65, 0x69, 0x85, 0x89 }, moves.quiet);
        Assert.Equal(new[] { 0x98 }, moves.captures);
    }

    [Fact]
    public void GetMoveList_BishopIsBlockedByItsEyeAndStaysOnItsOwnSideOfTheRiver() {
        // The pawn on b6 blocks c5, while 89 is reached over the empty square 98.
        var eye = Moves(Board(0xa7, R + Piece.b, 0xb6, R + Piece.p, 0x89, B + Piece.p), 0xa7, Piece.Red, Piece.Red);
        Assert.Equal(new[] { 0x85, 0xc9 }, eye.quiet);
        Assert.Equal(new[] { 0x89 }, eye.captures);
        // From 85 on row 8, the squares 63 and 67 would cross the river into Black's half, which
        // leaves only a3 and a7.
        Assert.Equal(new[] { 0xa3, 0xa7 }, Moves(Board(0x85, R + Piece.b), 0x85, Piece.Red, Piece.Red).quiet);
        // Black's bishop on 79 cannot go down to 97 or 9b, and the red pawn on 68 blocks 57.
        Assert.Equal(new[] { 0x5b }, Moves(Board(0x79, B + Piece.b, 0x68, R + Piece.p), 0x79, Piece.Black, Piece.Red).quiet);
    }

    [Fact]
    public void GetMoveList_AdvisorAndKingStayInsideTheirPalace() {
        // Of a6's diagonal neighbours only b7 is accepted; 95, 97 and b5 are rejected.
        Assert.Equal(new[] { 0xb7 }, Moves(Board(0xa6, R + Piece.a), 0xa6, Piece.Red, Piece.Red).quiet);
        var king = Moves(Board(0x37, B + Piece.k, 0x47, R + Piece.r), 0x37, Piece.Black, Piece.Red);
        // The king on row 3 cannot step to row 2, which is off the playing area.
        Assert.Equal(new[] { 0x36, 0x38 }, king.quiet);
        Assert.Equal(new[] { 0x47 }, king.captures);
    }

    [Theory]
    [InlineData(Piece.Red, Piece.Black)]
    [InlineData(Piece.Black, Piece.Red)]
    public void GetMoveList_PawnStepsForwardBeforeTheRiverAndAlsoSidewaysAfterIt(byte down, byte up) {
        // down is the side passed as nowDown, so the two cases check each colour both as the
        // bottom side and as the top side; the pawns on 83 and 7b stand on their own halves, while
        // 77 and 87 have crossed.
        var map = Board(0x83, down + Piece.p, 0x77, down + Piece.p, 0x8b, down + Piece.r,
            0x7b, up + Piece.p, 0x87, up + Piece.p, 0x73, up + Piece.r);
        var downBefore = Moves(map, 0x83, down, down);
        var upBefore = Moves(map, 0x7b, up, down);
        var downAfter = Moves(map, 0x77, down, down);
        var upAfter = Moves(map, 0x87, up, down);
        Assert.Equal(new[] { 0x67, 0x76, 0x78 }, downAfter.quiet);
        Assert.Empty(downAfter.captures);
        Assert.Equal(new[] { 0x86, 0x88, 0x97 }, upAfter.quiet);
        Assert.Empty(upAfter.captures);
        // Before the river no sideways step is allowed, so each pawn's only move is the capture
        // straight ahead.
        Assert.Empty(downBefore.quiet);
        Assert.Equal(new[] { 0x73 }, downBefore.captures);
        Assert.Empty(upBefore.quiet);
        Assert.Equal(new[] { 0x8b }, upBefore.captures);
        // Crossing the river is worth more to the pawn of either side.
        Assert.True(downBefore.sort[MoveHelper.GetMove(0x83, 0x73)] > 0);
        Assert.True(upBefore.sort[MoveHelper.GetMove(0x7b, 0x8b)] > 0);
    }
}
