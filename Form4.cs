/*
 * Builds the help window's text once. The constructor joins the fixed Explanation lines with CRLF
 * and puts them into the read-only box. The designer docks that box to fill the form, gives it
 * both scroll bars and turns off wrapping, so each entry stays on one row.
 */
using System.Windows.Forms;

namespace NCx2N {
    /// <summary>
    /// NC言語: what the analysis (NCTextStep1) accepts, shown in one read-only text box. Keep it
    /// in step with shared/NC_ANALYSIS.md.
    /// </summary>
    public partial class Form4 : Form {
        public Form4() {
            InitializeComponent();
            // A multiline TextBox breaks lines only at CRLF, so the lines are joined with "\r\n"
            // and not "\n".
            F4textBox1.Text = string.Join("\r\n", Explanation);
            // Puts the caret at the start with nothing selected, so the window opens at the top
            // and its text is not highlighted.
            F4textBox1.Select(0, 0);
        }

        /// <summary>
        /// Each string is one displayed line, and empty strings give the blank lines between
        /// sections. This array is private and only the constructor reads it, so the help text is
        /// changed here and nowhere else.
        /// </summary>
        static readonly string[] Explanation = {
            "【 NC言語（MELDAS ワイヤ放電加工） 】",
            "",
            "■ 語彙（右の欄）の区分",
            "  NC : NC指令（アドレス＋数値）  例 G01  X10.  H1",
            "  NC& : 代入型のNC指令（アドレス＋変数 or [式]）  例 X#1  Y-[#2*2]",
            "  NC= : NCに代入 × （ X=10. は 不可 ）",
            "  RK : 予約語  IF GOTO THEN WHILE DO END CALL  EQ NE GT GE LT LE  関数",
            "  OPE : 記号  + - * / = [ ] ,",
            "  NUM : 数値",
            "  Com : コモン変数  #100～#199  #500～#999",
            "  Local : ローカル変数  #1～#33",
            "  Sys : システム変数  その他の #",
            "",
            "■ ブロック",
            "  ( ) の中は コメント。 先頭の ／ は オプショナルブロックスキップ（設定）",
            "  N  シーケンス番号（5桁まで）",
            "  L  プログラム番号（8桁まで、行の先頭に L のみ）。O番号は 不可",
            "  数値は 小数点 有り・無し どちらも 可（ 10  10.  .5 ）",
            "",
            "■ Gコード",
            "  G00 位置決め  G01 直線  G02 円弧(CW)  G03 円弧(CCW)",
            "      円弧は I J（始点からの中心）か R（負で180°超）、I J と R の混在は 不可",
            "      X Y 無しの I J は 全周",
            "  G04 ドウェル   G90 アブソリュート  G91 インクリメンタル（初期値は 設定）",
            "  G92 X Y  座標系設定（X Y 必須）",
            "  G54～G59 ワーク座標系（原点は 描画設定の 原点）",
            "  G40 補正キャンセル  G41 左  G42 右   H1～H900 ワイヤ補正番号（H0 不可）",
            "  G17  通常   G21  上下異形状 ON（G17 で OFF）",
            "      G25 X Y  上下異形状中の 下側の形状（同じブロックの前の移動に続く）",
            "      上下異形状中に E  F だけのブロックは 不可",
            "  G05 X Y R  座標回転（中心 X Y、角度 R ±360°）  K 角度の変更   G62 回転キャンセル",
            "  G51 X Y P  拡大縮小（中心 X Y、倍率 P 0～100）  S 倍率の変更   G50 キャンセル",
            "  G51.1 X Y  ミラー（x=X、y=Y の線で 反転）   G50.1 X Y キャンセル",
            "      変換の順は 拡大縮小 → ミラー → 回転",
            "  G22 L P  サブプロ呼出し   G65 L P 引数  マクロ呼出し（引数はローカル変数へ）",
            "  G66 L 引数  移動の後に 呼出し   G66.1 L 引数  ブロック毎に 呼出し   G67 キャンセル",
            "  固定サイクル（G73 G74 G76 G80～G89）、G100～G120 は 不可",
            "",
            "■ その他のアドレス",
            "  A テーパ角度（度、A0 で 無し）   Z1 Z2 Z5 のみ",
            "  ,R コーナR   ,C コーナ面取（G01 と G01 の間）",
            "  E F S T  加工条件 等（描画には 無関係）",
            "",
            "■ Mコード",
            "  M02 M30 プログラム終了   M98 L P サブプロ呼出し（P 繰り返し回数）",
            "  M99 サブプロ終了   M201～M210 は 不可",
            "",
            "■ マクロ",
            "  #n = 式     + - * /  [ ]   SIN COS TAN ASIN ACOS ATAN SQRT ABS ROUND FIX FUP LN EXP",
            "      角度は 度、ATAN[a,b] は 2引数   OR AND XOR は 未対応",
            "  IF [条件] GOTO n    IF [条件] THEN #n = 式     条件 : EQ NE GT GE LT LE",
            "  WHILE [条件] DO m  ～  END m   （m = 1～3）",
            "  GOTO n    CALL L H（L の N=H から）",
            "  ループの限界は 設定（基本）の ループの限界設定",
        };
    }
}
