/*
 * Reads path records kept as space-separated text in the application settings and draws them with
 * immediate-mode OpenTK calls. It draws the moves on their own Z, an offset path beside them on
 * the side chosen by g40, and a second offset path on the DownZ plane whose sideways distance
 * grows with the record's a angle. NCplot walks the records once and carries the previous end
 * point, the previous offset geometry and several mode flags from one record to the next, so each
 * record is drawn relative to the one before it. It also writes the fields PtPnow, MaxV, MinV and
 * GDO. After the loop it marks the last points, draws the last move thicker and draws a circle of
 * the current offset size around the current position, scaling every coordinate by 0.01 before it
 * reaches GL.Vertex3.
 */
using System;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using OpenTK.Input;

namespace NCx2N {

	public partial class Form2 : System.Windows.Forms.Form {

		/// <summary>
		/// Needs a current GL context. index_Now must not exceed the number of text lines or the
		/// D_NCPpreNum array size. Each line read must hold at least twelve space-separated fields
		/// in the int/float pattern that the NCPlotAnalysis constructor takes. int.Parse and
		/// float.Parse follow the current culture, and a malformed field throws out of the method.
		/// </summary>
		public void NCplot ( )
		{
			// MaxV and MinV restart at the origin and are only ever widened below, so the reported
			// extents always include (0,0,0). PtPnow restarts there too and is the point each move
			// is drawn to.
			MaxV = new XYZp ( 0 , 0 , 0 );
			MinV = new XYZp ( 0 , 0 , 0 );
			PtPnow = new XYZp ( 0 , 0 , 0 );
			string [ ] P_Split ;
			// ep is the end point of the previously drawn record. Each move is drawn from ep to
			// PtPnow, and ep is advanced at the bottom of the loop.
			XYZp ep = new XYZp ( 0 , 0 , 0 );
			// The Offset and plain Inter points serve the offset path at the record's own Z, and
			// the Taper points serve the offset path on DownZ. A Prev point is the previous
			// programmed corner, a Start point is where the offset piece still to be drawn begins,
			// and an Inter point is the computed join with the next piece.
			XYZp OffsetPrev = new XYZp ( 0 , 0 , 0 );
			XYZp TaperPrev = new XYZp ( 0 , 0 , 0 );
			XYZp OffsetStart = new XYZp ( 0 , 0 , 0 );
			XYZp Inter = new XYZp ( 0 , 0 , 0 );
			XYZp TaperStart = new XYZp ( 0 , 0 , 0 );
			XYZp TaperInter = new XYZp ( 0 , 0 , 0 );
			XYZp TaperNext = new XYZp ( 0 , 0 , 0 );
			// P1 and P2 are the two candidates of a circle intersection. E_center is the foot of
			// the perpendicular from a circle centre to an offset line. La and Lb are the previous
			// and current segments shifted sideways by the offset distance.
			XYp P1 = new XYp ( 0 , 0 );
			XYp P2 = new XYp ( 0 , 0 );
			XYp E_center = new XYp ( 0 , 0 );
			LPoint La = new LPoint ( 0 , 0 , 0 , 0 );
			LPoint Lb = new LPoint ( 0 , 0 , 0 , 0 );
			// GDO is allocated anew on every call. Records are stored in it as they are parsed, so
			// the joins can read the previous record through GDO[lines - 1].
			GDO = new NCPlotAnalysis [ Properties.Settings.Default.D_NCPpreNum ];
			int j = 0 ;
			int k = 0 ;
			// Arc sweeps are divided by 10f, so c360 counts whole 10-degree chunks. aaa and bbb
			// are the start and end angles and oge360 is the per-chunk step constant. The Last
			// variants hold the same values for the previous record, reloaded at the loop bottom
			// so that a join can redraw the previous arc.
			int c360 = 0;
			int LastC360 = 0;
			float aaa = 0 ;
			float bbb = 0 ;
			float oge360 = PIs180I_10;
			float LastAaa = 0;
			float LastBbb = 0;
			float LastOge360 = 0;
			float ccc = 0 ;
			float angle360s = 0;
			// Each text line is one record. The loop reads only the first index_Now lines.
			string [ ] P_InputText = Properties.Settings.Default.D_NCPpreText.Split ( '\n' );
			// G41G42L is true while the offset at the record's own Z is running, and G41G42D while
			// the DownZ offset is running. Each becomes true only at the first linear move of
			// nonzero length made while g40 is 41 or 42.
			bool G41G42L = false;
			bool G41G42D = false;
			// LengthOffset holds the previous record's DownZ offset length and LengthRadius the
			// current one. OffsetRadius and TaperRadius are arc radii after the offset is applied.
			float OffsetRadius = 0 ;
			float LengthOffset = 0 ;
			float LengthRadius = 0 ;
			float TaperRadius = 0 ;
			// UOn is the side of the current record (g40 41 gives 1, 42 gives -1, 40 keeps the
			// last value) and W the side of the previous record. S and T are +1 when g0 is 2 or
			// less and -1 otherwise, for the current and previous record, and they set the sign of
			// an arc's radius change.
			float UOn = 1 ;
			float W = 1 ;
			float S, T ;
			float NormalX, NormalY ;
			// MItime is the length by which a corner bridge pushes back the start of the next
			// offset line. Zero means that no bridge was made.
			float MItime = 0 ;
			float Wline = 0 ;
			float CenterAngle, HalfAngle ;
			// LastG0 and LastG40 hold the previous drawn record's g0 and g40. LastG40 starts at
			// 40, so the first record cannot count as closing an offset that was never opened.
			int LastG0 = 0 ;
			int LastG40 = 40 ;
			XYZp MaxValue = new XYZp ( 0 , 0 , 0 );
			XYZp MinValue = new XYZp ( 0 , 0 , 0 );
			// Turn_Not stays -1 until the first record with a nonzero position latches its g54.
			// Turn_Not_F holds the g54 most recently seen that differs from the latched one.
			int Turn_Not = -1;
			int Turn_Not_F = -1;
			XYZp Turn_Center = new XYZp ( 0 , 0 , 0 );
			// The twenty entries from D_F3TB_H from which OffsetDiameter is chosen by h.
			string [ ] OffText = new string [ 20 ];
			// PorZ is the Z given to every plotted point of a record. DownZ is the second plane on
			// which the taper offset is drawn. Both are parsed without a guard, so bad setting
			// text throws here.
			float PorZ = float.Parse ( Properties.Settings.Default.D_F3_BoxZ1 );
			float DownZ = float.Parse ( Properties.Settings.Default.D_F3_BoxZ5 );
			// One-shot flags. The first record carrying x, and the first carrying y, copies that
			// coordinate into ep, so the first move is not drawn from the origin on that axis. A
			// g0 92 record clears both flags.
			bool G5_Output_F = true;
			bool G5_Output = true;
			// G41G42_G01_Off and G41G42_On are set by a g0 4 record. They stop the closing segment
			// from being drawn when the next g40 40 ends the own-Z offset or the DownZ offset.
			bool G41G42_G01_Off = false;
			bool G41G42_On = false;
			// FullArc marks an arc whose start and end coincide. It stays set until the following
			// record redraws that arc's offset.
			bool FullArc = false;
			// TaperMark asks for the last DownZ join to be drawn as a point after the loop.
			bool TaperMark = false;
			// pc, start and end keep the geometry of the last move so that it can be drawn thicker
			// after the loop.
			XYZR pc = new XYZR ( 0 , 0 , 0 , 0 );
			XYZp end = new XYZp ( 0 , 0 , 0 );
			XYZp start = new XYZp ( 0 , 0 , 0 );
			float offset_Z ;
			// offset_Z is half the number typed in F3_TB_ToolL. For example, "80" gives 40, which
			// draws a vertical tick 40 above and 40 below the tool circle's centre. Text that does
			// not parse gives 50.
			try {
				offset_Z = float.Parse ( form3.F3_TB_ToolL.Text )*0.5f;
			} catch {
				offset_Z = 50f;
			}
			int lines = 0 ;
			// Each pass parses one record, moves PtPnow, draws inside one GL.Begin/GL.End pair,
			// updates the extents and carries state forward.
			while ( lines < index_Now ) {
				P_Split = P_InputText [ lines ].Split ( ' ' );
				// The constructor takes twelve fields. A line with fewer throws
				// IndexOutOfRangeException, and a non-numeric field throws FormatException.
				GDO [ lines ] = new NCPlotAnalysis ( ( int.Parse ( P_Split [ 0 ] ) ) , ( int.Parse ( P_Split [ 1 ] ) ) , ( int.Parse ( P_Split [ 2 ] ) ) , ( float.Parse ( P_Split [ 3 ] ) ) , ( float.Parse ( P_Split [ 4 ] ) ) , ( float.Parse ( P_Split [ 5 ] ) ) , ( float.Parse ( P_Split [ 6 ] ) ) , ( float.Parse ( P_Split [ 7 ] ) ) , ( int.Parse ( P_Split [ 8 ] ) ) , ( int.Parse ( P_Split [ 9 ] ) ) , ( float.Parse ( P_Split [ 10 ] ) ) , ( int.Parse ( P_Split [ 11 ] ) ) );
				// A g0 92 record only resets ep to its x and y and turns off the one-shot
				// captures. Nothing is drawn, and LastG0, LastG40 and ep = PtPnow are not updated
				// for it.
				if ( GDO [ lines ].g0 == 92 ) {
					ep.x = GDO [ lines ].x;
					ep.y = GDO [ lines ].y;
					G5_Output = false;
					G5_Output_F = false;
				} else if ( GDO [ lines ].g0 >= 400 ) {
					GDO [ lines ].g0 -= 400;
				} else if ( GDO [ lines ].g0 != 4 || G41G42L || G41G42D ) {
					// D_F3TB_H is split again for every record. h 0 and 1 both read entry 0, h
					// from 2 to 19 reads entry h - 1, and any other h, negative ones included,
					// reads entry 19. For example, h 5 picks entry 4. More than twenty entries are
					// allowed, but fewer than twenty throw for a high h.
					OffsetNum = GDO [ lines ].h;
					OffText = Properties.Settings.Default.D_F3TB_H.Split ( ' ' );
					if ( GDO [ lines ].h == 0 || GDO [ lines ].h == 1 ) OffsetDiameter = float.Parse ( OffText [ 0 ] );
					else if ( GDO [ lines ].h == 2 ) OffsetDiameter = float.Parse ( OffText [ 1 ] );
					else if ( GDO [ lines ].h == 3 ) OffsetDiameter = float.Parse ( OffText [ 2 ] );
					else if ( GDO [ lines ].h == 4 ) OffsetDiameter = float.Parse ( OffText [ 3 ] );
					else if ( GDO [ lines ].h == 5 ) OffsetDiameter = float.Parse ( OffText [ 4 ] );
					else if ( GDO [ lines ].h == 6 ) OffsetDiameter = float.Parse ( OffText [ 5 ] );
					else if ( GDO [ lines ].h == 7 ) OffsetDiameter = float.Parse ( OffText [ 6 ] );
					else if ( GDO [ lines ].h == 8 ) OffsetDiameter = float.Parse ( OffText [ 7 ] );
					else if ( GDO [ lines ].h == 9 ) OffsetDiameter = float.Parse ( OffText [ 8 ] );
					else if ( GDO [ lines ].h == 10 ) OffsetDiameter = float.Parse ( OffText [ 9 ] );
					else if ( GDO [ lines ].h == 11 ) OffsetDiameter = float.Parse ( OffText [ 10 ] );
					else if ( GDO [ lines ].h == 12 ) OffsetDiameter = float.Parse ( OffText [ 11 ] );
					else if ( GDO [ lines ].h == 13 ) OffsetDiameter = float.Parse ( OffText [ 12 ] );
					else if ( GDO [ lines ].h == 14 ) OffsetDiameter = float.Parse ( OffText [ 13 ] );
					else if ( GDO [ lines ].h == 15 ) OffsetDiameter = float.Parse ( OffText [ 14 ] );
					else if ( GDO [ lines ].h == 16 ) OffsetDiameter = float.Parse ( OffText [ 15 ] );
					else if ( GDO [ lines ].h == 17 ) OffsetDiameter = float.Parse ( OffText [ 16 ] );
					else if ( GDO [ lines ].h == 18 ) OffsetDiameter = float.Parse ( OffText [ 17 ] );
					else if ( GDO [ lines ].h == 19 ) OffsetDiameter = float.Parse ( OffText [ 18 ] );
					else OffsetDiameter = float.Parse ( OffText [ 19 ] );
					// A g17 25 record skips the position update, so PtPnow stays where the
					// previous record left it.
					if ( GDO [ lines ].g17 != 25 ) {
						// The first record that has a nonzero x or y, a nonzero g54, or a nonzero
						// PorZ latches its g54 as Turn_Not. Because PorZ is tested too, a nonzero
						// PorZ latches on the very first record.
						if ( Turn_Not == -1 ) {
							if ( ( GDO [ lines ].x != 0 || GDO [ lines ].y != 0 || PorZ != 0 ) || GDO [ lines ].g54 != 0 ) {
								Turn_Not = GDO [ lines ].g54;
								// Turn_Center becomes the origin of the form3 row whose H value
								// equals the latched g54. Rows 2 to 6 are tried in order, and a
								// g54 found in none of them gives (0,0).
								if ( GDO [ lines ].g54 == int.Parse ( form3.F3tB_OrH2.Text ) ) {
									Turn_Center.x = float.Parse ( form3.F3tB_OrX2.Text );
									Turn_Center.y = float.Parse ( form3.F3tB_OrY2.Text );
								} else if ( GDO [ lines ].g54 == int.Parse ( form3.F3tB_OrH3.Text ) ) {
									Turn_Center.x = float.Parse ( form3.F3tB_OrX3.Text );
									Turn_Center.y = float.Parse ( form3.F3tB_OrY3.Text );
								} else if ( GDO [ lines ].g54 == int.Parse ( form3.F3tB_OrH4.Text ) ) {
									Turn_Center.x = float.Parse ( form3.F3tB_OrX4.Text );
									Turn_Center.y = float.Parse ( form3.F3tB_OrY4.Text );
								} else if ( GDO [ lines ].g54 == int.Parse ( form3.F3tB_OrH5.Text ) ) {
									Turn_Center.x = float.Parse ( form3.F3tB_OrX5.Text );
									Turn_Center.y = float.Parse ( form3.F3tB_OrY5.Text );
								} else if ( GDO [ lines ].g54 == int.Parse ( form3.F3tB_OrH6.Text ) ) {
									Turn_Center.x = float.Parse ( form3.F3tB_OrX6.Text );
									Turn_Center.y = float.Parse ( form3.F3tB_OrY6.Text );
								} else {
									Turn_Center.x = 0;
									Turn_Center.y = 0;
								}
							}
						}
						// Records on the latched g54 take x and y as they stand, and Z is PorZ.
						if ( Turn_Not == GDO [ lines ].g54 ) {
							this.PtPnow.x = GDO [ lines ].x;
							this.PtPnow.y = GDO [ lines ].y;
							this.PtPnow.z = PorZ;
						} else if ( Turn_Not_F == GDO [ lines ].g54 ) {
							if ( GDO [ lines ].g54 == int.Parse ( form3.F3tB_OrH2.Text ) ) {
								// etc says which axes a record carries. x is replaced when etc is
								// 100 or more, and y when etc is 10 or 110. For example, etc 100
								// moves x only, and any other etc keeps the previous PtPnow on
								// that axis.
								if ( !( GDO [ lines ].etc < 100 ) ) PtPnow.x = GDO [ lines ].x + float.Parse ( form3.F3tB_OrX2.Text ) - Turn_Center.x;
								if ( GDO [ lines ].etc == 10 || GDO [ lines ].etc == 110 ) PtPnow.y = GDO [ lines ].y + float.Parse ( form3.F3tB_OrY2.Text ) - Turn_Center.y;
								// Records with g0 above 1 also have their centre cx, cy moved by
								// the same difference, so that arc centres stay in the same frame
								// as the end points.
								if ( GDO [ lines ].g0 > 1 ) {
									GDO [ lines ].cx += float.Parse ( form3.F3tB_OrX2.Text ) - Turn_Center.x;
									GDO [ lines ].cy += float.Parse ( form3.F3tB_OrY2.Text ) - Turn_Center.y;
								}
							} else if ( GDO [ lines ].g54 == int.Parse ( form3.F3tB_OrH3.Text ) ) {
								if ( !( GDO [ lines ].etc < 100 ) ) PtPnow.x = GDO [ lines ].x + float.Parse ( form3.F3tB_OrX3.Text ) - Turn_Center.x;
								if ( GDO [ lines ].etc == 10 || GDO [ lines ].etc == 110 ) PtPnow.y = GDO [ lines ].y + float.Parse ( form3.F3tB_OrY3.Text ) - Turn_Center.y;
								if ( GDO [ lines ].g0 > 1 ) {
									GDO [ lines ].cx += float.Parse ( form3.F3tB_OrX3.Text ) - Turn_Center.x;
									GDO [ lines ].cy += float.Parse ( form3.F3tB_OrY3.Text ) - Turn_Center.y;
								}
							} else if ( GDO [ lines ].g54 == int.Parse ( form3.F3tB_OrH4.Text ) ) {
								if ( !( GDO [ lines ].etc < 100 ) ) PtPnow.x = GDO [ lines ].x + float.Parse ( form3.F3tB_OrX4.Text ) - Turn_Center.x;
								if ( GDO [ lines ].etc == 10 || GDO [ lines ].etc == 110 ) PtPnow.y = GDO [ lines ].y + float.Parse ( form3.F3tB_OrY4.Text ) - Turn_Center.y;
								if ( GDO [ lines ].g0 > 1 ) {
									GDO [ lines ].cx += float.Parse ( form3.F3tB_OrX4.Text ) - Turn_Center.x;
									GDO [ lines ].cy += float.Parse ( form3.F3tB_OrY4.Text ) - Turn_Center.y;
								}
							} else if ( GDO [ lines ].g54 == int.Parse ( form3.F3tB_OrH5.Text ) ) {
								if ( !( GDO [ lines ].etc < 100 ) ) PtPnow.x = GDO [ lines ].x + float.Parse ( form3.F3tB_OrX5.Text ) - Turn_Center.x;
								if ( GDO [ lines ].etc == 10 || GDO [ lines ].etc == 110 ) PtPnow.y = GDO [ lines ].y + float.Parse ( form3.F3tB_OrY5.Text ) - Turn_Center.y;
								if ( GDO [ lines ].g0 > 1 ) {
									GDO [ lines ].cx += float.Parse ( form3.F3tB_OrX5.Text ) - Turn_Center.x;
									GDO [ lines ].cy += float.Parse ( form3.F3tB_OrY5.Text ) - Turn_Center.y;
								}
							} else if ( GDO [ lines ].g54 == int.Parse ( form3.F3tB_OrH6.Text ) ) {
								if ( !( GDO [ lines ].etc < 100 ) ) PtPnow.x = GDO [ lines ].x + float.Parse ( form3.F3tB_OrX6.Text ) - Turn_Center.x;
								if ( GDO [ lines ].etc == 10 || GDO [ lines ].etc == 110 ) PtPnow.y = GDO [ lines ].y + float.Parse ( form3.F3tB_OrY6.Text ) - Turn_Center.y;
								if ( GDO [ lines ].g0 > 1 ) {
									GDO [ lines ].cx += float.Parse ( form3.F3tB_OrX6.Text ) - Turn_Center.x;
									GDO [ lines ].cy += float.Parse ( form3.F3tB_OrY6.Text ) - Turn_Center.y;
								}
							} else {
								// A g54 that matches none of rows 2 to 6 is moved with row 1's
								// origin.
								if ( !( GDO [ lines ].etc < 100 ) ) PtPnow.x = GDO [ lines ].x + float.Parse ( form3.F3tB_OrX1.Text ) - Turn_Center.x;
								if ( GDO [ lines ].etc == 10 || GDO [ lines ].etc == 110 ) PtPnow.y = GDO [ lines ].y + float.Parse ( form3.F3tB_OrY1.Text ) - Turn_Center.y;
								if ( GDO [ lines ].g0 > 1 ) {
									GDO [ lines ].cx += float.Parse ( form3.F3tB_OrX1.Text ) - Turn_Center.x;
									GDO [ lines ].cy += float.Parse ( form3.F3tB_OrY1.Text ) - Turn_Center.y;
								}
							}
							// The moved coordinates are written back into GDO. Joins that read
							// GDO[lines - 1].x, y on the next record therefore see the same frame
							// that was drawn.
							GDO [ lines ].x = PtPnow.x;
							GDO [ lines ].y = PtPnow.y;
							PorZ = PtPnow.z;
						} else {
							// The first record of any g54 other than the latched one does not move
							// PtPnow. It only arms the shift, through Turn_Not_F, for the records
							// that follow with the same g54.
							Turn_Not_F = GDO [ lines ].g54;
						}
						// Done once per call unless a g0 92 record came first.
						if ( G5_Output && !( GDO [ lines ].etc < 100 ) ) {
							ep.x = PtPnow.x;
							G5_Output = false;
						}
						if ( ( G5_Output_F && GDO [ lines ].etc == 110 ) || ( G5_Output_F && GDO [ lines ].etc == 10 ) ) {
							ep.y = PtPnow.y;
							G5_Output_F = false;
						}
					}
					// The width grows by 0.5 per unit of D_F2BackColor. For example, 2 gives width
					// 2.
					GL.LineWidth ( 1 + Properties.Settings.Default.D_F2BackColor * 0.5f );
					// In Lines mode every two vertices make one segment. Each branch below emits
					// vertices in pairs, and one stray vertex would shift every later segment in
					// this Begin/End pair.
					GL.Begin ( BeginMode.Lines );
					// g17 17 is the only case that draws the dashed g0 -1 and -2 styles and the
					// DownZ offset.
					if ( GDO [ lines ].g17 == 17 ) {
						if ( GDO [ lines ].g0 == 0 ) {
							GL.Color3 ( G00LINE );
							GL.Vertex3 ( ep.x * 0.01f , ep.y * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( PtPnow.x * 0.01f , PtPnow.y * 0.01f , PtPnow.z * 0.01f );
						} else if ( GDO [ lines ].g0 == -1 ) {
							GL.Color3 ( G00LINE );
							GL.Vertex3 ( ep.x * 0.01f , ep.y * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( ( ep.x + ( PtPnow.x - ep.x ) * 0.1f ) * 0.01f , ( ep.y + ( PtPnow.y - ep.y ) * 0.1f ) * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( ( ep.x + ( PtPnow.x - ep.x ) * 0.3f ) * 0.01f , ( ep.y + ( PtPnow.y - ep.y ) * 0.3f ) * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( ( ep.x + ( PtPnow.x - ep.x ) * 0.4f ) * 0.01f , ( ep.y + ( PtPnow.y - ep.y ) * 0.4f ) * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( ( ep.x + ( PtPnow.x - ep.x ) * 0.6f ) * 0.01f , ( ep.y + ( PtPnow.y - ep.y ) * 0.6f ) * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( ( ep.x + ( PtPnow.x - ep.x ) * 0.7f ) * 0.01f , ( ep.y + ( PtPnow.y - ep.y ) * 0.7f ) * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( ( ep.x + ( PtPnow.x - ep.x ) * 0.9f ) * 0.01f , ( ep.y + ( PtPnow.y - ep.y ) * 0.9f ) * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( PtPnow.x * 0.01f , PtPnow.y * 0.01f , PtPnow.z * 0.01f );
						} else if ( GDO [ lines ].g0 == -2 ) {
							GL.Color3 ( G01LINE );
							GL.Vertex3 ( ep.x * 0.01f , ep.y * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( ( ep.x + ( PtPnow.x - ep.x ) * 0.1f ) * 0.01f , ( ep.y + ( PtPnow.y - ep.y ) * 0.1f ) * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( ( ep.x + ( PtPnow.x - ep.x ) * 0.3f ) * 0.01f , ( ep.y + ( PtPnow.y - ep.y ) * 0.3f ) * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( ( ep.x + ( PtPnow.x - ep.x ) * 0.4f ) * 0.01f , ( ep.y + ( PtPnow.y - ep.y ) * 0.4f ) * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( ( ep.x + ( PtPnow.x - ep.x ) * 0.6f ) * 0.01f , ( ep.y + ( PtPnow.y - ep.y ) * 0.6f ) * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( ( ep.x + ( PtPnow.x - ep.x ) * 0.7f ) * 0.01f , ( ep.y + ( PtPnow.y - ep.y ) * 0.7f ) * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( ( ep.x + ( PtPnow.x - ep.x ) * 0.9f ) * 0.01f , ( ep.y + ( PtPnow.y - ep.y ) * 0.9f ) * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( PtPnow.x * 0.01f , PtPnow.y * 0.01f , PtPnow.z * 0.01f );
						} else if ( GDO [ lines ].g0 == 1 ) {
							GL.Color3 ( G01LINE );
							GL.Vertex3 ( ep.x * 0.01f , ep.y * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( PtPnow.x * 0.01f , PtPnow.y * 0.01f , PtPnow.z * 0.01f );
						} else if ( GDO [ lines ].g0 == 2 || GDO [ lines ].g0 == 3 ) {
							GL.Color3 ( G01LINE );
							// Both angles are measured around the record's centre and brought into
							// 0..360 by adding 360 to negative values. aaa is at the previous end
							// point and bbb at the new one.
							aaa = ( float ) Math.Atan2 ( ep.y - GDO [ lines ].cy , ep.x - GDO [ lines ].cx ) * PIs180;
							bbb = ( float ) Math.Atan2 ( PtPnow.y - GDO [ lines ].cy , PtPnow.x - GDO [ lines ].cx ) * PIs180;
							if ( aaa < 0 ) aaa = aaa + 360;
							if ( bbb < 0 ) bbb = bbb + 360;
							// Equal angles mean a closed circle: 36 chunks, and a last segment of
							// almost no length.
							if ( aaa == bbb ) c360 = 36;
							else if ( GDO [ lines ].g0 == 2 ) {
								// g0 2 counts the sweep from aaa down to bbb. For example, aaa 90
								// and bbb 0 give 9 chunks, while aaa 0 and bbb 90 wrap to (360 -
								// 90 + 0) / 10 = 27. g0 3 counts upward, so aaa 0 and bbb 90 give
								// 9. The cast truncates, so a 95-degree sweep gives 9.
								if ( aaa > bbb ) c360 = ( int ) ( ( aaa - bbb ) / 10f );
								else c360 = ( int ) ( ( 360 - bbb + aaa ) / 10f );
								oge360 = PIs180I_10;
							} else {
								if ( aaa < bbb ) c360 = ( int ) ( ( bbb - aaa ) / 10f );
								else c360 = ( int ) ( ( 360 + bbb - aaa ) / 10f );
								oge360 = PIs180I10;
							}
							// Each chunk is one segment between consecutive step angles from aaa.
							// The extra segment after the loop runs from the last chunk to exactly
							// bbb and covers the truncated remainder, for example the last 5
							// degrees of a 95-degree sweep. Points use the record's r, not the
							// distance to ep, and all sit at PtPnow.z.
							if ( c360 != 0 ) {
								k = 0;
								while ( k < c360 ) {
									// aaa * PIs180I feeds Math.Cos and Math.Sin, which take
									// radians.
									GL.Vertex3 ( ( GDO [ lines ].r * ( float ) Math.Cos ( ( aaa * PIs180I ) + ( oge360 * k ) ) + GDO [ lines ].cx ) * 0.01f , ( GDO [ lines ].r * ( float ) Math.Sin ( ( aaa * PIs180I ) + ( oge360 * k ) ) + GDO [ lines ].cy ) * 0.01f , PtPnow.z * 0.01f );
									GL.Vertex3 ( ( GDO [ lines ].r * ( float ) Math.Cos ( ( aaa * PIs180I ) + ( oge360 * ( k + 1 ) ) ) + GDO [ lines ].cx ) * 0.01f , ( GDO [ lines ].r * ( float ) Math.Sin ( ( aaa * PIs180I ) + ( oge360 * ( k + 1 ) ) ) + GDO [ lines ].cy ) * 0.01f , PtPnow.z * 0.01f );
									k++;
								}
								GL.Vertex3 ( ( GDO [ lines ].r * ( float ) Math.Cos ( ( aaa * PIs180I ) + ( oge360 * k ) ) + GDO [ lines ].cx ) * 0.01f , ( GDO [ lines ].r * ( float ) Math.Sin ( ( aaa * PIs180I ) + ( oge360 * k ) ) + GDO [ lines ].cy ) * 0.01f , PtPnow.z * 0.01f );
								GL.Vertex3 ( ( GDO [ lines ].r * ( float ) Math.Cos ( bbb * PIs180I ) + GDO [ lines ].cx ) * 0.01f , ( GDO [ lines ].r * ( float ) Math.Sin ( bbb * PIs180I ) + GDO [ lines ].cy ) * 0.01f , PtPnow.z * 0.01f );
							} else {
								// A sweep under 10 degrees gives c360 0 and is drawn as a straight
								// chord from ep to PtPnow.
								GL.Vertex3 ( ep.x * 0.01f , ep.y * 0.01f , ep.z * 0.01f );
								GL.Vertex3 ( PtPnow.x * 0.01f , PtPnow.y * 0.01f , PtPnow.z * 0.01f );
							}
						}
						// The DownZ offset is drawn only when the two Z levels differ and the
						// D_F3CB_Z5 setting is on.
						if ( PorZ != DownZ && Properties.Settings.Default.D_F3CB_Z5 ) {
							// The section runs under 41 or 42, and also for the g40 40 record that
							// directly follows one, so that the last join is computed before the
							// mode closes.
							if ( GDO [ lines ].g40 >= 41 || ( GDO [ lines ].g40 == 40 && LastG40 >= 41 ) ) {
								// The sideways distance on DownZ is the Z gap times tan(|a|), and
								// 0.017453292519943295 turns a's degrees into radians. For
								// example, PorZ 10, DownZ 0 and a 45 give about 10, while a 0
								// gives 0 and DownZ follows the programmed path.
								if ( GDO [ lines ].a != 0 ) LengthRadius = ( float ) ( Math.Abs ( DownZ - PorZ ) * Math.Tan ( Math.Abs ( GDO [ lines ].a ) * 0.017453292519943295 ) );
								else LengthRadius = 0;
								// && binds tighter than ||, so this reads as two cases. Positive a
								// with PorZ below DownZ under 41, or above it under 42, negates
								// the length. So does negative a with the mirrored Z order. A
								// negative length puts the DownZ offset on the other side.
								if ( ( ( PorZ < DownZ && GDO [ lines ].g40 == 41 ) || ( PorZ > DownZ && GDO [ lines ].g40 == 42 ) ) && GDO [ lines ].a > 0 || ( ( PorZ > DownZ && GDO [ lines ].g40 == 41 ) || ( PorZ < DownZ && GDO [ lines ].g40 == 42 ) ) && GDO [ lines ].a < 0 ) LengthRadius = LengthRadius * ( -1 );
								// These signs are computed before any join, because every offset
								// line below is built from them.
								if ( GDO [ lines ].g40 == 41 ) UOn = 1;
								else if ( GDO [ lines ].g40 == 42 ) UOn = -1;
								if ( LastG40 == 41 ) W = 1;
								else if ( LastG40 == 42 ) W = -1;
								if ( GDO [ lines ].g0 <= 2 ) S = 1;
								else S = -1;
								if ( LastG0 <= 2 ) T = 1;
								else T = -1;
								// LengthOffset is the previous record's LengthRadius. When the two
								// share a sign, or either is zero, the pieces lie on the same side
								// and a true join is found by intersection. When the signs differ,
								// each piece ends at its own offset end and a connector links
								// them.
								if ( ( LengthOffset >= 0 && LengthRadius >= 0 ) || ( LengthOffset <= 0 && LengthRadius <= 0 ) ) {
									// A linear move of zero length is skipped, so it neither
									// starts nor extends the DownZ path.
									if ( GDO [ lines ].g0 > 1 || ep.x != PtPnow.x || ep.y != PtPnow.y ) {
										// Until the DownZ offset has started, only the starting
										// block further down runs.
										if ( G41G42D ) {
											if ( ep.x != PtPnow.x || ep.y != PtPnow.y || GDO [ lines ].g0 >= 2 ) {
												angle360s = ( float ) Math.Acos ( ( ( TaperPrev.x - ep.x ) * ( PtPnow.x - ep.x ) + ( TaperPrev.y - ep.y ) * ( PtPnow.y - ep.y ) ) / Math.Sqrt ( ( ( TaperPrev.x - ep.x ) * ( TaperPrev.x - ep.x ) + ( TaperPrev.y - ep.y ) * ( TaperPrev.y - ep.y ) ) * ( ( PtPnow.x - ep.x ) * ( PtPnow.x - ep.x ) + ( PtPnow.y - ep.y ) * ( PtPnow.y - ep.y ) ) ) );
												// Line after line. La is the previous segment
												// (TaperPrev to ep) moved by LengthOffset along its
												// left normal (-dy, dx) / length, times W. Lb is the
												// current segment moved by LengthRadius, times UOn.
												// For example, TaperPrev (0,0), ep (10,0),
												// LengthOffset 2 and W 1 give La from (0,2) to
												// (10,2).
												if ( GDO [ lines ].g0 == 0 || GDO [ lines ].g0 == 1 ) {
													if ( GDO [ lines - 1 ].g0 == 0 || GDO [ lines - 1 ].g0 == 1 ) {
														Wline = ( float ) Math.Sqrt ( ( ep.x - TaperPrev.x ) * ( ep.x - TaperPrev.x ) + ( ep.y - TaperPrev.y ) * ( ep.y - TaperPrev.y ) );
														NormalX = -1 * ( ep.y - TaperPrev.y ) * ( 1 / Wline ) * LengthOffset;
														NormalY = ( ep.x - TaperPrev.x ) * ( 1 / Wline ) * LengthOffset;
														La.sx = TaperPrev.x + NormalX * W;
														La.sy = TaperPrev.y + NormalY * W;
														La.ex = ep.x + NormalX * W;
														La.ey = ep.y + NormalY * W;
														Wline = ( float ) Math.Sqrt ( ( PtPnow.x - ep.x ) * ( PtPnow.x - ep.x ) + ( PtPnow.y - ep.y ) * ( PtPnow.y - ep.y ) );
														NormalX = -1 * ( PtPnow.y - ep.y ) * ( 1 / Wline ) * LengthRadius;
														NormalY = ( PtPnow.x - ep.x ) * ( 1 / Wline ) * LengthRadius;
														Lb.sx = ep.x + NormalX * UOn;
														Lb.sy = ep.y + NormalY * UOn;
														Lb.ex = PtPnow.x + NormalX * UOn;
														Lb.ey = PtPnow.y + NormalY * UOn;
														// Two vertical lines, two horizontal lines, or
														// slopes within 0.001 of each other have no usable
														// intersection, so the join is Lb's start. A
														// vertical line's slope divides by zero to an
														// infinity, and the first two tests catch the case
														// where both are vertical.
														if ( ( ( La.sx - La.ex ) == 0 && ( Lb.sx - Lb.ex ) == 0 ) || ( ( La.sy - La.ey ) == 0 && ( Lb.sy - Lb.ey ) == 0 ) || Math.Abs ( ( La.sy - La.ey ) / ( La.sx - La.ex ) - ( Lb.sy - Lb.ey ) / ( Lb.sx - Lb.ex ) ) < 0.001f ) {
															TaperInter.x = Lb.sx; TaperInter.y = Lb.sy;
														} else {
															// Intersection of the two infinite lines solved from
															// their A x + B y = C forms. For example, La at y =
															// 2 and Lb at x = 8 (ep (10,0), PtPnow (10,10),
															// LengthRadius 2, UOn 1) give the join (8,2).
															TaperInter.x = ( ( ( La.ey - La.sy ) * La.sx + ( La.sx - La.ex ) * La.sy ) * ( Lb.sx - Lb.ex ) - ( ( Lb.ey - Lb.sy ) * Lb.sx + ( Lb.sx - Lb.ex ) * Lb.sy ) * ( La.sx - La.ex ) ) / ( ( La.ey - La.sy ) * ( Lb.sx - Lb.ex ) - ( Lb.ey - Lb.sy ) * ( La.sx - La.ex ) );
															TaperInter.y = ( ( La.ey - La.sy ) * ( ( Lb.ey - Lb.sy ) * Lb.sx + ( Lb.sx - Lb.ex ) * Lb.sy ) - ( Lb.ey - Lb.sy ) * ( ( La.ey - La.sy ) * La.sx - ( La.ex - La.sx ) * La.sy ) ) / ( ( La.ey - La.sy ) * ( Lb.sx - Lb.ex ) - ( Lb.ey - Lb.sy ) * ( La.sx - La.ex ) );
														}
													} else {
														// Arc after line. Lb is the current line offset as
														// before. The previous arc is grown or shrunk by
														// LengthOffset, with the sign set by W and T.
														Wline = ( float ) Math.Sqrt ( ( PtPnow.x - ep.x ) * ( PtPnow.x - ep.x ) + ( PtPnow.y - ep.y ) * ( PtPnow.y - ep.y ) );
														NormalX = LengthRadius * ( ep.y - PtPnow.y ) / Wline;
														NormalY = LengthRadius * ( PtPnow.x - ep.x ) / Wline;
														Lb.sx = ep.x + NormalX * UOn;
														Lb.sy = ep.y + NormalY * UOn;
														Lb.ex = PtPnow.x + NormalX * UOn;
														Lb.ey = PtPnow.y + NormalY * UOn;
														//中心の位置、半径の実数を得る。
														TaperRadius = GDO [ lines - 1 ].r + W * T * LengthOffset;
														// ccc is the signed distance from the previous arc's
														// centre to Lb. It is the line's A x + B y - C
														// divided by Lb's length. E_center is that centre
														// moved by -ccc along Lb's normal, which is the foot
														// of the perpendicular. Wline equals Lb's length
														// because Lb is ep to PtPnow shifted.
														ccc = ( ( Lb.ey - Lb.sy ) * GDO [ lines - 1 ].cx + ( Lb.sx - Lb.ex ) * GDO [ lines - 1 ].cy - ( ( Lb.ey - Lb.sy ) * Lb.sx + ( Lb.sx - Lb.ex ) * Lb.sy ) ) / ( float ) Math.Sqrt ( ( Lb.ex - Lb.sx ) * ( Lb.ex - Lb.sx ) + ( Lb.ey - Lb.sy ) * ( Lb.ey - Lb.sy ) );
														E_center.x = GDO [ lines - 1 ].cx - ccc * ( Lb.ey - Lb.sy ) / Wline;
														E_center.y = GDO [ lines - 1 ].cy + ccc * ( Lb.ex - Lb.sx ) / Wline;
														// When the circle reaches the line, the two
														// crossings lie sqrt(R² - ccc²) either side of
														// E_center along Lb. For example, centre (0,0), R 5
														// and a line at y = 3 give ccc 3, E_center (0,3),
														// and crossings (4,3) and (-4,3).
														if ( TaperRadius >= Math.Abs ( ccc ) ) {
															P1.x = E_center.x + ( float ) Math.Sqrt ( TaperRadius * TaperRadius - ccc * ccc ) * ( Lb.ex - Lb.sx ) / Wline;
															P1.y = E_center.y + ( float ) Math.Sqrt ( TaperRadius * TaperRadius - ccc * ccc ) * ( Lb.ey - Lb.sy ) / Wline;
															P2.x = E_center.x - ( float ) Math.Sqrt ( TaperRadius * TaperRadius - ccc * ccc ) * ( Lb.ex - Lb.sx ) / Wline;
															P2.y = E_center.y - ( float ) Math.Sqrt ( TaperRadius * TaperRadius - ccc * ccc ) * ( Lb.ey - Lb.sy ) / Wline;
															if ( P1.x == P2.x && P1.y == P2.y ) {
																TaperInter.x = P1.x;
																TaperInter.y = P1.y;
															} else {
																// The crossing nearer the corner ep is kept. For
																// example, ep (5,0) picks (4,3), at about 3.16, over
																// (-4,3), at about 9.49.
																if ( Math.Sqrt ( ( ep.x - P1.x ) * ( ep.x - P1.x ) + ( ep.y - P1.y ) * ( ep.y - P1.y ) ) < Math.Sqrt ( ( ep.x - P2.x ) * ( ep.x - P2.x ) + ( ep.y - P2.y ) * ( ep.y - P2.y ) ) ) {
																	TaperInter.x = P1.x;
																	TaperInter.y = P1.y;
																} else {
																	TaperInter.x = P2.x;
																	TaperInter.y = P2.y;
																}
															}
														} else {
															// When the circle misses the line, the join is
															// placed TaperRadius away from GDO[lines].cx, cy in
															// the direction of ep.
															ccc = ( float ) Math.Sqrt ( ( ep.x - GDO [ lines ].cx ) * ( ep.x - GDO [ lines ].cx ) + ( ep.y - GDO [ lines ].cy ) * ( ep.y - GDO [ lines ].cy ) );
															TaperInter.x = GDO [ lines ].cx + TaperRadius * ( ep.x - GDO [ lines ].cx ) / ccc;
															TaperInter.y = GDO [ lines ].cy + TaperRadius * ( ep.y - GDO [ lines ].cy ) / ccc;
														}
													}
												} else {
													// Line after arc. La is the previous line offset as
													// before. The current arc's radius changes by
													// LengthRadius with the sign set by UOn and S.
													if ( GDO [ lines - 1 ].g0 == 0 || GDO [ lines - 1 ].g0 == 1 ) {
														Wline = ( float ) Math.Sqrt ( ( ep.x - TaperPrev.x ) * ( ep.x - TaperPrev.x ) + ( ep.y - TaperPrev.y ) * ( ep.y - TaperPrev.y ) );
														NormalX = -1 * ( ep.y - TaperPrev.y ) * ( 1 / Wline ) * LengthOffset;
														NormalY = ( ep.x - TaperPrev.x ) * ( 1 / Wline ) * LengthOffset;
														La.sx = TaperPrev.x + NormalX * W;
														La.sy = TaperPrev.y + NormalY * W;
														La.ex = ep.x + NormalX * W;
														La.ey = ep.y + NormalY * W;
														//半径の実数を得る。
														TaperRadius = GDO [ lines ].r + LengthRadius * UOn * S;
														// Signed distance from the current arc's centre to
														// La, measured the same way as for Lb above. The
														// crossings are then taken along La.
														ccc = ( ( La.ey - La.sy ) * GDO [ lines ].cx + ( La.sx - La.ex ) * GDO [ lines ].cy - ( ( La.ey - La.sy ) * La.sx + ( La.sx - La.ex ) * La.sy ) ) / ( float ) Math.Sqrt ( ( La.ex - La.sx ) * ( La.ex - La.sx ) + ( La.ey - La.sy ) * ( La.ey - La.sy ) );
														if ( Math.Abs ( ccc ) <= TaperRadius ) {
															E_center.x = GDO [ lines ].cx - ccc * ( La.ey - La.sy ) / Wline;
															E_center.y = GDO [ lines ].cy + ccc * ( La.ex - La.sx ) / Wline;
															if ( TaperRadius >= Math.Abs ( ccc ) ) {
																P1.x = E_center.x + ( float ) Math.Sqrt ( TaperRadius * TaperRadius - ccc * ccc ) * ( La.ex - La.sx ) / Wline;
																P1.y = E_center.y + ( float ) Math.Sqrt ( TaperRadius * TaperRadius - ccc * ccc ) * ( La.ey - La.sy ) / Wline;
																P2.x = E_center.x - ( float ) Math.Sqrt ( TaperRadius * TaperRadius - ccc * ccc ) * ( La.ex - La.sx ) / Wline;
																P2.y = E_center.y - ( float ) Math.Sqrt ( TaperRadius * TaperRadius - ccc * ccc ) * ( La.ey - La.sy ) / Wline;
																if ( P1.x == P2.x && P1.y == P2.y ) {
																	TaperInter.x = P1.x;
																	TaperInter.y = P1.y;
																} else {
																	if ( Math.Sqrt ( ( ep.x - P1.x ) * ( ep.x - P1.x ) + ( ep.y - P1.y ) * ( ep.y - P1.y ) ) < Math.Sqrt ( ( ep.x - P2.x ) * ( ep.x - P2.x ) + ( ep.y - P2.y ) * ( ep.y - P2.y ) ) ) {
																		TaperInter.x = P1.x;
																		TaperInter.y = P1.y;
																	} else {
																		TaperInter.x = P2.x;
																		TaperInter.y = P2.y;
																	}
																}
															}
														} else {
															ccc = ( float ) Math.Sqrt ( ( ep.x - GDO [ lines ].cx ) * ( ep.x - GDO [ lines ].cx ) + ( ep.y - GDO [ lines ].cy ) * ( ep.y - GDO [ lines ].cy ) );
															TaperInter.x = GDO [ lines ].cx + TaperRadius * ( ep.x - GDO [ lines ].cx ) / ccc;
															TaperInter.y = GDO [ lines ].cy + TaperRadius * ( ep.y - GDO [ lines ].cy ) / ccc;
														}
													} else {
														// Arc after arc. Both offset radii must be positive.
														// Otherwise TaperInter keeps whatever value it had
														// before.
														if ( GDO [ lines - 1 ].r + LengthOffset * W * T > 0 && GDO [ lines ].r + LengthRadius * UOn * S > 0 ) {
															TaperRadius = GDO [ lines - 1 ].r + LengthOffset * W * T;
															Wline = ( float ) Math.Sqrt ( ( GDO [ lines ].cx - GDO [ lines - 1 ].cx ) * ( GDO [ lines ].cx - GDO [ lines - 1 ].cx ) + ( GDO [ lines ].cy - GDO [ lines - 1 ].cy ) * ( GDO [ lines ].cy - GDO [ lines - 1 ].cy ) );
															CenterAngle = ( float ) Math.Atan2 ( GDO [ lines ].cy - GDO [ lines - 1 ].cy , GDO [ lines ].cx - GDO [ lines - 1 ].cx );
															// Centres within 0.001 and radii within 0.01 count
															// as one circle. ep is projected onto it, so centre
															// (0,0), ep (5,0) and TaperRadius 7 give (7,0).
															if ( Wline < 0.001f && Math.Abs ( GDO [ lines - 1 ].r - GDO [ lines ].r ) < 0.01f ) {
																TaperInter.x = GDO [ lines - 1 ].cx + ( float ) ( ( ep.x - GDO [ lines - 1 ].cx ) / Math.Sqrt ( Math.Pow ( ep.x - GDO [ lines - 1 ].cx , 2 ) + Math.Pow ( ep.y - GDO [ lines - 1 ].cy , 2 ) ) ) * TaperRadius;
																TaperInter.y = GDO [ lines - 1 ].cy + ( float ) ( ( ep.y - GDO [ lines - 1 ].cy ) / Math.Sqrt ( Math.Pow ( ep.x - GDO [ lines - 1 ].cx , 2 ) + Math.Pow ( ep.y - GDO [ lines - 1 ].cy , 2 ) ) ) * TaperRadius;
															} else if ( GDO [ lines ].cy == GDO [ lines - 1 ].cy && GDO [ lines ].cx == GDO [ lines - 1 ].cx ) {
																// Same centre with a different radius: the previous
																// end point is pushed away from the centre by
																// LengthOffset, as P + L (P - C) / |P - C|. For
																// example, C (0,0), P (5,0) and L 2 give (7,0).
																TaperInter.x = ( float ) ( ( ( Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) + LengthOffset ) * GDO [ lines - 1 ].x - LengthOffset * GDO [ lines ].cx ) / Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) );
																TaperInter.y = ( float ) ( ( ( Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) + LengthOffset ) * GDO [ lines - 1 ].y - LengthOffset * GDO [ lines ].cy ) / Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) );
															} else if ( GDO [ lines - 1 ].x == GDO [ lines ].x && GDO [ lines - 1 ].y == GDO [ lines ].y ) {
																// Two arcs ending on the same point add nothing, so
																// the join stays at TaperStart.
																TaperInter.x = TaperStart.x;
																TaperInter.y = TaperStart.y;
															} else {
																// Law of cosines on the triangle of the two centres
																// and a crossing. With centre distance 10, R1 6 and
																// R2 8, the cosine is (100 + 36 - 64) / 120 = 0.6,
																// giving about 0.927 radians. Rounding to five
																// decimals keeps values just past ±1 from turning
																// into NaN.
																HalfAngle = ( float ) Math.Acos ( Math.Round ( ( ( Wline * Wline + TaperRadius * TaperRadius - ( GDO [ lines ].r + LengthRadius * UOn * S ) * ( GDO [ lines ].r + LengthRadius * UOn * S ) ) / ( 2 * Wline * TaperRadius ) ) , 5 , MidpointRounding.AwayFromZero ) );
																// A cosine still outside -1..1 means that the
																// circles do not cross. -1 or below sets the half
																// angle to π, which is the point opposite the other
																// centre, and anything else sets 0, which is the
																// point facing it.
																if ( double.IsNaN ( HalfAngle ) ) {
																	HalfAngle = ( float ) Math.Round ( ( ( Wline * Wline + TaperRadius * TaperRadius - ( GDO [ lines ].r + LengthRadius * UOn * S ) * ( GDO [ lines ].r + LengthRadius * UOn * S ) ) / ( 2 * Wline * TaperRadius ) ) , 5 , MidpointRounding.AwayFromZero );
																	if ( HalfAngle <= -1 ) HalfAngle = ( float ) Math.PI;
																	else HalfAngle = 0;
																}
																// The candidates lie on the previous offset circle
																// at the centre-to-centre angle plus and minus the
																// half angle. The example above gives (3.6, 4.8) and
																// (3.6, -4.8) relative to the first centre.
																P1.x = GDO [ lines - 1 ].cx + TaperRadius * ( float ) Math.Cos ( CenterAngle + HalfAngle );
																P1.y = GDO [ lines - 1 ].cy + TaperRadius * ( float ) Math.Sin ( CenterAngle + HalfAngle );
																P2.x = GDO [ lines - 1 ].cx + TaperRadius * ( float ) Math.Cos ( CenterAngle - HalfAngle );
																P2.y = GDO [ lines - 1 ].cy + TaperRadius * ( float ) Math.Sin ( CenterAngle - HalfAngle );
																// The candidate whose distance from ep is closer to
																// LengthOffset is kept. A tie keeps P1.
																if ( Math.Abs ( LengthOffset - Math.Sqrt ( ( P1.x - ep.x ) * ( P1.x - ep.x ) + ( P1.y - ep.y ) * ( P1.y - ep.y ) ) ) > Math.Abs ( LengthOffset - Math.Sqrt ( ( P2.x - ep.x ) * ( P2.x - ep.x ) + ( P2.y - ep.y ) * ( P2.y - ep.y ) ) ) ) {
																	TaperInter.x = P2.x;
																	TaperInter.y = P2.y;
																} else {
																	TaperInter.x = P1.x;
																	TaperInter.y = P1.y;
																}
															}
														}
													}
												}
											}
											// A piece of DownZ offset is drawn one record late,
											// because its end is known only once this record's
											// join exists. Its colour follows the previous
											// record's g0: the dark shade for 0 and the light one
											// otherwise.
											if ( GDO [ lines - 1 ].g0 != 0 ) GL.Color3 ( TaperBlueL );
											else GL.Color3 ( TaperBlueD );
											// After a linear record the piece is the straight run
											// from TaperStart to the new join. The MItime branch
											// bends through La's end.
											if ( ( GDO [ lines - 1 ].g0 == 0 || GDO [ lines - 1 ].g0 == 1 ) && MItime == 0 ) {
												GL.Vertex3 ( TaperStart.x * 0.01f , TaperStart.y * 0.01f , DownZ * 0.01f );
												GL.Vertex3 ( TaperInter.x * 0.01f , TaperInter.y * 0.01f , DownZ * 0.01f );
											} else if ( ( GDO [ lines - 1 ].g0 == 0 || GDO [ lines - 1 ].g0 == 1 ) && MItime != 0 ) {
												GL.Vertex3 ( TaperStart.x * 0.01f , TaperStart.y * 0.01f , DownZ * 0.01f );
												GL.Vertex3 ( La.ex * 0.01f , La.ey * 0.01f , DownZ * 0.01f );
												GL.Vertex3 ( La.ex * 0.01f , La.ey * 0.01f , DownZ * 0.01f );
												GL.Vertex3 ( TaperInter.x * 0.01f , TaperInter.y * 0.01f , DownZ * 0.01f );
											} else if ( GDO [ lines - 1 ].g0 == 2 || GDO [ lines - 1 ].g0 == 3 ) {
												// The previous g0 is 2 or 3 here, so the first test
												// is false. The branch runs when the current record
												// is linear, and both angles are then measured from
												// TaperStart and TaperInter around the previous
												// centre, with the same chunk counting as for a
												// plain arc.
												if ( GDO [ lines - 1 ].g0 <= 1 || GDO [ lines ].g0 <= 1 ) {
													LastAaa = ( float ) Math.Atan2 ( TaperStart.y - GDO [ lines - 1 ].cy , TaperStart.x - GDO [ lines - 1 ].cx ) * PIs180;
													LastBbb = ( float ) Math.Atan2 ( TaperInter.y - GDO [ lines - 1 ].cy , TaperInter.x - GDO [ lines - 1 ].cx ) * PIs180;
													if ( LastAaa < 0 ) LastAaa = LastAaa + 360;
													if ( LastBbb < 0 ) LastBbb = LastBbb + 360;
													if ( LastAaa == LastBbb ) LastC360 = 36;
													else if ( GDO [ lines - 1 ].g0 == 2 ) {
														if ( LastAaa > LastBbb ) LastC360 = ( int ) ( ( LastAaa - LastBbb ) / 10f );
														else LastC360 = ( int ) ( ( 360 - LastBbb + LastAaa ) / 10f );
														LastOge360 = PIs180I_10;
													} else {
														if ( LastAaa < LastBbb ) LastC360 = ( int ) ( ( LastBbb - LastAaa ) / 10f );
														else LastC360 = ( int ) ( ( 360 + LastBbb - LastAaa ) / 10f );
														LastOge360 = PIs180I10;
													}
												} else if ( TaperInter.x == TaperStart.x && TaperInter.y == TaperStart.y ) {
													// For two arcs whose join fell back on TaperStart,
													// only the start angle is remeasured. LastBbb stays
													// as carried from the previous record's own arc.
													LastAaa = ( float ) Math.Atan2 ( TaperStart.y - GDO [ lines - 1 ].cy , TaperStart.x - GDO [ lines - 1 ].cx ) * PIs180;
													if ( LastAaa < 0 ) LastAaa = LastAaa + 360;
													if ( GDO [ lines - 1 ].g0 == 2 ) {
														if ( LastAaa > LastBbb ) LastC360 = ( int ) ( ( LastAaa - LastBbb ) / 10f );
														else LastC360 = ( int ) ( ( 360 - LastBbb + LastAaa ) / 10f );
														LastOge360 = PIs180I_10;
													} else {
														if ( LastAaa < LastBbb ) LastC360 = ( int ) ( ( LastBbb - LastAaa ) / 10f );
														else LastC360 = ( int ) ( ( 360 + LastBbb - LastAaa ) / 10f );
														LastOge360 = PIs180I10;
													}
												} else if ( LastC360 != 36 && Math.Abs ( TaperInter.x - TaperStart.x ) > 0.001f && Math.Abs ( TaperInter.y - TaperStart.y ) > 0.001f ) {
													// Otherwise, when the carried count is not a full
													// circle and the join differs from the start by more
													// than 0.001 in both x and y, the carried angles and
													// count stand, and only the step direction follows
													// the previous g0.
													if ( GDO [ lines - 1 ].g0 == 2 ) {
														LastOge360 = PIs180I_10;
													} else {
														LastOge360 = PIs180I10;
													}
												}
												// The previous arc is redrawn at TaperRadius around
												// its own centre on DownZ, in the same
												// chunk-then-remainder pattern as the plain arc. A
												// count of zero gives a chord.
												if ( LastC360 != 0 ) {
													k = 0;
													while ( k < LastC360 ) {
														GL.Vertex3 ( ( TaperRadius * ( float ) Math.Cos ( ( LastAaa * PIs180I ) + ( LastOge360 * k ) ) + GDO [ lines - 1 ].cx ) * 0.01f , ( TaperRadius * ( float ) Math.Sin ( ( LastAaa * PIs180I ) + ( LastOge360 * k ) ) + GDO [ lines - 1 ].cy ) * 0.01f , DownZ * 0.01f );
														GL.Vertex3 ( ( TaperRadius * ( float ) Math.Cos ( ( LastAaa * PIs180I ) + ( LastOge360 * ( k + 1 ) ) ) + GDO [ lines - 1 ].cx ) * 0.01f , ( TaperRadius * ( float ) Math.Sin ( ( LastAaa * PIs180I ) + ( LastOge360 * ( k + 1 ) ) ) + GDO [ lines - 1 ].cy ) * 0.01f , DownZ * 0.01f );
														k++;
													}
													GL.Vertex3 ( ( TaperRadius * ( float ) Math.Cos ( ( LastAaa * PIs180I ) + ( LastOge360 * k ) ) + GDO [ lines - 1 ].cx ) * 0.01f , ( TaperRadius * ( float ) Math.Sin ( ( LastAaa * PIs180I ) + ( LastOge360 * k ) ) + GDO [ lines - 1 ].cy ) * 0.01f , DownZ * 0.01f );
													GL.Vertex3 ( ( TaperRadius * ( float ) Math.Cos ( LastBbb * PIs180I ) + GDO [ lines - 1 ].cx ) * 0.01f , ( TaperRadius * ( float ) Math.Sin ( LastBbb * PIs180I ) + GDO [ lines - 1 ].cy ) * 0.01f , DownZ * 0.01f );
												} else {
													GL.Vertex3 ( TaperStart.x * 0.01f , TaperStart.y * 0.01f , DownZ * 0.01f );
													GL.Vertex3 ( TaperInter.x * 0.01f , TaperInter.y * 0.01f , DownZ * 0.01f );
												}
											}
											// A connector in UpDownLINE links the corner at its
											// own Z to the join on DownZ. It is skipped when the
											// piece has no length.
											if ( TaperStart.x != TaperInter.x || TaperStart.y != TaperInter.y ) {
												GL.Color3 ( UpDownLINE );
												GL.Vertex3 ( ep.x * 0.01f , ep.y * 0.01f , ep.z * 0.01f );
												GL.Vertex3 ( TaperInter.x * 0.01f , TaperInter.y * 0.01f , DownZ * 0.01f );
											}
											// The join becomes the start of the next piece, and
											// the corner becomes the previous corner for the next
											// La. MItime is cleared so that a bridge never carries
											// into a later record.
											TaperPrev = ep;
											TaperStart = TaperInter;
											MItime = 0;
										} else {
											// Starting block. The first linear move of nonzero
											// length records ep as both corner and start and
											// switches the DownZ offset on. Nothing is drawn on
											// DownZ for this record.
											if ( GDO [ lines ].g0 == 0 || GDO [ lines ].g0 == 1 ) {
												if ( ep.x != PtPnow.x || ep.y != PtPnow.y ) {
													TaperPrev = ep;
													TaperStart = ep;
													G41G42D = true;
												}
											}
										}
									}
								} else {
									// Opposite signs: the pieces lie on opposite sides of the
									// path. TaperInter becomes the end of the previous piece on
									// its side, and TaperNext the start of the current piece on
									// the new side.
									if ( G41G42D ) {
										if ( ep.x != PtPnow.x || ep.y != PtPnow.y || GDO [ lines ].g0 >= 2 ) {
											if ( GDO [ lines ].g0 == 0 || GDO [ lines ].g0 == 1 ) {
												if ( GDO [ lines - 1 ].g0 == 0 || GDO [ lines - 1 ].g0 == 1 ) {
													// Line after line. La and Lb are built exactly as in
													// the same-sign case, but their end and start are
													// used as they stand and are not intersected.
													Wline = ( float ) Math.Sqrt ( ( ep.x - TaperPrev.x ) * ( ep.x - TaperPrev.x ) + ( ep.y - TaperPrev.y ) * ( ep.y - TaperPrev.y ) );
													NormalX = -1 * ( ep.y - TaperPrev.y ) * ( 1 / Wline ) * LengthOffset;
													NormalY = ( ep.x - TaperPrev.x ) * ( 1 / Wline ) * LengthOffset;
													La.sx = TaperPrev.x + NormalX * W;
													La.sy = TaperPrev.y + NormalY * W;
													La.ex = ep.x + NormalX * W;
													La.ey = ep.y + NormalY * W;
													Wline = ( float ) Math.Sqrt ( ( PtPnow.x - ep.x ) * ( PtPnow.x - ep.x ) + ( PtPnow.y - ep.y ) * ( PtPnow.y - ep.y ) );
													NormalX = -1 * ( PtPnow.y - ep.y ) * ( 1 / Wline ) * LengthRadius;
													NormalY = ( PtPnow.x - ep.x ) * ( 1 / Wline ) * LengthRadius;
													Lb.sx = ep.x + NormalX * UOn;
													Lb.sy = ep.y + NormalY * UOn;
													Lb.ex = PtPnow.x + NormalX * UOn;
													Lb.ey = PtPnow.y + NormalY * UOn;
													// For example, La from (0,2) to (10,2) and a current
													// segment (10,0) to (10,10) with LengthRadius -2
													// give TaperInter (10,2) and TaperNext (12,0).
													TaperInter.x = La.ex; TaperInter.y = La.ey;
													TaperNext.x = Lb.sx; TaperNext.y = Lb.sy;
												} else {
													// Arc after line. TaperNext is the start of the
													// offset current line. TaperInter pushes the
													// previous end point away from GDO[lines].cx, cy by
													// LengthOffset + LengthRadius.
													Wline = ( float ) Math.Sqrt ( ( PtPnow.x - ep.x ) * ( PtPnow.x - ep.x ) + ( PtPnow.y - ep.y ) * ( PtPnow.y - ep.y ) );
													NormalX = LengthRadius * ( ep.y - PtPnow.y ) / Wline;
													NormalY = LengthRadius * ( PtPnow.x - ep.x ) / Wline;
													Lb.sx = ep.x + NormalX * UOn;
													Lb.sy = ep.y + NormalY * UOn;
													Lb.ex = PtPnow.x + NormalX * UOn;
													Lb.ey = PtPnow.y + NormalY * UOn;
													//中心の位置、半径の実数を得る。
													TaperRadius = GDO [ lines - 1 ].r + W * T * LengthOffset;
													ccc = ( ( Lb.ey - Lb.sy ) * GDO [ lines - 1 ].cx + ( Lb.sx - Lb.ex ) * GDO [ lines - 1 ].cy - ( ( Lb.ey - Lb.sy ) * Lb.sx + ( Lb.sx - Lb.ex ) * Lb.sy ) ) / ( float ) Math.Sqrt ( ( Lb.ex - Lb.sx ) * ( Lb.ex - Lb.sx ) + ( Lb.ey - Lb.sy ) * ( Lb.ey - Lb.sy ) );
													E_center.x = GDO [ lines - 1 ].cx - ccc * ( Lb.ey - Lb.sy ) / Wline;
													E_center.y = GDO [ lines - 1 ].cy + ccc * ( Lb.ex - Lb.sx ) / Wline;
													TaperInter.x = ( float ) ( ( ( Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) + ( LengthOffset + LengthRadius ) ) * GDO [ lines - 1 ].x - ( LengthOffset + LengthRadius ) * GDO [ lines ].cx ) / Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) );
													TaperInter.y = ( float ) ( ( ( Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) + ( LengthOffset + LengthRadius ) ) * GDO [ lines - 1 ].y - ( LengthOffset + LengthRadius ) * GDO [ lines ].cy ) / Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) );
													TaperNext.x = Lb.sx;
													TaperNext.y = Lb.sy;
												}
											} else {
												// Line after arc. TaperInter is the end of the
												// offset previous line. TaperNext pushes the
												// previous end point away from the current centre by
												// LengthOffset + LengthRadius.
												if ( GDO [ lines - 1 ].g0 == 0 || GDO [ lines - 1 ].g0 == 1 ) {
													Wline = ( float ) Math.Sqrt ( ( ep.x - TaperPrev.x ) * ( ep.x - TaperPrev.x ) + ( ep.y - TaperPrev.y ) * ( ep.y - TaperPrev.y ) );
													NormalX = -1 * ( ep.y - TaperPrev.y ) * ( 1 / Wline ) * LengthOffset;
													NormalY = ( ep.x - TaperPrev.x ) * ( 1 / Wline ) * LengthOffset;
													La.sx = TaperPrev.x + NormalX * W;
													La.sy = TaperPrev.y + NormalY * W;
													La.ex = ep.x + NormalX * W;
													La.ey = ep.y + NormalY * W;
													//半径の実数を得る。
													TaperRadius = GDO [ lines ].r + LengthRadius * UOn * S;
													ccc = ( ( La.ey - La.sy ) * GDO [ lines ].cx + ( La.sx - La.ex ) * GDO [ lines ].cy - ( ( La.ey - La.sy ) * La.sx + ( La.sx - La.ex ) * La.sy ) ) / ( float ) Math.Sqrt ( ( La.ex - La.sx ) * ( La.ex - La.sx ) + ( La.ey - La.sy ) * ( La.ey - La.sy ) );
													E_center.x = GDO [ lines ].cx - ccc * ( La.ey - La.sy ) / Wline;
													E_center.y = GDO [ lines ].cy + ccc * ( La.ex - La.sx ) / Wline;
													TaperInter.x = La.ex;
													TaperInter.y = La.ey;
													TaperNext.x = ( float ) ( ( ( Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) + ( LengthOffset + LengthRadius ) ) * GDO [ lines - 1 ].x - ( LengthOffset + LengthRadius ) * GDO [ lines ].cx ) / Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) );
													TaperNext.y = ( float ) ( ( ( Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) + ( LengthOffset + LengthRadius ) ) * GDO [ lines - 1 ].y - ( LengthOffset + LengthRadius ) * GDO [ lines ].cy ) / Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) );
												} else {
													// Arc after arc. The previous end point pushed from
													// the current centre by LengthOffset gives the end
													// of the old piece, and pushed by LengthRadius gives
													// the start of the new one.
													TaperInter.x = ( float ) ( ( ( Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) + LengthOffset ) * GDO [ lines - 1 ].x - LengthOffset * GDO [ lines ].cx ) / Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) );
													TaperInter.y = ( float ) ( ( ( Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) + LengthOffset ) * GDO [ lines - 1 ].y - LengthOffset * GDO [ lines ].cy ) / Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) );
													TaperNext.x = ( float ) ( ( ( Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) + LengthRadius ) * GDO [ lines - 1 ].x - LengthRadius * GDO [ lines ].cx ) / Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) );
													TaperNext.y = ( float ) ( ( ( Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) + LengthRadius ) * GDO [ lines - 1 ].y - LengthRadius * GDO [ lines ].cy ) / Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) );
												}
											}
										}
										// Same drawing of the previous piece as in the same-sign
										// case.
										if ( GDO [ lines - 1 ].g0 != 0 ) GL.Color3 ( TaperBlueL );
										else GL.Color3 ( TaperBlueD );
										if ( ( GDO [ lines - 1 ].g0 == 0 || GDO [ lines - 1 ].g0 == 1 ) && MItime == 0 ) {
											GL.Vertex3 ( TaperStart.x * 0.01f , TaperStart.y * 0.01f , DownZ * 0.01f );
											GL.Vertex3 ( TaperInter.x * 0.01f , TaperInter.y * 0.01f , DownZ * 0.01f );
										} else if ( ( GDO [ lines - 1 ].g0 == 0 || GDO [ lines - 1 ].g0 == 1 ) && MItime != 0 ) {
											GL.Vertex3 ( TaperStart.x * 0.01f , TaperStart.y * 0.01f , DownZ * 0.01f );
											GL.Vertex3 ( La.ex * 0.01f , La.ey * 0.01f , DownZ * 0.01f );
											GL.Vertex3 ( La.ex * 0.01f , La.ey * 0.01f , DownZ * 0.01f );
											GL.Vertex3 ( TaperInter.x * 0.01f , TaperInter.y * 0.01f , DownZ * 0.01f );
										} else if ( GDO [ lines - 1 ].g0 == 2 || GDO [ lines - 1 ].g0 == 3 ) {
											if ( GDO [ lines - 1 ].g0 <= 1 || GDO [ lines ].g0 <= 1 ) {
												LastAaa = ( float ) Math.Atan2 ( TaperStart.y - GDO [ lines - 1 ].cy , TaperStart.x - GDO [ lines - 1 ].cx ) * PIs180;
												LastBbb = ( float ) Math.Atan2 ( TaperInter.y - GDO [ lines - 1 ].cy , TaperInter.x - GDO [ lines - 1 ].cx ) * PIs180;
												if ( LastAaa < 0 ) LastAaa = LastAaa + 360;
												if ( LastBbb < 0 ) LastBbb = LastBbb + 360;
												if ( LastAaa == LastBbb ) LastC360 = 36;
												else if ( GDO [ lines - 1 ].g0 == 2 ) {
													if ( LastAaa > LastBbb ) LastC360 = ( int ) ( ( LastAaa - LastBbb ) / 10f );
													else LastC360 = ( int ) ( ( 360 - LastBbb + LastAaa ) / 10f );
													LastOge360 = PIs180I_10;
												} else {
													if ( LastAaa < LastBbb ) LastC360 = ( int ) ( ( LastBbb - LastAaa ) / 10f );
													else LastC360 = ( int ) ( ( 360 + LastBbb - LastAaa ) / 10f );
													LastOge360 = PIs180I10;
												}
											} else if ( TaperInter.x == TaperStart.x && TaperInter.y == TaperStart.y ) {
												LastAaa = ( float ) Math.Atan2 ( TaperStart.y - GDO [ lines - 1 ].cy , TaperStart.x - GDO [ lines - 1 ].cx ) * PIs180;
												if ( LastAaa < 0 ) LastAaa = LastAaa + 360;
												if ( GDO [ lines - 1 ].g0 == 2 ) {
													if ( LastAaa > LastBbb ) LastC360 = ( int ) ( ( LastAaa - LastBbb ) / 10f );
													else LastC360 = ( int ) ( ( 360 - LastBbb + LastAaa ) / 10f );
													LastOge360 = PIs180I_10;
												} else {
													if ( LastAaa < LastBbb ) LastC360 = ( int ) ( ( LastBbb - LastAaa ) / 10f );
													else LastC360 = ( int ) ( ( 360 + LastBbb - LastAaa ) / 10f );
													LastOge360 = PIs180I10;
												}
											} else if ( LastC360 != 36 && Math.Abs ( TaperInter.x - TaperStart.x ) > 0.001f && Math.Abs ( TaperInter.y - TaperStart.y ) > 0.001f ) {
												// Unlike the same-sign case, this branch remeasures
												// both angles from TaperStart and TaperInter. It
												// keeps the carried chunk count and chooses only the
												// step direction.
												LastAaa = ( float ) Math.Atan2 ( TaperStart.y - GDO [ lines - 1 ].cy , TaperStart.x - GDO [ lines - 1 ].cx ) * PIs180;
												LastBbb = ( float ) Math.Atan2 ( TaperInter.y - GDO [ lines - 1 ].cy , TaperInter.x - GDO [ lines - 1 ].cx ) * PIs180;
												if ( LastAaa < 0 ) LastAaa = LastAaa + 360;
												if ( LastBbb < 0 ) LastBbb = LastBbb + 360;
												if ( GDO [ lines - 1 ].g0 == 2 ) {
													LastOge360 = PIs180I_10;
												} else {
													LastOge360 = PIs180I10;
												}
											}
											if ( LastC360 != 0 ) {
												k = 0;
												while ( k < LastC360 ) {
													GL.Vertex3 ( ( TaperRadius * ( float ) Math.Cos ( ( LastAaa * PIs180I ) + ( LastOge360 * k ) ) + GDO [ lines - 1 ].cx ) * 0.01f , ( TaperRadius * ( float ) Math.Sin ( ( LastAaa * PIs180I ) + ( LastOge360 * k ) ) + GDO [ lines - 1 ].cy ) * 0.01f , DownZ * 0.01f );
													GL.Vertex3 ( ( TaperRadius * ( float ) Math.Cos ( ( LastAaa * PIs180I ) + ( LastOge360 * ( k + 1 ) ) ) + GDO [ lines - 1 ].cx ) * 0.01f , ( TaperRadius * ( float ) Math.Sin ( ( LastAaa * PIs180I ) + ( LastOge360 * ( k + 1 ) ) ) + GDO [ lines - 1 ].cy ) * 0.01f , DownZ * 0.01f );
													k++;
												}
												GL.Vertex3 ( ( TaperRadius * ( float ) Math.Cos ( ( LastAaa * PIs180I ) + ( LastOge360 * k ) ) + GDO [ lines - 1 ].cx ) * 0.01f , ( TaperRadius * ( float ) Math.Sin ( ( LastAaa * PIs180I ) + ( LastOge360 * k ) ) + GDO [ lines - 1 ].cy ) * 0.01f , DownZ * 0.01f );
												GL.Vertex3 ( ( TaperRadius * ( float ) Math.Cos ( LastBbb * PIs180I ) + GDO [ lines - 1 ].cx ) * 0.01f , ( TaperRadius * ( float ) Math.Sin ( LastBbb * PIs180I ) + GDO [ lines - 1 ].cy ) * 0.01f , DownZ * 0.01f );
											} else {
												GL.Vertex3 ( TaperStart.x * 0.01f , TaperStart.y * 0.01f , DownZ * 0.01f );
												GL.Vertex3 ( TaperInter.x * 0.01f , TaperInter.y * 0.01f , DownZ * 0.01f );
											}
										}
										// TaperStart is set to TaperNext before the connector, so
										// the two vertices that follow run from the old piece's
										// end to the new piece's start.
										TaperPrev = ep;
										TaperStart = TaperNext;
										MItime = 0;
										GL.Vertex3 ( TaperInter.x * 0.01f , TaperInter.y * 0.01f , DownZ * 0.01f );
										GL.Vertex3 ( TaperStart.x * 0.01f , TaperStart.y * 0.01f , DownZ * 0.01f );
									} else {
										// Starting block, as in the same-sign case.
										if ( GDO [ lines ].g0 == 0 || GDO [ lines ].g0 == 1 ) {
											if ( ep.x != PtPnow.x || ep.y != PtPnow.y ) {
												TaperPrev = ep;
												TaperStart = ep;
												G41G42D = true;
											}
										}
									}
								}
								// This runs whenever the section runs, even before the offset has
								// started, so the first join already sees the starting record's
								// distance as LengthOffset.
								LengthOffset = LengthRadius;
								TaperMark = true;
							}
							// g0 4 arms G41G42_On, which stays set until the DownZ offset ends.
							if ( GDO [ lines ].g0 == 4 ) G41G42_On = true;
							// On g40 40 the DownZ path closes with a last segment from the join to
							// the programmed point on DownZ. TaperInter moves there, so the end
							// marker is drawn on that point.
							if ( GDO [ lines ].g40 == 40 && G41G42D && !G41G42_On ) {
								if ( GDO [ lines ].g0 != 0 ) GL.Color3 ( TaperBlueL );
								else GL.Color3 ( TaperBlueD );
								GL.Vertex3 ( TaperInter.x * 0.01f , TaperInter.y * 0.01f , DownZ * 0.01f );
								GL.Vertex3 ( PtPnow.x * 0.01f , PtPnow.y * 0.01f , DownZ * 0.01f );
								G41G42D = false;
								TaperMark = true;
								TaperInter = PtPnow;
							} else if ( GDO [ lines ].g40 == 40 && G41G42D ) {
								// When g0 4 armed it, the closing segment is left out and the flag
								// is cleared for the next use.
								G41G42D = false;
								G41G42_On = false;
							}
						}
					} else if ( GDO [ lines ].g17 == 21 ) {
						// g17 21 draws only g0 0 to 3, with no dashed styles and no DownZ offset.
						// The own-Z offset below still runs for it.
						if ( GDO [ lines ].g0 == 0 ) {
							GL.Color3 ( G00LINE );
							GL.Vertex3 ( ep.x * 0.01f , ep.y * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( PtPnow.x * 0.01f , PtPnow.y * 0.01f , PtPnow.z * 0.01f );
						} else if ( GDO [ lines ].g0 == 1 ) {
							GL.Color3 ( G01LINE );
							GL.Vertex3 ( ep.x * 0.01f , ep.y * 0.01f , ep.z * 0.01f );
							GL.Vertex3 ( PtPnow.x * 0.01f , PtPnow.y * 0.01f , PtPnow.z * 0.01f );
						} else if ( GDO [ lines ].g0 == 2 || GDO [ lines ].g0 == 3 ) {
							GL.Color3 ( G01LINE );
							aaa = ( float ) Math.Atan2 ( ep.y - GDO [ lines ].cy , ep.x - GDO [ lines ].cx ) * PIs180;
							bbb = ( float ) Math.Atan2 ( PtPnow.y - GDO [ lines ].cy , PtPnow.x - GDO [ lines ].cx ) * PIs180;
							if ( aaa < 0 ) aaa = aaa + 360;
							if ( bbb < 0 ) bbb = bbb + 360;
							if ( aaa == bbb ) c360 = 36;
							else if ( GDO [ lines ].g0 == 2 ) {
								if ( aaa > bbb ) c360 = ( int ) ( ( aaa - bbb ) / 10f );
								else c360 = ( int ) ( ( 360 - bbb + aaa ) / 10f );
								oge360 = PIs180I_10;
							} else {
								if ( aaa < bbb ) c360 = ( int ) ( ( bbb - aaa ) / 10f );
								else c360 = ( int ) ( ( 360 + bbb - aaa ) / 10f );
								oge360 = PIs180I10;
							}
							if ( c360 != 0 ) {
								k = 0;
								while ( k < c360 ) {
									GL.Vertex3 ( ( GDO [ lines ].r * ( float ) Math.Cos ( ( aaa * PIs180I ) + ( oge360 * k ) ) + GDO [ lines ].cx ) * 0.01f , ( GDO [ lines ].r * ( float ) Math.Sin ( ( aaa * PIs180I ) + ( oge360 * k ) ) + GDO [ lines ].cy ) * 0.01f , PtPnow.z * 0.01f );
									GL.Vertex3 ( ( GDO [ lines ].r * ( float ) Math.Cos ( ( aaa * PIs180I ) + ( oge360 * ( k + 1 ) ) ) + GDO [ lines ].cx ) * 0.01f , ( GDO [ lines ].r * ( float ) Math.Sin ( ( aaa * PIs180I ) + ( oge360 * ( k + 1 ) ) ) + GDO [ lines ].cy ) * 0.01f , PtPnow.z * 0.01f );
									k++;
								}
								GL.Vertex3 ( ( GDO [ lines ].r * ( float ) Math.Cos ( ( aaa * PIs180I ) + ( oge360 * k ) ) + GDO [ lines ].cx ) * 0.01f , ( GDO [ lines ].r * ( float ) Math.Sin ( ( aaa * PIs180I ) + ( oge360 * k ) ) + GDO [ lines ].cy ) * 0.01f , PtPnow.z * 0.01f );
								GL.Vertex3 ( ( GDO [ lines ].r * ( float ) Math.Cos ( bbb * PIs180I ) + GDO [ lines ].cx ) * 0.01f , ( GDO [ lines ].r * ( float ) Math.Sin ( bbb * PIs180I ) + GDO [ lines ].cy ) * 0.01f , PtPnow.z * 0.01f );
							} else {
								GL.Vertex3 ( ep.x * 0.01f , ep.y * 0.01f , ep.z * 0.01f );
								GL.Vertex3 ( PtPnow.x * 0.01f , PtPnow.y * 0.01f , PtPnow.z * 0.01f );
							}
						}
					} else {
						// Any other g17, 25 included, draws the record's stored x, y straight on
						// DownZ, starting from TaperStart with no sideways offset. For g17 25,
						// PtPnow has not moved.
						TaperInter.x = GDO [ lines ].x;
						TaperInter.y = GDO [ lines ].y;
						if ( GDO [ lines ].g0 != 0 ) GL.Color3 ( TaperBlueL );
						else GL.Color3 ( TaperBlueD );
						if ( GDO [ lines ].g0 == 0 || GDO [ lines ].g0 == 1 ) {
							GL.Vertex3 ( TaperStart.x * 0.01f , TaperStart.y * 0.01f , DownZ * 0.01f );
							GL.Vertex3 ( TaperInter.x * 0.01f , TaperInter.y * 0.01f , DownZ * 0.01f );
						} else if ( GDO [ lines ].g0 == 2 || GDO [ lines ].g0 == 3 ) {
							aaa = ( float ) Math.Atan2 ( TaperStart.y - GDO [ lines ].cy , TaperStart.x - GDO [ lines ].cx ) * PIs180;
							bbb = ( float ) Math.Atan2 ( TaperInter.y - GDO [ lines ].cy , TaperInter.x - GDO [ lines ].cx ) * PIs180;
							if ( aaa < 0 ) aaa = aaa + 360;
							if ( bbb < 0 ) bbb = bbb + 360;
							if ( aaa == bbb ) c360 = 36;
							else if ( GDO [ lines ].g0 == 2 ) {
								if ( aaa > bbb ) c360 = ( int ) ( ( aaa - bbb ) / 10f );
								else c360 = ( int ) ( ( 360 - bbb + aaa ) / 10f );
								oge360 = PIs180I_10;
							} else {
								if ( aaa < bbb ) c360 = ( int ) ( ( bbb - aaa ) / 10f );
								else c360 = ( int ) ( ( 360 + bbb - aaa ) / 10f );
								oge360 = PIs180I10;
							}
							if ( c360 != 0 ) {
								k = 0;
								while ( k < c360 ) {
									GL.Vertex3 ( ( GDO [ lines ].r * ( float ) Math.Cos ( ( aaa * PIs180I ) + ( oge360 * k ) ) + GDO [ lines ].cx ) * 0.01f , ( GDO [ lines ].r * ( float ) Math.Sin ( ( aaa * PIs180I ) + ( oge360 * k ) ) + GDO [ lines ].cy ) * 0.01f , DownZ * 0.01f );
									GL.Vertex3 ( ( GDO [ lines ].r * ( float ) Math.Cos ( ( aaa * PIs180I ) + ( oge360 * ( k + 1 ) ) ) + GDO [ lines ].cx ) * 0.01f , ( GDO [ lines ].r * ( float ) Math.Sin ( ( aaa * PIs180I ) + ( oge360 * ( k + 1 ) ) ) + GDO [ lines ].cy ) * 0.01f , DownZ * 0.01f );
									k++;
								}
								GL.Vertex3 ( ( GDO [ lines ].r * ( float ) Math.Cos ( ( aaa * PIs180I ) + ( oge360 * k ) ) + GDO [ lines ].cx ) * 0.01f , ( GDO [ lines ].r * ( float ) Math.Sin ( ( aaa * PIs180I ) + ( oge360 * k ) ) + GDO [ lines ].cy ) * 0.01f , DownZ * 0.01f );
								GL.Vertex3 ( ( GDO [ lines ].r * ( float ) Math.Cos ( bbb * PIs180I ) + GDO [ lines ].cx ) * 0.01f , ( GDO [ lines ].r * ( float ) Math.Sin ( bbb * PIs180I ) + GDO [ lines ].cy ) * 0.01f , DownZ * 0.01f );
							} else {
								GL.Vertex3 ( TaperStart.x * 0.01f , TaperStart.y * 0.01f , TaperStart.z * 0.01f );
								GL.Vertex3 ( TaperInter.x * 0.01f , TaperInter.y * 0.01f , DownZ * 0.01f );
							}
							// After its arc is drawn, the record takes the previous record's g0,
							// centre and radius, and a later GDO[lines - 1] lookup sees those.
							// This needs a record before it.
							GDO [ lines ].g0 = GDO [ lines - 1 ].g0;
							GDO [ lines ].cx = GDO [ lines - 1 ].cx;
							GDO [ lines ].cy = GDO [ lines - 1 ].cy;
							GDO [ lines ].r = GDO [ lines - 1 ].r;
						}
						// The drawn point becomes the next start. A connector links the current
						// own-Z position down to it.
						TaperStart = TaperInter;
						GL.Color3 ( UpDownLINE );
						GL.Vertex3 ( PtPnow.x * 0.01f , PtPnow.y * 0.01f , PtPnow.z * 0.01f );
						GL.Vertex3 ( TaperInter.x * 0.01f , TaperInter.y * 0.01f , DownZ * 0.01f );
						TaperMark = true;
					}
					// Offset at the record's own Z. The case structure matches the DownZ section,
					// but the same fixed OffsetDiameter is used on both sides, so no opposite-sign
					// branch is needed. Joins are drawn at the corner's Z.
					if ( GDO [ lines ].g17 != 25 ) {
						if ( GDO [ lines ].g40 >= 41 || ( GDO [ lines ].g40 == 40 && LastG40 >= 41 ) ) {
							// The signs are recomputed here because the DownZ section, where they
							// were also set, runs only when its setting is on.
							if ( GDO [ lines ].g40 == 41 ) UOn = 1;
							else if ( GDO [ lines ].g40 == 42 ) UOn = -1;
							if ( LastG40 == 41 ) W = 1;
							else if ( LastG40 == 42 ) W = -1;
							if ( GDO [ lines ].g0 <= 2 ) S = 1;
							else S = -1;
							if ( LastG0 <= 2 ) T = 1;
							else T = -1;
							// A change in Z alone also counts as a move here.
							if ( GDO [ lines ].g0 > 1 || ep.x != PtPnow.x || ep.y != PtPnow.y || ep.z != PtPnow.z ) {
								if ( G41G42L ) {
									if ( ep.x != PtPnow.x || ep.y != PtPnow.y || GDO [ lines ].g0 >= 2 ) {
										// Angle at ep between the incoming direction (towards
										// OffsetPrev) and the outgoing one (towards PtPnow), from
										// 0 to π. It is π when the path runs straight on and 0
										// when it doubles back.
										angle360s = ( float ) Math.Acos ( ( ( OffsetPrev.x - ep.x ) * ( PtPnow.x - ep.x ) + ( OffsetPrev.y - ep.y ) * ( PtPnow.y - ep.y ) ) / Math.Sqrt ( ( ( OffsetPrev.x - ep.x ) * ( OffsetPrev.x - ep.x ) + ( OffsetPrev.y - ep.y ) * ( OffsetPrev.y - ep.y ) ) * ( ( PtPnow.x - ep.x ) * ( PtPnow.x - ep.x ) + ( PtPnow.y - ep.y ) * ( PtPnow.y - ep.y ) ) ) );
										if ( GDO [ lines ].g0 == 0 || GDO [ lines ].g0 == 1 ) {
											if ( GDO [ lines - 1 ].g0 == 0 || GDO [ lines - 1 ].g0 == 1 ) {
												// Line after line. La and Lb are built as in the
												// DownZ section, with OffsetDiameter as the distance
												// on both lines.
												Wline = ( float ) Math.Sqrt ( ( ep.x - OffsetPrev.x ) * ( ep.x - OffsetPrev.x ) + ( ep.y - OffsetPrev.y ) * ( ep.y - OffsetPrev.y ) );
												NormalX = -1 * ( ep.y - OffsetPrev.y ) * ( 1 / Wline ) * OffsetDiameter;
												NormalY = ( ep.x - OffsetPrev.x ) * ( 1 / Wline ) * OffsetDiameter;
												La.sx = OffsetPrev.x + NormalX * W;
												La.sy = OffsetPrev.y + NormalY * W;
												La.ex = ep.x + NormalX * W;
												La.ey = ep.y + NormalY * W;
												Wline = ( float ) Math.Sqrt ( ( PtPnow.x - ep.x ) * ( PtPnow.x - ep.x ) + ( PtPnow.y - ep.y ) * ( PtPnow.y - ep.y ) );
												NormalX = -1 * ( PtPnow.y - ep.y ) * ( 1 / Wline ) * OffsetDiameter;
												NormalY = ( PtPnow.x - ep.x ) * ( 1 / Wline ) * OffsetDiameter;
												Lb.sx = ep.x + NormalX * UOn;
												Lb.sy = ep.y + NormalY * UOn;
												Lb.ex = PtPnow.x + NormalX * UOn;
												Lb.ey = PtPnow.y + NormalY * UOn;
												// The plain intersection is used for a turn gentler
												// than a right angle, or when La's start to Lb's end
												// is no longer than OffsetPrev to PtPnow. A sharper
												// corner whose offset spreads outward gets a bridge
												// instead of a distant intersection.
												if ( angle360s < 0 || angle360s > Math.PI * 0.5 || Math.Sqrt ( ( La.sx - Lb.ex ) * ( La.sx - Lb.ex ) + ( La.sy - Lb.ey ) * ( La.sy - Lb.ey ) ) <= Math.Sqrt ( ( OffsetPrev.x - PtPnow.x ) * ( OffsetPrev.x - PtPnow.x ) + ( OffsetPrev.y - PtPnow.y ) * ( OffsetPrev.y - PtPnow.y ) ) ) {
													if ( ( ( La.sx - La.ex ) == 0 && ( Lb.sx - Lb.ex ) == 0 ) || ( ( La.sy - La.ey ) == 0 && ( Lb.sy - Lb.ey ) == 0 ) || Math.Abs ( ( La.sy - La.ey ) / ( La.sx - La.ex ) - ( Lb.sy - Lb.ey ) / ( Lb.sx - Lb.ex ) ) < 0.001f ) {
														Inter.x = Lb.sx; Inter.y = Lb.sy;
													} else {
														Inter.x = ( ( ( La.ey - La.sy ) * La.sx + ( La.sx - La.ex ) * La.sy ) * ( Lb.sx - Lb.ex ) - ( ( Lb.ey - Lb.sy ) * Lb.sx + ( Lb.sx - Lb.ex ) * Lb.sy ) * ( La.sx - La.ex ) ) / ( ( La.ey - La.sy ) * ( Lb.sx - Lb.ex ) - ( Lb.ey - Lb.sy ) * ( La.sx - La.ex ) );
														Inter.y = ( ( La.ey - La.sy ) * ( ( Lb.ey - Lb.sy ) * Lb.sx + ( Lb.sx - Lb.ex ) * Lb.sy ) - ( Lb.ey - Lb.sy ) * ( ( La.ey - La.sy ) * La.sx - ( La.ex - La.sx ) * La.sy ) ) / ( ( La.ey - La.sy ) * ( Lb.sx - Lb.ex ) - ( Lb.ey - Lb.sy ) * ( La.sx - La.ex ) );
													}
												} else {
													// The bridge length is D tan((π - angle) / 4). For
													// example, a corner angle of π/3 with D 5 gives 5 ×
													// tan(π/6), about 2.89.
													MItime = ( float ) ( OffsetDiameter * Math.Tan ( 0.25 * ( Math.PI - angle360s ) ) );
													// Lb's start moves back along Lb by MItime, as sx +
													// M (sx - ex) / length. The previous piece is then
													// drawn through La's end to this point.
													Lb.sx = ( float ) ( ( ( Math.Sqrt ( ( Lb.sx - Lb.ex ) * ( Lb.sx - Lb.ex ) + ( Lb.sy - Lb.ey ) * ( Lb.sy - Lb.ey ) ) + MItime ) * Lb.sx - MItime * Lb.ex ) / Math.Sqrt ( ( Lb.sx - Lb.ex ) * ( Lb.sx - Lb.ex ) + ( Lb.sy - Lb.ey ) * ( Lb.sy - Lb.ey ) ) );
													Lb.sy = ( float ) ( ( ( Math.Sqrt ( ( Lb.sx - Lb.ex ) * ( Lb.sx - Lb.ex ) + ( Lb.sy - Lb.ey ) * ( Lb.sy - Lb.ey ) ) + MItime ) * Lb.sy - MItime * Lb.ey ) / Math.Sqrt ( ( Lb.sx - Lb.ex ) * ( Lb.sx - Lb.ex ) + ( Lb.sy - Lb.ey ) * ( Lb.sy - Lb.ey ) ) );
													Inter.x = Lb.sx;
													Inter.y = Lb.sy;
												}
											} else {
												// Arc after line. This is the same construction as
												// in the DownZ section, with OffsetDiameter as the
												// distance and the radius changed by W and T.
												Wline = ( float ) Math.Sqrt ( ( PtPnow.x - ep.x ) * ( PtPnow.x - ep.x ) + ( PtPnow.y - ep.y ) * ( PtPnow.y - ep.y ) );
												NormalX = OffsetDiameter * ( ep.y - PtPnow.y ) / Wline;
												NormalY = OffsetDiameter * ( PtPnow.x - ep.x ) / Wline;
												Lb.sx = ep.x + NormalX * UOn;
												Lb.sy = ep.y + NormalY * UOn;
												Lb.ex = PtPnow.x + NormalX * UOn;
												Lb.ey = PtPnow.y + NormalY * UOn;
												//中心の位置、半径の実数を得る。
												OffsetRadius = GDO [ lines - 1 ].r + W * T * OffsetDiameter;
												ccc = ( ( Lb.ey - Lb.sy ) * GDO [ lines - 1 ].cx + ( Lb.sx - Lb.ex ) * GDO [ lines - 1 ].cy - ( ( Lb.ey - Lb.sy ) * Lb.sx + ( Lb.sx - Lb.ex ) * Lb.sy ) ) / ( float ) Math.Sqrt ( ( Lb.ex - Lb.sx ) * ( Lb.ex - Lb.sx ) + ( Lb.ey - Lb.sy ) * ( Lb.ey - Lb.sy ) );
												E_center.x = GDO [ lines - 1 ].cx - ccc * ( Lb.ey - Lb.sy ) / Wline;
												E_center.y = GDO [ lines - 1 ].cy + ccc * ( Lb.ex - Lb.sx ) / Wline;
												// A line within 0.001 of touching the offset circle
												// is treated as tangent, and the foot point is the
												// join.
												if ( Math.Abs ( Math.Abs ( ccc ) - OffsetRadius ) < 0.001f ) {
													Inter.x = E_center.x;
													Inter.y = E_center.y;
												} else if ( OffsetRadius > Math.Abs ( ccc ) ) {
													P1.x = E_center.x + ( float ) Math.Sqrt ( OffsetRadius * OffsetRadius - ccc * ccc ) * ( Lb.ex - Lb.sx ) / Wline;
													P1.y = E_center.y + ( float ) Math.Sqrt ( OffsetRadius * OffsetRadius - ccc * ccc ) * ( Lb.ey - Lb.sy ) / Wline;
													P2.x = E_center.x - ( float ) Math.Sqrt ( OffsetRadius * OffsetRadius - ccc * ccc ) * ( Lb.ex - Lb.sx ) / Wline;
													P2.y = E_center.y - ( float ) Math.Sqrt ( OffsetRadius * OffsetRadius - ccc * ccc ) * ( Lb.ey - Lb.sy ) / Wline;
													if ( Math.Sqrt ( ( ep.x - P1.x ) * ( ep.x - P1.x ) + ( ep.y - P1.y ) * ( ep.y - P1.y ) ) < Math.Sqrt ( ( ep.x - P2.x ) * ( ep.x - P2.x ) + ( ep.y - P2.y ) * ( ep.y - P2.y ) ) ) {
														Inter.x = P1.x;
														Inter.y = P1.y;
													} else {
														Inter.x = P2.x;
														Inter.y = P2.y;
													}
												} else {
													// When the circle misses the line, the join sits
													// OffsetRadius from GDO[lines].cx, cy towards ep.
													ccc = ( float ) Math.Sqrt ( ( ep.x - GDO [ lines ].cx ) * ( ep.x - GDO [ lines ].cx ) + ( ep.y - GDO [ lines ].cy ) * ( ep.y - GDO [ lines ].cy ) );
													Inter.x = GDO [ lines ].cx + OffsetRadius * ( ep.x - GDO [ lines ].cx ) / ccc;
													Inter.y = GDO [ lines ].cy + OffsetRadius * ( ep.y - GDO [ lines ].cy ) / ccc;
												}
											}
										} else {
											// A current arc that starts and ends on the same point
											// is flagged. The flag takes effect when the following
											// record redraws this arc's offset.
											if ( ep.x == PtPnow.x && ep.y == PtPnow.y ) FullArc = true;
											if ( GDO [ lines - 1 ].g0 == 0 || GDO [ lines - 1 ].g0 == 1 ) {
												Wline = ( float ) Math.Sqrt ( ( ep.x - OffsetPrev.x ) * ( ep.x - OffsetPrev.x ) + ( ep.y - OffsetPrev.y ) * ( ep.y - OffsetPrev.y ) );
												NormalX = -1 * ( ep.y - OffsetPrev.y ) * ( 1 / Wline ) * OffsetDiameter;
												NormalY = ( ep.x - OffsetPrev.x ) * ( 1 / Wline ) * OffsetDiameter;
												La.sx = OffsetPrev.x + NormalX * W;
												La.sy = OffsetPrev.y + NormalY * W;
												La.ex = ep.x + NormalX * W;
												La.ey = ep.y + NormalY * W;
												//半径の実数を得る。
												OffsetRadius = GDO [ lines ].r + OffsetDiameter * UOn * S;
												ccc = ( ( La.ey - La.sy ) * GDO [ lines ].cx + ( La.sx - La.ex ) * GDO [ lines ].cy - ( ( La.ey - La.sy ) * La.sx + ( La.sx - La.ex ) * La.sy ) ) / ( float ) Math.Sqrt ( ( La.ex - La.sx ) * ( La.ex - La.sx ) + ( La.ey - La.sy ) * ( La.ey - La.sy ) );
												E_center.x = GDO [ lines ].cx - ccc * ( La.ey - La.sy ) / Wline;
												E_center.y = GDO [ lines ].cy + ccc * ( La.ex - La.sx ) / Wline;
												if ( Math.Abs ( Math.Abs ( ccc ) - OffsetRadius ) < 0.001f ) {
													Inter.x = E_center.x;
													Inter.y = E_center.y;
												} else if ( OffsetRadius > Math.Abs ( ccc ) ) {
													P1.x = E_center.x + ( float ) Math.Sqrt ( OffsetRadius * OffsetRadius - ccc * ccc ) * ( La.ex - La.sx ) / Wline;
													P1.y = E_center.y + ( float ) Math.Sqrt ( OffsetRadius * OffsetRadius - ccc * ccc ) * ( La.ey - La.sy ) / Wline;
													P2.x = E_center.x - ( float ) Math.Sqrt ( OffsetRadius * OffsetRadius - ccc * ccc ) * ( La.ex - La.sx ) / Wline;
													P2.y = E_center.y - ( float ) Math.Sqrt ( OffsetRadius * OffsetRadius - ccc * ccc ) * ( La.ey - La.sy ) / Wline;
													if ( Math.Sqrt ( ( ep.x - P1.x ) * ( ep.x - P1.x ) + ( ep.y - P1.y ) * ( ep.y - P1.y ) ) < Math.Sqrt ( ( ep.x - P2.x ) * ( ep.x - P2.x ) + ( ep.y - P2.y ) * ( ep.y - P2.y ) ) ) {
														Inter.x = P1.x;
														Inter.y = P1.y;
													} else {
														Inter.x = P2.x;
														Inter.y = P2.y;
													}
												} else {
													ccc = ( float ) Math.Sqrt ( ( ep.x - GDO [ lines ].cx ) * ( ep.x - GDO [ lines ].cx ) + ( ep.y - GDO [ lines ].cy ) * ( ep.y - GDO [ lines ].cy ) );
													Inter.x = GDO [ lines ].cx + OffsetRadius * ( ep.x - GDO [ lines ].cx ) / ccc;
													Inter.y = GDO [ lines ].cy + OffsetRadius * ( ep.y - GDO [ lines ].cy ) / ccc;
												}
											} else {
												// Arc after arc, as in the DownZ section. A
												// non-positive offset radius leaves Inter unchanged.
												if ( GDO [ lines - 1 ].r + OffsetDiameter * W * T > 0 && GDO [ lines ].r + OffsetDiameter * UOn * S > 0 ) {
													OffsetRadius = GDO [ lines - 1 ].r + OffsetDiameter * W * T;
													Wline = ( float ) Math.Sqrt ( ( GDO [ lines ].cx - GDO [ lines - 1 ].cx ) * ( GDO [ lines ].cx - GDO [ lines - 1 ].cx ) + ( GDO [ lines ].cy - GDO [ lines - 1 ].cy ) * ( GDO [ lines ].cy - GDO [ lines - 1 ].cy ) );
													CenterAngle = ( float ) Math.Atan2 ( GDO [ lines ].cy - GDO [ lines - 1 ].cy , GDO [ lines ].cx - GDO [ lines - 1 ].cx );
													if ( Wline < 0.001f && Math.Abs ( GDO [ lines - 1 ].r - GDO [ lines ].r ) < 0.01f ) {
														Inter.x = GDO [ lines - 1 ].cx + ( float ) ( ( ep.x - GDO [ lines - 1 ].cx ) / Math.Sqrt ( Math.Pow ( ep.x - GDO [ lines - 1 ].cx , 2 ) + Math.Pow ( ep.y - GDO [ lines - 1 ].cy , 2 ) ) ) * OffsetRadius;
														Inter.y = GDO [ lines - 1 ].cy + ( float ) ( ( ep.y - GDO [ lines - 1 ].cy ) / Math.Sqrt ( Math.Pow ( ep.x - GDO [ lines - 1 ].cx , 2 ) + Math.Pow ( ep.y - GDO [ lines - 1 ].cy , 2 ) ) ) * OffsetRadius;
													} else if ( GDO [ lines ].cy == GDO [ lines - 1 ].cy && GDO [ lines ].cx == GDO [ lines - 1 ].cx ) {
														// Same centre: the previous end point is pushed
														// outward by OffsetDiameter.
														Inter.x = ( float ) ( ( ( Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) + OffsetDiameter ) * GDO [ lines - 1 ].x - OffsetDiameter * GDO [ lines ].cx ) / Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) );
														Inter.y = ( float ) ( ( ( Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) + OffsetDiameter ) * GDO [ lines - 1 ].y - OffsetDiameter * GDO [ lines ].cy ) / Math.Sqrt ( ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) * ( GDO [ lines - 1 ].x - GDO [ lines ].cx ) + ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) * ( GDO [ lines - 1 ].y - GDO [ lines ].cy ) ) );
													} else if ( GDO [ lines - 1 ].x == GDO [ lines ].x && GDO [ lines - 1 ].y == GDO [ lines ].y ) {
														// Matching end points keep the join at OffsetStart.
														Inter.x = OffsetStart.x;
														Inter.y = OffsetStart.y;
													} else {
														// Same law-of-cosines crossing as in the DownZ
														// section, with the same five-decimal rounding and
														// the same clamp to π or 0 when the circles do not
														// meet.
														HalfAngle = ( float ) Math.Acos ( Math.Round ( ( ( Wline * Wline + OffsetRadius * OffsetRadius - ( GDO [ lines ].r + OffsetDiameter * UOn * S ) * ( GDO [ lines ].r + OffsetDiameter * UOn * S ) ) / ( 2 * Wline * OffsetRadius ) ) , 5 , MidpointRounding.AwayFromZero ) );
														if ( double.IsNaN ( HalfAngle ) ) {
															HalfAngle = ( float ) Math.Round ( ( ( Wline * Wline + OffsetRadius * OffsetRadius - ( GDO [ lines ].r + OffsetDiameter * UOn * S ) * ( GDO [ lines ].r + OffsetDiameter * UOn * S ) ) / ( 2 * Wline * OffsetRadius ) ) , 5 , MidpointRounding.AwayFromZero );
															if ( HalfAngle <= -1 ) HalfAngle = ( float ) Math.PI;
															else HalfAngle = 0;
														}
														P1.x = GDO [ lines - 1 ].cx + OffsetRadius * ( float ) Math.Cos ( CenterAngle + HalfAngle );
														P1.y = GDO [ lines - 1 ].cy + OffsetRadius * ( float ) Math.Sin ( CenterAngle + HalfAngle );
														P2.x = GDO [ lines - 1 ].cx + OffsetRadius * ( float ) Math.Cos ( CenterAngle - HalfAngle );
														P2.y = GDO [ lines - 1 ].cy + OffsetRadius * ( float ) Math.Sin ( CenterAngle - HalfAngle );
														// The candidate whose distance from ep is closer to
														// OffsetDiameter is kept.
														if ( Math.Abs ( OffsetDiameter - Math.Sqrt ( ( P1.x - ep.x ) * ( P1.x - ep.x ) + ( P1.y - ep.y ) * ( P1.y - ep.y ) ) ) > Math.Abs ( OffsetDiameter - Math.Sqrt ( ( P2.x - ep.x ) * ( P2.x - ep.x ) + ( P2.y - ep.y ) * ( P2.y - ep.y ) ) ) ) {
															Inter.x = P2.x;
															Inter.y = P2.y;
														} else {
															Inter.x = P1.x;
															Inter.y = P1.y;
														}
													}
												}
											}
										}
										// The join takes the corner's Z, so own-Z offset pieces
										// follow each record's Z level.
										Inter.z = ep.z;
									}
									// The own-Z piece is also drawn one record late, coloured by
									// the previous g0.
									if ( GDO [ lines - 1 ].g0 != 0 ) GL.Color3 ( G41G42YellowL );
									else GL.Color3 ( G41G42YellowD );
									// A previous linear record gives a straight piece. A bridge,
									// when one was made, adds the bend through La's end.
									if ( ( GDO [ lines - 1 ].g0 == 0 || GDO [ lines - 1 ].g0 == 1 ) && MItime == 0 ) {
										GL.Vertex3 ( OffsetStart.x * 0.01f , OffsetStart.y * 0.01f , OffsetStart.z * 0.01f );
										GL.Vertex3 ( Inter.x * 0.01f , Inter.y * 0.01f , Inter.z * 0.01f );
									} else if ( ( GDO [ lines - 1 ].g0 == 0 || GDO [ lines - 1 ].g0 == 1 ) && MItime != 0 ) {
										GL.Vertex3 ( OffsetStart.x * 0.01f , OffsetStart.y * 0.01f , OffsetStart.z * 0.01f );
										GL.Vertex3 ( La.ex * 0.01f , La.ey * 0.01f , OffsetStart.z * 0.01f );
										GL.Vertex3 ( La.ex * 0.01f , La.ey * 0.01f , OffsetStart.z * 0.01f );
										GL.Vertex3 ( Inter.x * 0.01f , Inter.y * 0.01f , Inter.z * 0.01f );
									} else if ( GDO [ lines - 1 ].g0 == 2 || GDO [ lines - 1 ].g0 == 3 ) {
										// Previous arc followed by a linear record: both angles
										// are measured from OffsetStart and Inter around the
										// previous centre.
										if ( GDO [ lines ].g0 <= 1 ) {
											LastAaa = ( float ) Math.Atan2 ( OffsetStart.y - GDO [ lines - 1 ].cy , OffsetStart.x - GDO [ lines - 1 ].cx ) * PIs180;
											LastBbb = ( float ) Math.Atan2 ( Inter.y - GDO [ lines - 1 ].cy , Inter.x - GDO [ lines - 1 ].cx ) * PIs180;
											if ( LastAaa < 0 ) LastAaa = LastAaa + 360;
											if ( LastBbb < 0 ) LastBbb = LastBbb + 360;
											if ( LastAaa == LastBbb ) LastC360 = 36;
											else if ( GDO [ lines - 1 ].g0 == 2 ) {
												if ( LastAaa > LastBbb ) LastC360 = ( int ) ( ( LastAaa - LastBbb ) / 10f );
												else LastC360 = ( int ) ( ( 360 - LastBbb + LastAaa ) / 10f );
												LastOge360 = PIs180I_10;
											} else {
												if ( LastAaa < LastBbb ) LastC360 = ( int ) ( ( LastBbb - LastAaa ) / 10f );
												else LastC360 = ( int ) ( ( 360 + LastBbb - LastAaa ) / 10f );
												LastOge360 = PIs180I10;
											}
											// When the previous arc was a closed circle and the
											// measured sweep is under 18 chunks, the offset circle
											// is drawn in full.
											if ( FullArc && LastC360 < 18 ) {
												LastC360 = 36;
											}
										} else if ( Inter.x == OffsetStart.x && Inter.y == OffsetStart.y ) {
											// When the join fell back on the start, only the start
											// angle is remeasured, against the carried LastBbb.
											LastAaa = ( float ) Math.Atan2 ( OffsetStart.y - GDO [ lines - 1 ].cy , OffsetStart.x - GDO [ lines - 1 ].cx ) * PIs180;
											if ( LastAaa < 0 ) LastAaa = LastAaa + 360;
											if ( GDO [ lines - 1 ].g0 == 2 ) {
												if ( LastAaa > LastBbb ) LastC360 = ( int ) ( ( LastAaa - LastBbb ) / 10f );
												else LastC360 = ( int ) ( ( 360 - LastBbb + LastAaa ) / 10f );
												LastOge360 = PIs180I_10;
											} else {
												if ( LastAaa < LastBbb ) LastC360 = ( int ) ( ( LastBbb - LastAaa ) / 10f );
												else LastC360 = ( int ) ( ( 360 + LastBbb - LastAaa ) / 10f );
												LastOge360 = PIs180I10;
											}
										} else if ( LastC360 == 0 && Math.Abs ( LastAaa - LastBbb ) < 1 ) LastC360 = 0;
										else if ( LastC360 != 36 && Math.Abs ( Inter.x - OffsetStart.x ) > 0.001f && Math.Abs ( Inter.y - OffsetStart.y ) > 0.001f ) {
											// Otherwise the start angle is remeasured. When the
											// carried count is nonzero, the end angle and count
											// are remeasured too. When it is zero, only the step
											// direction is set.
											LastAaa = ( float ) Math.Atan2 ( OffsetStart.y - GDO [ lines - 1 ].cy , OffsetStart.x - GDO [ lines - 1 ].cx ) * PIs180;
											if ( LastC360 != 0 ) {
												LastBbb = ( float ) Math.Atan2 ( Inter.y - GDO [ lines - 1 ].cy , Inter.x - GDO [ lines - 1 ].cx ) * PIs180;
												if ( LastAaa < 0 ) LastAaa = LastAaa + 360;
												if ( LastBbb < 0 ) LastBbb = LastBbb + 360;
												if ( GDO [ lines - 1 ].g0 == 2 ) {
													if ( LastAaa > LastBbb ) LastC360 = ( int ) ( ( LastAaa - LastBbb ) / 10f );
													else LastC360 = ( int ) ( ( 360 - LastBbb + LastAaa ) / 10f );
													LastOge360 = PIs180I_10;
												} else {
													if ( LastAaa < LastBbb ) LastC360 = ( int ) ( ( LastBbb - LastAaa ) / 10f );
													else LastC360 = ( int ) ( ( 360 + LastBbb - LastAaa ) / 10f );
													LastOge360 = PIs180I10;
												}
											} else {
												if ( GDO [ lines - 1 ].g0 == 2 ) {
													LastOge360 = PIs180I_10;
												} else {
													LastOge360 = PIs180I10;
												}
											}
										}
										// The loop stops one chunk short of LastC360, and the
										// extra segment spans from there to LastBbb. For example,
										// a count of 9 draws 8 chunks plus one segment covering
										// the rest.
										if ( LastC360 != 0 ) {
											k = 0;
											while ( k < LastC360 - 1 ) {
												GL.Vertex3 ( ( OffsetRadius * ( float ) Math.Cos ( ( LastAaa * PIs180I ) + ( LastOge360 * k ) ) + GDO [ lines - 1 ].cx ) * 0.01f , ( OffsetRadius * ( float ) Math.Sin ( ( LastAaa * PIs180I ) + ( LastOge360 * k ) ) + GDO [ lines - 1 ].cy ) * 0.01f , Inter.z * 0.01f );
												GL.Vertex3 ( ( OffsetRadius * ( float ) Math.Cos ( ( LastAaa * PIs180I ) + ( LastOge360 * ( k + 1 ) ) ) + GDO [ lines - 1 ].cx ) * 0.01f , ( OffsetRadius * ( float ) Math.Sin ( ( LastAaa * PIs180I ) + ( LastOge360 * ( k + 1 ) ) ) + GDO [ lines - 1 ].cy ) * 0.01f , Inter.z * 0.01f );
												k++;
											}
											GL.Vertex3 ( ( OffsetRadius * ( float ) Math.Cos ( ( LastAaa * PIs180I ) + ( LastOge360 * k ) ) + GDO [ lines - 1 ].cx ) * 0.01f , ( OffsetRadius * ( float ) Math.Sin ( ( LastAaa * PIs180I ) + ( LastOge360 * k ) ) + GDO [ lines - 1 ].cy ) * 0.01f , Inter.z * 0.01f );
											GL.Vertex3 ( ( OffsetRadius * ( float ) Math.Cos ( LastBbb * PIs180I ) + GDO [ lines - 1 ].cx ) * 0.01f , ( OffsetRadius * ( float ) Math.Sin ( LastBbb * PIs180I ) + GDO [ lines - 1 ].cy ) * 0.01f , Inter.z * 0.01f );
										} else {
											GL.Vertex3 ( OffsetStart.x * 0.01f , OffsetStart.y * 0.01f , OffsetStart.z * 0.01f );
											GL.Vertex3 ( Inter.x * 0.01f , Inter.y * 0.01f , Inter.z * 0.01f );
										}
										// FullArc is cleared only here, after the arc it flagged
										// has been redrawn.
										FullArc = false;
									}
									// The join becomes the start of the next own-Z piece.
									OffsetPrev = ep;
									OffsetStart = Inter;
									MItime = 0;
								} else {
									// Starting block. Only g17 17 or 21 records with a move in x
									// or y start the own-Z offset. Inter is set to ep, so the tool
									// circle is centred on the start point.
									if ( GDO [ lines ].g0 == 0 || GDO [ lines ].g0 == 1 ) {
										if ( ( GDO [ lines ].g17 == 17 || GDO [ lines ].g17 == 21 ) && ( ep.x != PtPnow.x || ep.y != PtPnow.y ) ) {
											OffsetPrev = ep;
											OffsetStart = ep;
											G41G42L = true;
											Inter = ep;
										}
									}
								}
							}
						}
						// g0 4 arms G41G42_G01_Off, which stays set until the own-Z offset ends.
						if ( GDO [ lines ].g0 == 4 ) G41G42_G01_Off = true;
						// On g40 40 the own-Z offset closes with a segment from the last join to
						// the programmed point.
						if ( GDO [ lines ].g40 == 40 && G41G42L && !G41G42_G01_Off ) {
							if ( GDO [ lines ].g0 != 0 ) GL.Color3 ( G41G42YellowL );
							else GL.Color3 ( G41G42YellowD );
							GL.Vertex3 ( Inter.x * 0.01f , Inter.y * 0.01f , Inter.z * 0.01f );
							GL.Vertex3 ( PtPnow.x * 0.01f , PtPnow.y * 0.01f , PtPnow.z * 0.01f );
							G41G42L = false;
							Inter = PtPnow;
						} else if ( GDO [ lines ].g40 == 40 && G41G42L ) {
							// When g0 4 armed it, the closing segment is left out. Inter still
							// moves to the programmed point.
							G41G42L = false;
							G41G42_G01_Off = false;
							Inter = PtPnow;
						}
					}
					// Only moves with g0 below 4 update the data for the thick last-move line.
					// Other records leave the previous move highlighted.
					if ( GDO [ lines ].g0 < 4 ) {
						pc.xc = GDO [ lines ].cx;
						pc.yc = GDO [ lines ].cy;
						pc.r = GDO [ lines ].r;
						start = ep;
						end = PtPnow;
					}
					// One GL.Begin/GL.End pair per record. Each GL.Begin in the loop is matched
					// here.
					GL.End ( );
					// A record's box starts at its stored end point, at PorZ. The start point was
					// already counted by the previous record.
					if ( form3.F3CB_MaxMin.Checked ) {
						MaxValue.x = GDO [ lines ].x;
						MaxValue.y = GDO [ lines ].y;
						MaxValue.z = PorZ;
						MinValue.x = GDO [ lines ].x;
						MinValue.y = GDO [ lines ].y;
						MinValue.z = PorZ;
						// Start and end within 0.0001 of each other mean a closed circle, so the
						// full square around the centre is added.
						if ( GDO [ lines ].g0 == 2 || GDO [ lines ].g0 == 3 ) {
							if ( Math.Abs ( ep.x - PtPnow.x ) < 0.0001f && Math.Abs ( ep.y - PtPnow.y ) < 0.0001f ) {
								MaxValue.x = GDO [ lines ].cx + GDO [ lines ].r;
								MaxValue.y = GDO [ lines ].cy + GDO [ lines ].r;
								MinValue.x = GDO [ lines ].cx - GDO [ lines ].r;
								MinValue.y = GDO [ lines ].cy - GDO [ lines ].r;
							} else {
								// The arc's quadrants decide which axis extremes it passes. For g0
								// 2 the sweep runs down from aaa, and g0 3 swaps the roles of aaa
								// and bbb. For example, g0 2 from 0..90 to 90..180 passes 0, 270
								// and 180 degrees, giving max x, min y and min x.
								if ( ( GDO [ lines ].g0 == 2 && aaa >= 0 && aaa <= 90 ) || ( GDO [ lines ].g0 == 3 && bbb >= 0 && bbb <= 90 ) ) {
									if ( ( GDO [ lines ].g0 == 2 && bbb >= 90 && bbb <= 180 ) || ( GDO [ lines ].g0 == 3 && aaa >= 90 && aaa <= 180 ) ) {
										MaxValue.x = GDO [ lines ].cx + GDO [ lines ].r;
										MinValue.x = GDO [ lines ].cx - GDO [ lines ].r;
										MinValue.y = GDO [ lines ].cy - GDO [ lines ].r;
									} else if ( ( GDO [ lines ].g0 == 2 && bbb >= 180 && bbb <= 270 ) || ( GDO [ lines ].g0 == 3 && aaa >= 180 && aaa <= 270 ) ) {
										MaxValue.x = GDO [ lines ].cx + GDO [ lines ].r;
										MinValue.y = GDO [ lines ].cy - GDO [ lines ].r;
									} else if ( ( GDO [ lines ].g0 == 2 && bbb >= 270 && bbb <= 360 ) || ( GDO [ lines ].g0 == 3 && aaa >= 270 && aaa <= 360 ) ) {
										MaxValue.x = GDO [ lines ].cx + GDO [ lines ].r;
									}
								} else if ( ( GDO [ lines ].g0 == 2 && aaa >= 90 && aaa <= 180 ) || ( GDO [ lines ].g0 == 3 && bbb >= 90 && bbb <= 180 ) ) {
									// Start in 90..180: the extremes passed on the way down are
									// chosen the same way for each quadrant of the other end.
									if ( ( GDO [ lines ].g0 == 2 && bbb >= 180 && bbb <= 270 ) || ( GDO [ lines ].g0 == 3 && aaa >= 180 && aaa <= 270 ) ) {
										MaxValue.x = GDO [ lines ].cx + GDO [ lines ].r;
										MaxValue.y = GDO [ lines ].cy + GDO [ lines ].r;
										MinValue.y = GDO [ lines ].cy - GDO [ lines ].r;
									} else if ( ( GDO [ lines ].g0 == 2 && bbb >= 270 && bbb <= 360 ) || ( GDO [ lines ].g0 == 3 && aaa >= 270 && aaa <= 360 ) ) {
										MaxValue.x = GDO [ lines ].cx + GDO [ lines ].r;
										MaxValue.y = GDO [ lines ].cy + GDO [ lines ].r;
									} else if ( ( GDO [ lines ].g0 == 2 && bbb >= 0 && bbb <= 90 ) || ( GDO [ lines ].g0 == 3 && aaa >= 0 && aaa <= 90 ) ) {
										MaxValue.y = GDO [ lines ].cy + GDO [ lines ].r;
									}
								} else if ( ( GDO [ lines ].g0 == 2 && aaa >= 180 && aaa <= 270 ) || ( GDO [ lines ].g0 == 3 && bbb >= 180 && bbb <= 270 ) ) {
									if ( ( GDO [ lines ].g0 == 2 && bbb >= 270 && bbb <= 360 ) || ( GDO [ lines ].g0 == 3 && aaa >= 270 && aaa <= 360 ) ) {
										MaxValue.x = GDO [ lines ].cx + GDO [ lines ].r;
										MaxValue.y = GDO [ lines ].cy + GDO [ lines ].r;
										MinValue.x = GDO [ lines ].cx - GDO [ lines ].r;
									} else if ( ( GDO [ lines ].g0 == 2 && bbb >= 0 && bbb <= 90 ) || ( GDO [ lines ].g0 == 3 && aaa >= 0 && aaa <= 90 ) ) {
										MaxValue.y = GDO [ lines ].cy + GDO [ lines ].r;
										MinValue.x = GDO [ lines ].cx - GDO [ lines ].r;
									} else if ( ( GDO [ lines ].g0 == 2 && bbb >= 90 && bbb <= 180 ) || ( GDO [ lines ].g0 == 3 && aaa >= 90 && aaa <= 180 ) ) {
										MinValue.x = GDO [ lines ].cx - GDO [ lines ].r;
									}
								} else if ( ( GDO [ lines ].g0 == 2 && aaa >= 270 && aaa <= 360 ) || ( GDO [ lines ].g0 == 3 && bbb >= 270 && bbb <= 360 ) ) {
									if ( ( GDO [ lines ].g0 == 2 && bbb >= 0 && bbb <= 90 ) || ( GDO [ lines ].g0 == 3 && aaa >= 0 && aaa <= 90 ) ) {
										MaxValue.y = GDO [ lines ].cy + GDO [ lines ].r;
										MinValue.x = GDO [ lines ].cx - GDO [ lines ].r;
										MinValue.y = GDO [ lines ].cy - GDO [ lines ].r;
									} else if ( ( GDO [ lines ].g0 == 2 && bbb >= 90 && bbb <= 180 ) || ( GDO [ lines ].g0 == 3 && aaa >= 90 && aaa <= 180 ) ) {
										MinValue.x = GDO [ lines ].cx - GDO [ lines ].r;
										MinValue.y = GDO [ lines ].cy - GDO [ lines ].r;
									} else if ( ( GDO [ lines ].g0 == 2 && bbb >= 180 && bbb <= 270 ) || ( GDO [ lines ].g0 == 3 && aaa >= 180 && aaa <= 270 ) ) {
										MinValue.y = GDO [ lines ].cy - GDO [ lines ].r;
									}
								}
							}
						}
						// The record's box widens the shared extents. They never shrink within a
						// call.
						if ( MaxValue.x > this.MaxV.x ) this.MaxV.x = MaxValue.x;
						if ( MinValue.x < this.MinV.x ) this.MinV.x = MinValue.x;
						if ( MaxValue.y > this.MaxV.y ) this.MaxV.y = MaxValue.y;
						if ( MinValue.y < this.MinV.y ) this.MinV.y = MinValue.y;
						if ( MaxValue.z > this.MaxV.z ) this.MaxV.z = MaxValue.z;
						if ( MinValue.z < this.MinV.z ) this.MinV.z = MinValue.z;
					}
					// This record's arc values become the previous ones for the next record's
					// join. They are overwritten whether or not this record was an arc.
					LastC360 = c360;
					LastAaa = aaa;
					LastBbb = bbb;
					LastOge360 = oge360;
					// The current position becomes the start of the next move.
					ep = PtPnow;
					// Records skipped by the g0 92 and 400 branches, and g0 4 outside offset mode,
					// never reach here. So these keep the last drawn record's values.
					LastG0 = GDO [ lines ].g0;
					LastG40 = GDO [ lines ].g40;
				}
				lines += 1;
			}
			// Size-4 point markers for the last DownZ join, the last own-Z join and the current
			// position.
			GL.PointSize ( 4 );
			GL.Begin ( BeginMode.Points );
			// The DownZ join marker appears only if the DownZ section ran or a record was drawn
			// straight on DownZ.
			if ( TaperMark ) {
				GL.Color3 ( TaperBlueL );
				GL.Vertex3 ( TaperInter.x * 0.01f , TaperInter.y * 0.01f , DownZ * 0.01f );
				TaperMark = false;
			}
			// The own-Z join is drawn in yellow and the current position in green.
			GL.Color3 ( 0.9f , 0.9f , 0.2f );
			GL.Vertex3 ( Inter.x * 0.01f , Inter.y * 0.01f , Inter.z * 0.01f );
			GL.Color3 ( 0.2f , 0.9f , 0.2f );
			GL.Vertex3 ( this.PtPnow.x * 0.01f , this.PtPnow.y * 0.01f , this.PtPnow.z * 0.01f );
			GL.End ( );
			// The last move is drawn again at width 4, at PorZ.
			GL.LineWidth ( 4f );
			GL.Begin ( BeginMode.Lines );
			// Only g0 0 to 3 get the thick line. A last g0 -1 or -2 is not highlighted.
			if ( LastG0 == 0 ) {
				GL.Color3 ( G00LINE );
				GL.Vertex3 ( start.x * 0.01f , start.y * 0.01f , PorZ * 0.01f );
				GL.Vertex3 ( end.x * 0.01f , end.y * 0.01f , PorZ * 0.01f );
			} else if ( LastG0 == 1 ) {
				GL.Color3 ( G01LINE );
				GL.Vertex3 ( start.x * 0.01f , start.y * 0.01f , PorZ * 0.01f );
				GL.Vertex3 ( end.x * 0.01f , end.y * 0.01f , PorZ * 0.01f );
			} else if ( LastG0 == 2 || LastG0 == 3 ) {
				GL.Color3 ( G01LINE );
				// The arc uses c360, aaa, bbb and oge360 as left by the most recent arc angle
				// computation in the loop, around the centre and radius saved in pc.
				if ( c360 != 0 ) {
					k = 0;
					while ( k < c360 ) {
						GL.Vertex3 ( ( pc.r * ( float ) Math.Cos ( aaa * PIs180I + oge360 * k ) + pc.xc ) * 0.01f , ( pc.r * ( float ) Math.Sin ( aaa * PIs180I + oge360 * k ) + pc.yc ) * 0.01f , PorZ * 0.01f );
						GL.Vertex3 ( ( pc.r * ( float ) Math.Cos ( aaa * PIs180I + oge360 * ( k + 1 ) ) + pc.xc ) * 0.01f , ( pc.r * ( float ) Math.Sin ( aaa * PIs180I + oge360 * ( k + 1 ) ) + pc.yc ) * 0.01f , PorZ * 0.01f );
						k++;
					}
					GL.Vertex3 ( ( pc.r * ( float ) Math.Cos ( aaa * PIs180I + oge360 * k ) + pc.xc ) * 0.01f , ( pc.r * ( float ) Math.Sin ( aaa * PIs180I + oge360 * k ) + pc.yc ) * 0.01f , PorZ * 0.01f );
					GL.Vertex3 ( ( pc.r * ( float ) Math.Cos ( bbb * PIs180I ) + pc.xc ) * 0.01f , ( pc.r * ( float ) Math.Sin ( bbb * PIs180I ) + pc.yc ) * 0.01f , PorZ * 0.01f );
				} else {
					GL.Vertex3 ( start.x * 0.01f , start.y * 0.01f , PorZ * 0.01f );
					GL.Vertex3 ( end.x * 0.01f , end.y * 0.01f , PorZ * 0.01f );
				}
			}
			GL.End ( );
			// A thin circle of radius OffsetDiameter marks the tool, with a vertical tick through
			// its centre.
			GL.LineWidth ( 0.1f );
			GL.Begin ( BeginMode.Lines );
			GL.Color3 ( 0.5f , 0.5f , 0.0f );
			// While the own-Z offset is running, the circle is centred on the offset join.
			// Otherwise it is centred on the programmed point.
			if ( G41G42L ) {
				GL.Color3 ( 0.5f , 0.5f , 0.0f );
				// The circle is 18 chords of 0.3491 radians each. The first chord starts at angle
				// 0, and the loop adds chords 1 to 17.
				GL.Vertex3 ( ( OffsetDiameter + Inter.x ) * 0.01f , Inter.y * 0.01f , Inter.z * 0.01f );
				GL.Vertex3 ( ( OffsetDiameter * ( float ) Math.Cos ( 0.3491f ) + Inter.x ) * 0.01f , ( OffsetDiameter * ( float ) Math.Sin ( 0.3491f ) + Inter.y ) * 0.01f , Inter.z * 0.01f );
				j = 1;
				while ( j < 18 ) {
					GL.Vertex3 ( ( OffsetDiameter * ( float ) Math.Cos ( 0.3491f * j ) + Inter.x ) * 0.01f , ( OffsetDiameter * ( float ) Math.Sin ( 0.3491f * j ) + Inter.y ) * 0.01f , Inter.z * 0.01f );
					GL.Vertex3 ( ( OffsetDiameter * ( float ) Math.Cos ( 0.3491f * ( j + 1 ) ) + Inter.x ) * 0.01f , ( OffsetDiameter * ( float ) Math.Sin ( 0.3491f * ( j + 1 ) ) + Inter.y ) * 0.01f , Inter.z * 0.01f );
					j++;
				}
				// 6.2838 is 18 times the step. This segment closes the ring back to the starting
				// vertex.
				GL.Vertex3 ( ( OffsetDiameter * ( float ) Math.Cos ( 6.2838001251220703 ) + Inter.x ) * 0.01f , ( OffsetDiameter * ( float ) Math.Sin ( 6.2838001251220703 ) + Inter.y ) * 0.01f , Inter.z * 0.01f );
				GL.Vertex3 ( ( OffsetDiameter + Inter.x ) * 0.01f , Inter.y * 0.01f , Inter.z * 0.01f );
				// The tick runs from offset_Z below the centre to offset_Z above it.
				if ( offset_Z > 0 ) {
					GL.Vertex3 ( Inter.x * 0.01f, Inter.y * 0.01f , ( Inter.z - offset_Z ) * 0.01f );
					GL.Vertex3 ( Inter.x * 0.01f, Inter.y * 0.01f , ( offset_Z + Inter.z ) * 0.01f );
				}

			} else {
				// OffsetDiameter is a field, so it keeps its last value between calls. When it is
				// zero, the F3_BoxH11 text is used instead, and text that does not parse throws.
				if ( OffsetDiameter == 0 ) OffsetDiameter = float.Parse ( form3.F3_BoxH11.Text );
				GL.Color3 ( 0.2f , 0.5f , 0.2f );
				// Same 18-chord ring and tick, centred on the current position, in a dim green.
				GL.Vertex3 ( ( OffsetDiameter + PtPnow.x ) * 0.01f , PtPnow.y * 0.01f , PtPnow.z * 0.01f );
				GL.Vertex3 ( ( OffsetDiameter * ( float ) Math.Cos ( 0.3491f ) + PtPnow.x ) * 0.01f , ( OffsetDiameter * ( float ) Math.Sin ( 0.3491f ) + PtPnow.y ) * 0.01f , PtPnow.z * 0.01f );
				j = 1;
				while ( j < 18 ) {
					GL.Vertex3 ( ( OffsetDiameter * ( float ) Math.Cos ( 0.3491f * j ) + PtPnow.x ) * 0.01f , ( OffsetDiameter * ( float ) Math.Sin ( 0.3491f * j ) + PtPnow.y ) * 0.01f , PtPnow.z * 0.01f );
					GL.Vertex3 ( ( OffsetDiameter * ( float ) Math.Cos ( 0.3491f * ( j + 1 ) ) + PtPnow.x ) * 0.01f , ( OffsetDiameter * ( float ) Math.Sin ( 0.3491f * ( j + 1 ) ) + PtPnow.y ) * 0.01f , PtPnow.z * 0.01f );
					j++;
				}
				GL.Vertex3 ( ( OffsetDiameter * ( float ) Math.Cos ( 6.2838001251220703 ) + PtPnow.x ) * 0.01f , ( OffsetDiameter * ( float ) Math.Sin ( 6.2838001251220703 ) + PtPnow.y ) * 0.01f , PtPnow.z * 0.01f );
				GL.Vertex3 ( ( OffsetDiameter + PtPnow.x ) * 0.01f , PtPnow.y * 0.01f , PtPnow.z * 0.01f );
				if ( offset_Z > 0 ) {
					GL.Vertex3 ( PtPnow.x * 0.01f, PtPnow.y * 0.01f , ( PtPnow.z - offset_Z ) * 0.01f );
					GL.Vertex3 ( PtPnow.x * 0.01f, PtPnow.y * 0.01f , ( offset_Z + PtPnow.z ) * 0.01f );
				}
			}
			GL.End ( );
		}
	}
}
