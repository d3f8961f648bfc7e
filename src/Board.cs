namespace EvilGeniusChessEngine {
    /// <summary>
    /// A board of 16 x 16 squares, square = row * 16 + column. The playing area is rows 3 to 12
    /// and columns 3 to 11; 0 is an empty square and a piece is its colour + its kind.
    /// </summary>
    public class Map {
        public byte[] map = new byte[256];
    }

    public static class EngineProperty {
        public static Map Map = new Map();//共享的棋盘
    }

    public static class Piece {
        public const byte k = 1;//帅
        public const byte a = 2;//仕
        public const byte b = 3;//相
        public const byte n = 4;//马
        public const byte r = 5;//车
        public const byte c = 6;//炮
        public const byte p = 7;//兵

        public const byte Red = 8;
        public const byte Black = 16;
    }

    public static class PieceHelper {
        /// <summary>
        /// 获取棋子颜色
        /// </summary>
        public static byte GetPieceColor(byte piece) {
            return (byte)(piece & (Piece.Red | Piece.Black));
        }
        /// <summary>
        /// 获取棋子类型
        /// </summary>
        public static byte GetPieceType(byte piece, byte pieceColor) {
            return (byte)(piece - pieceColor);
        }
        /// <summary>
        /// 检查目标位置
        /// </summary>
        public static int CheckIsMyPiece(byte[] map, int pos, int toPos) {
            // 3 is off the playing area, 0 an empty square, 1 a piece of the same colour as the
            // one on pos and 2 an enemy piece.
            int row = toPos >> 4;
            int column = toPos & 15;
            if (row < 3 || row > 12 || column < 3 || column > 11) {
                return 3;
            }
            if (map[toPos] == 0) {
                return 0;
            }
            return GetPieceColor(map[toPos]) == GetPieceColor(map[pos]) ? 1 : 2;
        }
    }
}
