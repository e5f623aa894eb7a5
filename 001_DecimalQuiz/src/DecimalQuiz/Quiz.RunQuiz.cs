/*
 * Runs the whole decimal-fraction quiz session in one GraphABC window. It maximizes the window,
 * centers an 800×600 drawing area by moving the coordinate origin, and hooks the keyboard and
 * mouse handlers. It then loops forever on a 13-item topic menu. Each topic builds random tasks
 * together with their expected answer text in z_zn, draws a header with the task number, task
 * count and running mark, and reads the typed answer by polling the shared ch field. It scores the
 * answer with otvet and adds a share of ball to otm[schet]. Shared static fields such as schet,
 * tema, otm, prim1, j, ii, ch, key_old, mx and my carry state between the handlers, the topics and
 * the results screen, so the resets at the start of each topic must stay in place; the mixed topic
 * reuses the addition and subtraction loops through goto labels steered by sam.
 */
using System;
using System.Drawing;
using System.Threading;
using GraphABC;
namespace DecimalQuiz
{
 public partial class Quiz
{
public static void RunQuiz()
 {
 //################################################################################# Начало программы
  GraphABC.GraphABC.SetFontName("Times New Roman");
  // zebra is called before the window is maximized and the handlers are attached.
  zebra();
  // The window is maximized before the origin and the offsets are computed, because both read
  // WindowWidth and WindowHeight. Moving this call after them would center the drawing inside the
  // smaller, unmaximized window while the hit boxes used the same stale offsets.
  GraphABC.GraphABC.MaximizeWindow();
  // schet counts topic runs in this session. It starts at 0 so the first topic uses index 0 in
  // tema.
  schet=0;
  // Input arrives only through these handlers, which set ch, key_old, mx and my. The polling loops
  // below read these fields.
  GraphABC.GraphABC.OnKeyPress = Keypress;
  // The menus react to arrow codes in key_old and the answer loops react to characters in ch, so
  // both keyboard events are hooked here before any loop starts polling.
  GraphABC.GraphABC.OnKeyDown = KeyDown;
  // The mouse-down handler is hooked alongside the others. No loop below calls it directly, so any
  // effect it has reaches the loops only through the shared fields.
  GraphABC.GraphABC.OnMouseDown = MouseDown;
  // The mouse-move handler keeps mx and my current. The hover checks in every menu loop compare
  // them with window-pixel boxes, so moving the pointer over a row is enough to move the
  // highlight.
  GraphABC.GraphABC.OnMouseMove = MouseMove;


 // The window is cleared to black before the origin moves, so the margins outside the centered
 // 800×600 area are black as well.
 GraphABC.GraphABC.ClearWindow(Color.Black);

 // Centers the 800×600 drawing area in the maximized window. All later coordinates are relative to
 // it. On a 1280×1024 window the origin moves to (240,212).
 GraphABC.GraphABC.SetCoordinateOrigin((GraphABC.GraphABC.WindowWidth()-800)/2,(GraphABC.GraphABC.WindowHeight()-600)/2);
 // Mouse positions are in window pixels. The same offsets are added to every hit box below so the
 // boxes line up with the shifted drawing.
 xsrwindow=(GraphABC.GraphABC.WindowWidth()-800)/2;
 ysrwindow=(GraphABC.GraphABC.WindowHeight()-600)/2;
 // ball is the mark for a fully correct topic. Each topic divides it by its task count, so
 // changing it rescales every topic's mark.
 ball=10;                                                          //========== ВЕС ДЕСЯТИЧНЫХ ДРОБЕЙ (МЕНЯЯ ЗНАЧЕНИЕ МОЖНО ИЗМЕНЯТЬ ВЕС ЗАДАНИЯ)

 // The session loop has no exit condition. It ends only through goto case4, either from item 13 of
 // the topic menu or from item 3 of a finish menu. Every other path falls back to the top of this
 // loop and redraws the topic menu.
 while (true)
 {
  // ch is set to a code other than 13 so the menu loop does not exit immediately on a leftover
  // Enter.
  ch=(char)249;
  // InitWindow is called on every pass before the menu is drawn. This covers the first start and
  // each return from a topic or from the results screen.
  InitWindow();
  // Task screens switch the brush to hatch style for the answer field. The brush is set back to
  // solid here so the menu is not drawn with the hatch.
  GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
  // men is the row the hover checks treat as current. It is reset to the first item each time the
  // menu appears, so the first hover over row 1 does not trigger a redraw.
  men=1;
  // menusl(13) draws the 13-item topic menu and returns the selected number. Items 1–11 are
  // topics, 12 shows results and 13 ends the program.
  t1=menusl(13);
 // The topic menu stays until Enter, code 13, sets ch. t1 holds the item highlighted at that
 // moment.
 while (ch!=13)
 {
  // The loop polls every 100 ms instead of waiting on an event, since the handlers only update
  // shared fields and never call into this loop.
  Thread.Sleep(100);
  // 40 and 38 are the down and up arrow key codes. The menu is redrawn to move the highlight.
  if ((key_old==40)||(key_old==38)) t1=menusl(13);
  // key_old is reset to a neutral code after handling, so one arrow press moves the highlight
  // once.
  key_old=20;
  // Menu rows are 30 pixels tall and start every 40 pixels from y=40, spanning x 200–630. Row n
  // lies between 40n and 40n+30. The check men!=n redraws only when the pointer moves onto a
  // different row.
  if ((mx>200+xsrwindow)&&(mx<630+xsrwindow)&&(my>40+ysrwindow)&&(my<70+ysrwindow)&&(men!=1))
	 {
	  // Hovering over row 1 records it as current, so the men!=1 guard stops repeated redraws
	  // while the pointer stays inside the row.
	  men=1;
	  // mmd is set to 5 together with men before every hover redraw. The same pair of assignments
	  // comes before each menusl and menu_per call in the hover blocks.
	  mmd=5;
	  // The redraw returns the selection, so t1 follows a hovered row just as it follows an
	  // arrow-key move.
	  t1=menusl(13);
	  }
  // Row 2 lies at y 80–110. A pointer in the 10-pixel gap between two rows matches no block and
  // leaves the highlight where it was.
  if ((mx>200+xsrwindow)&&(mx<630+xsrwindow)&&(my>80+ysrwindow)&&(my<110+ysrwindow)&&(men!=2))
	 {
	  men=2;
	  mmd=5;
	  t1=menusl(13);
	  }
    // Row 3 lies at y 120–150. The bounds are strict, so a pointer exactly on the edge value
    // matches neither this row nor the one above it.
    if ((mx>200+xsrwindow)&&(mx<630+xsrwindow)&&(my>120+ysrwindow)&&(my<150+ysrwindow)&&(men!=3))
	 {
	  men=3;
	  mmd=5;
	  t1=menusl(13);
	  }
    // Row 4 covers y 160–190. With ysrwindow at 212 on a 1024-pixel-high window, this row is hit
    // for window y from 373 to 401.
    if ((mx>200+xsrwindow)&&(mx<630+xsrwindow)&&(my>160+ysrwindow)&&(my<190+ysrwindow)&&(men!=4))
	 {
	  men=4;
	  mmd=5;
	  t1=menusl(13);
	  }
    // Row 5 covers y 200–230. All 13 blocks share the same horizontal range, 200–630 plus
    // xsrwindow.
    if ((mx>200+xsrwindow)&&(mx<630+xsrwindow)&&(my>200+ysrwindow)&&(my<230+ysrwindow)&&(men!=5))
	 {
	  men=5;
	  mmd=5;
	  t1=menusl(13);
	  }
    // Row 6 covers y 240–270. Each block differs from the previous one only by a 40-pixel step in
    // y and by the row number it writes to men.
    if ((mx>200+xsrwindow)&&(mx<630+xsrwindow)&&(my>240+ysrwindow)&&(my<270+ysrwindow)&&(men!=6))
	 {
	  men=6;
	  mmd=5;
	  t1=menusl(13);
	  }
    // Row 7 covers y 280–310, the middle of the 13 rows.
    if ((mx>200+xsrwindow)&&(mx<630+xsrwindow)&&(my>280+ysrwindow)&&(my<310+ysrwindow)&&(men!=7))
	 {
	  men=7;
	  mmd=5;
	  t1=menusl(13);
	  }
    // Row 8 covers y 320–350. If a row is added or removed, every later block's bounds and numbers
    // must shift, and so must the count passed to menusl.
    if ((mx>200+xsrwindow)&&(mx<630+xsrwindow)&&(my>320+ysrwindow)&&(my<350+ysrwindow)&&(men!=8))
	 {
	  men=8;
	  mmd=5;
	  t1=menusl(13);
	  }
    // Row 9 covers y 360–390.
    if ((mx>200+xsrwindow)&&(mx<630+xsrwindow)&&(my>360+ysrwindow)&&(my<390+ysrwindow)&&(men!=9))
	 {
	  men=9;
	  mmd=5;
	  t1=menusl(13);
	  }
    // Row 10 covers y 400–430.
    if ((mx>200+xsrwindow)&&(mx<630+xsrwindow)&&(my>400+ysrwindow)&&(my<430+ysrwindow)&&(men!=10))
	 {
	  men=10;
	  mmd=5;
	  t1=menusl(13);
	  }
    // Row 11 covers y 440–470. It is the last topic row; rows 12 and 13 are the results and exit
    // items.
    if ((mx>200+xsrwindow)&&(mx<630+xsrwindow)&&(my>440+ysrwindow)&&(my<470+ysrwindow)&&(men!=11))
	 {
	  men=11;
	  mmd=5;
	  t1=menusl(13);
	  }
    // Row 12, at y 480–510, is the results item. In the switch below it calls ShowResults without
    // raising schet.
    if ((mx>200+xsrwindow)&&(mx<630+xsrwindow)&&(my>480+ysrwindow)&&(my<510+ysrwindow)&&(men!=12))
	 {
	  men=12;
	  mmd=5;
	  t1=menusl(13);
	  }
    // Row 13, at y 520–550, is the exit item. Its bottom edge stays inside the 600-pixel drawing
    // area.
    if ((mx>200+xsrwindow)&&(mx<630+xsrwindow)&&(my>520+ysrwindow)&&(my<550+ysrwindow)&&(men!=13))
	 {
	  men=13;
	  mmd=5;
	  t1=menusl(13);
	  }
 }
 // Each topic first raises schet, so every run of a topic, even a repeated one, gets its own title
 // and mark slot.
 switch(t1)
   {
    // schet is raised before use, so the first topic writes tema[0] and otm[1].
    case 1: schet++;
            // Titles are clipped to 80 characters to fit the short-string storage.
            tema.NullBasedArray[schet-1]=PABCSystem.PABCSystem.ClipShortString("Округление десятичных дробей",80);
            // ch is moved off 13 right after the menu. The Enter that picked the topic therefore
            // cannot count as a submitted answer, because the input loop only leaves on code 13.
            ch=(char)249;

            // InitWindow runs once per topic, before the task loop. Between tasks only the lower
            // task area is refilled, not the whole window.
            InitWindow();

            // ClearAnswerArray is called once per topic, before j is reset and before the first
            // task is written to prim1.
            ClearAnswerArray();
            flag=0;
            // j is the next free slot in prim1, counted from 1, so the first rounding task is
            // stored in prim1[0].
            j=1;
            // ii numbers the tasks from 1 and is drawn in the left circle. Esc sets it to 100 so
            // that the loop ends early.
            ii=1;
            sam=0;
            // Twenty-five rounding tasks are asked. This bound must agree with the "25" drawn in
            // the middle circle and with the divisor 25 in the mark line.
            while (ii<=25)
            {
             // Random(1,16) includes both ends, so all 16 rounding kinds can be drawn.
             y=PABCSystem.PABCSystem.Random(1,16);

             // y first selects the rounding kind, and then each case overwrites it with the
             // fraction digits. The switch has already chosen its branch, so the reuse does not
             // change which kind runs.
             switch (y)
             {
              // Kind 1 uses a whole part of two or three digits and a fraction of two or three
              // digits, rounded to tenths.
              case 1:
                {

                 // The do-while redraws both parts while y ends in 0. The shown fraction therefore
                 // never ends in a zero, as in 123,40.
                 do
                 {
                  // x is the whole part. Str turns it into sx, which is shown before the comma and
                  // then reused to build the truncated value.
                  x=PABCSystem.PABCSystem.Random(10,999);  PABCSystem.PABCSystem.Str(x,ref sx);
                  y=PABCSystem.PABCSystem.Random(11,999);  PABCSystem.PABCSystem.Str(y,ref sy);
                 }
                 while (y%10==0);
                 // The task text joins sx and sy with a decimal comma. For x=123 and y=47 the
                 // middle of the prompt reads "123,47".
                 prim=((sx+",")+sy);prim=("Округлите  "+prim)+"  до десятых";
                 // Rounding to tenths looks at the second fraction digit, sy[1]. y is at least 11,
                 // so sy always has that index.
                 cc= new String(sy[1], 1);PABCSystem.PABCSystem.Val(cc,ref z,ref err);
                 // sy1 keeps only the first fraction digit, the part that survives truncation to
                 // tenths.
                 sy1=PABCSystem.PABCSystem.LeftStr(sy, 1);
			     // sx1 rebuilds the truncated number with a period so that Val can parse it. For
			     // 123,47 it is "123.4".
			     sx1=((sx+".")+sy1);
                 // Val parses the truncated text into x1. err receives Val's status.
                 PABCSystem.PABCSystem.Val(sx1,ref x1,ref err);
                 // This is round-half-up on the truncated value. For 123,47, z is 7 and sx1 is
                 // "123.4", giving 123.5. For 123,43 the result stays 123.4.
                 if (z >= 5) x1+=0.1;
                 // z_zn receives the expected answer as Str text with a period. Its length also
                 // sets the cap on how many characters the input field accepts.
                 PABCSystem.PABCSystem.Str(x1,ref z_zn);
                break;
                }
             // Kind 2 uses three-digit whole and fraction parts, rounded to hundredths.
             case 2:
                {
                 do
                 {
                  x=PABCSystem.PABCSystem.Random(100,999);  PABCSystem.PABCSystem.Str(x,ref sx);
                  // y starts at 101 so sy has at least three digits, and the third one, sy[2], can
                  // be read.
                  y=PABCSystem.PABCSystem.Random(101,999);  PABCSystem.PABCSystem.Str(y,ref sy);
                 }
                 while (y%10==0);
                 prim=((sx+",")+sy);prim=("Округлите  "+prim)+"  до сотых";
                 // Rounding to hundredths uses the third fraction digit. For 456,128, z is 8 and
                 // 456.12 becomes 456.13.
                 cc= new String(sy[2], 1);PABCSystem.PABCSystem.Val(cc,ref z,ref err);
                 // The fraction is truncated to two digits. For 456,128, sy1 is "12" and sx1
                 // becomes "456.12".
                 sy1=PABCSystem.PABCSystem.LeftStr(sy, 2);
			     sx1=((sx+".")+sy1);
                 PABCSystem.PABCSystem.Val(sx1,ref x1,ref err);
                 // 0.01 is one step in the hundredths place, so this carries into the hundredths
                 // digit when the dropped digit is 5 or more.
                 if (z >= 5) x1+=0.01;
                 PABCSystem.PABCSystem.Str(x1,ref z_zn);
                break;
                }
             // Kind 3 rounds four-digit parts to thousandths. For 5123,4567 the fourth fraction
             // digit is 7, so 5123.456 becomes 5123.457.
             case 3:
                {
                 do
                 {
                  // Both parts have four digits, so sy[3] exists for rounding to thousandths.
                  x=PABCSystem.PABCSystem.Random(1001,9999);  PABCSystem.PABCSystem.Str(x,ref sx);
                  y=PABCSystem.PABCSystem.Random(1001,9999);  PABCSystem.PABCSystem.Str(y,ref sy);
                 }
                 while (y%10==0);
                 prim=((sx+",")+sy);prim=("Округлите  "+prim)+"  до тысячных";
                 cc= new String(sy[3], 1);PABCSystem.PABCSystem.Val(cc,ref z,ref err);
                 // LeftStr with 3 keeps the first three fraction digits, the part that survives
                 // truncation to thousandths.
                 sy1=PABCSystem.PABCSystem.LeftStr(sy, 3);
			     sx1=((sx+".")+sy1);
                 PABCSystem.PABCSystem.Val(sx1,ref x1,ref err);
                 // One thousandth is added when the dropped digit is at least 5.
                 if (z >= 5) x1+=0.001;
                 PABCSystem.PABCSystem.Str(x1,ref z_zn);
                break;
                }
             // Kind 4 rounds five-digit parts to ten-thousandths. The fifth fraction digit, sy[4],
             // decides the rounding.
             case 4:
                {

                 do
                 {
                  x=PABCSystem.PABCSystem.Random(10001,99999);  PABCSystem.PABCSystem.Str(x,ref sx);
                  y=PABCSystem.PABCSystem.Random(10001,99999);  PABCSystem.PABCSystem.Str(y,ref sy);
                 }
                 while (y%10==0);
                 prim=((sx+",")+sy);prim=("Округлите  "+prim)+"  до десятитысячных";
                 cc= new String(sy[4], 1);PABCSystem.PABCSystem.Val(cc,ref z,ref err);
                 // The first four fraction digits are kept. For 12345,67891, sx1 becomes
                 // "12345.6789".
                 sy1=PABCSystem.PABCSystem.LeftStr(sy, 4);
			     sx1=((sx+".")+sy1);
                 PABCSystem.PABCSystem.Val(sx1,ref x1,ref err);
                 // One ten-thousandth is added when the fifth digit is 5 or more. In the example
                 // above that digit is 1, so the value stays 12345.6789.
                 if (z >= 5) x1+=0.0001;
                 PABCSystem.PABCSystem.Str(x1,ref z_zn);
                break;
                }
             // Kind 5 uses a six-digit whole part and rounds to hundred-thousandths.
             case 5:
                {

                 do
                 {
                  // x always has six digits, while y may reach seven. This changes only how long
                  // the shown fraction is.
                  x=PABCSystem.PABCSystem.Random(100001,999999);  PABCSystem.PABCSystem.Str(x,ref sx);
                  // y can have up to seven digits. Only the sixth fraction digit, sy[5], decides
                  // rounding to hundred-thousandths.
                  y=PABCSystem.PABCSystem.Random(100001,9999999);  PABCSystem.PABCSystem.Str(y,ref sy);
                 }
                 while (y%10==0);
                 prim=((sx+",")+sy);prim=("Округлите  "+prim)+"  до стотысячных";
                 cc= new String(sy[5], 1);PABCSystem.PABCSystem.Val(cc,ref z,ref err);
                 // Five fraction digits are kept before the sixth one is tested.
                 sy1=PABCSystem.PABCSystem.LeftStr(sy, 5);
			     sx1=((sx+".")+sy1);
                 PABCSystem.PABCSystem.Val(sx1,ref x1,ref err);
                 if (z >= 5) x1+=0.00001;
                 PABCSystem.PABCSystem.Str(x1,ref z_zn);
                break;
                }
             // Kind 6 repeats the tenths rule with wider whole parts. y starting at 11 keeps sy[1]
             // in range.
             case 6:
                {
                 do
                 {
                  // Same tenths rule as kind 1, but with whole parts of up to five digits.
                  x=PABCSystem.PABCSystem.Random(10,99999);  PABCSystem.PABCSystem.Str(x,ref sx);
                  y=PABCSystem.PABCSystem.Random(11,99999);  PABCSystem.PABCSystem.Str(y,ref sy);
                 }
                 while (y%10==0);
                 prim=((sx+",")+sy);prim=("Округлите  "+prim)+"  до десятых";
                 // The second fraction digit decides the rounding, exactly as in kind 1.
                 cc= new String(sy[1], 1);PABCSystem.PABCSystem.Val(cc,ref z,ref err);
                 sy1=PABCSystem.PABCSystem.LeftStr(sy, 1);
			     sx1=((sx+".")+sy1);
                 PABCSystem.PABCSystem.Val(sx1,ref x1,ref err);
                 if (z >= 5) x1+=0.1;
                 PABCSystem.PABCSystem.Str(x1,ref z_zn);
                break;
                }
             // Kind 7 rounds to hundredths with whole parts from 100 to 99999 and fractions of
             // three to five digits.
             case 7:
                {
                 do
                 {
                  // x and y both start at 100 or more, so sy always has an index 2 to read.
                  x=PABCSystem.PABCSystem.Random(100,99999);  PABCSystem.PABCSystem.Str(x,ref sx);
                  y=PABCSystem.PABCSystem.Random(101,99999);  PABCSystem.PABCSystem.Str(y,ref sy);
                 }
                 while (y%10==0);
                 prim=((sx+",")+sy);prim=("Округлите  "+prim)+"  до сотых";
                 // The third fraction digit decides the rounding. For 2048,12345 it is 3, so the
                 // answer stays 2048.12.
                 cc= new String(sy[2], 1);PABCSystem.PABCSystem.Val(cc,ref z,ref err);
                 sy1=PABCSystem.PABCSystem.LeftStr(sy, 2);
			     sx1=((sx+".")+sy1);
                 PABCSystem.PABCSystem.Val(sx1,ref x1,ref err);
                 if (z >= 5) x1+=0.01;
                 PABCSystem.PABCSystem.Str(x1,ref z_zn);
                break;
                }
             // Kind 8 rounds to thousandths with a five-digit whole part.
             case 8:
                {
                 do
                 {
                  x=PABCSystem.PABCSystem.Random(10001,99999);  PABCSystem.PABCSystem.Str(x,ref sx);
                  // y is at least 10001, so sy[3] exists. Up to six fraction digits are shown.
                  y=PABCSystem.PABCSystem.Random(10001,999999);  PABCSystem.PABCSystem.Str(y,ref sy);
                 }
                 while (y%10==0);
                 prim=((sx+",")+sy);prim=("Округлите  "+prim)+"  до тысячных";
                 // The fourth fraction digit decides. For 50000,123456 it is 4, so the answer
                 // stays 50000.123.
                 cc= new String(sy[3], 1);PABCSystem.PABCSystem.Val(cc,ref z,ref err);
                 sy1=PABCSystem.PABCSystem.LeftStr(sy, 3);
			     sx1=((sx+".")+sy1);
                 PABCSystem.PABCSystem.Val(sx1,ref x1,ref err);
                 if (z >= 5) x1+=0.001;
                 PABCSystem.PABCSystem.Str(x1,ref z_zn);
                break;
                }
             // Kind 9 rounds six-digit parts to ten-thousandths. y from 100001 keeps sy[4] valid.
             case 9:
                {

                 do
                 {
                  x=PABCSystem.PABCSystem.Random(100001,999999);  PABCSystem.PABCSystem.Str(x,ref sx);
                  y=PABCSystem.PABCSystem.Random(100001,999999);  PABCSystem.PABCSystem.Str(y,ref sy);
                 }
                 while (y%10==0);
                 prim=((sx+",")+sy);prim=("Округлите  "+prim)+"  до десятитысячных";
                 // The fifth fraction digit decides the rounding.
                 cc= new String(sy[4], 1);PABCSystem.PABCSystem.Val(cc,ref z,ref err);
                 sy1=PABCSystem.PABCSystem.LeftStr(sy, 4);
			     sx1=((sx+".")+sy1);
                 PABCSystem.PABCSystem.Val(sx1,ref x1,ref err);
                 if (z >= 5) x1+=0.0001;
                 PABCSystem.PABCSystem.Str(x1,ref z_zn);
                break;
                }
             // Kind 10 rounds seven-digit parts to hundred-thousandths, the largest numbers in
             // this topic.
             case 10:
                {

                 do
                 {
                  // Seven-digit parts ensure sy[5] exists for hundred-thousandths.
                  x=PABCSystem.PABCSystem.Random(1000001,9999999);  PABCSystem.PABCSystem.Str(x,ref sx);
                  y=PABCSystem.PABCSystem.Random(1000001,9999999);  PABCSystem.PABCSystem.Str(y,ref sy);
                 }
                 while (y%10==0);
                 prim=((sx+",")+sy);prim=("Округлите  "+prim)+"  до стотысячных";
                 // The sixth fraction digit decides whether 0.00001 is added.
                 cc= new String(sy[5], 1);PABCSystem.PABCSystem.Val(cc,ref z,ref err);
                 sy1=PABCSystem.PABCSystem.LeftStr(sy, 5);
			     sx1=((sx+".")+sy1);
                 PABCSystem.PABCSystem.Val(sx1,ref x1,ref err);
                 if (z >= 5) x1+=0.00001;
                 PABCSystem.PABCSystem.Str(x1,ref z_zn);
                break;
                }
             // Kind 11 rounds to units. Only the whole part is kept, and the first fraction digit
             // decides.
             case 11:
                {

                 do
                 {
                  x=PABCSystem.PABCSystem.Random(10,999);  PABCSystem.PABCSystem.Str(x,ref sx);
                  y=PABCSystem.PABCSystem.Random(11,999);  PABCSystem.PABCSystem.Str(y,ref sy);
                 }
                 while (y%10==0);
                 prim=((sx+",")+sy);prim=("Округлите  "+prim)+"  до единиц";
                 // Rounding to units uses the first fraction digit. For 57,63, z is 6 and 57
                 // becomes 58.
                 cc= new String(sy[0], 1);PABCSystem.PABCSystem.Val(cc,ref z,ref err);
                 // sy1 is computed here but not used by this kind.
                 sy1=PABCSystem.PABCSystem.LeftStr(sy, 1);
                 // Val parses the whole-number text sx, so x1 starts as the truncated value, for
                 // example 57 for 57,63.
                 PABCSystem.PABCSystem.Val(sx,ref x1,ref err);
                 // One unit is added when the first fraction digit is 5 or more.
                 if (z >= 5) x1=x1+1;
                 PABCSystem.PABCSystem.Str(x1,ref z_zn);
                break;
                }
             // Kind 12 rounds to tens, reading and rewriting digits of the whole part instead of
             // the fraction.
             case 12:
                {

                 do
                 {
                  // x starts at 10, so the shown whole part has at least two digits.
                  x=PABCSystem.PABCSystem.Random(10,999);  PABCSystem.PABCSystem.Str(x,ref sx);
                  y=PABCSystem.PABCSystem.Random(11,999);  PABCSystem.PABCSystem.Str(y,ref sy);
                 }
                 while (y%10==0);
                 prim=((sx+",")+sy);prim=("Округлите  "+prim)+"  до десятков";
                 // The last digit of sx is the ones digit. It decides rounding to tens and is then
                 // set to '0'; the set index is zero-based. For 347,21, z is 7, sx becomes "340",
                 // and the answer is 350.
                 cc= new String(sx[PABCSystem.PABCSystem.Length(sx)-1], 1);PABCSystem.PABCSystem.Val(cc,ref z,ref err);PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx,(PABCSystem.PABCSystem.Length(sx)-1)+1-1,'0');

                 // After the ones digit is zeroed, Val gives the whole part rounded down to tens.
                 PABCSystem.PABCSystem.Val(sx,ref x1,ref err);
                 // Adding 10 after zeroing the ones carries into the tens. For 395,2 the value 390
                 // becomes 400.
                 if (z >= 5) x1=x1+10;
                 PABCSystem.PABCSystem.Str(x1,ref z_zn);
                break;
                }
             // Kind 13 rounds to hundreds. The whole part needs at least three digits, which the
             // lower bound of 100 ensures.
             case 13:
                {

                 do
                 {
                  // x is at least 100 so sx has a tens digit to inspect.
                  x=PABCSystem.PABCSystem.Random(100,9999);  PABCSystem.PABCSystem.Str(x,ref sx);
                  y=PABCSystem.PABCSystem.Random(1001,9999);  PABCSystem.PABCSystem.Str(y,ref sy);
                 }
                 while (y%10==0);
                 prim=((sx+",")+sy);prim=("Округлите  "+prim)+"  до сотен";
                 // The tens digit decides rounding to hundreds. Then the ones digit and, on the
                 // next line, the tens digit are zeroed. For 1283,4, z is 8, sx becomes "1200",
                 // and the answer is 1300.
                 cc= new String(sx[(PABCSystem.PABCSystem.Length(sx)-1)-1], 1);PABCSystem.PABCSystem.Val(cc,ref z,ref err);PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx,(PABCSystem.PABCSystem.Length(sx)-1)+1-1,'0');
 // This second write zeroes the tens digit at zero-based index Length-2. Length(sx) does not
 // change, so the index arithmetic stays valid after the first write.
 PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx,((PABCSystem.PABCSystem.Length(sx)-1)-1)+1-1,'0');

                 // For 1283 the text is now "1200", and Val gives 1200.
                 PABCSystem.PABCSystem.Val(sx,ref x1,ref err);
                 // 100 is added when the tens digit was 5 or more, carrying into the hundreds.
                 if (z >= 5) x1=x1+100;
                 PABCSystem.PABCSystem.Str(x1,ref z_zn);
                break;
                }
             // Kind 14 rounds to thousands, using a whole part of four or five digits.
             case 14:
                {

                 do
                 {
                  // x has at least four digits so the hundreds digit exists.
                  x=PABCSystem.PABCSystem.Random(1000,99999);  PABCSystem.PABCSystem.Str(x,ref sx);
                  y=PABCSystem.PABCSystem.Random(1001,9999);  PABCSystem.PABCSystem.Str(y,ref sy);
                 }
                 while (y%10==0);
                 prim=((sx+",")+sy);prim=("Округлите  "+prim)+"  до тысяч";
                 // The hundreds digit decides rounding to thousands, and the last three digits are
                 // set to '0'. For 45612,3, z is 6 and 45000 becomes 46000.
                 cc= new String(sx[((PABCSystem.PABCSystem.Length(sx)-1)-1)-1], 1);PABCSystem.PABCSystem.Val(cc,ref z,ref err);PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx,(PABCSystem.PABCSystem.Length(sx)-1)+1-1,'0');
 // The second write zeroes the tens digit.
 PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx,((PABCSystem.PABCSystem.Length(sx)-1)-1)+1-1,'0');
 // The third write zeroes the hundreds digit, which is the digit read to decide.
 PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx,(((PABCSystem.PABCSystem.Length(sx)-1)-1)-1)+1-1,'0');
                 // For 45612 the text is now "45000", which Val parses before the carry is tested.
                 PABCSystem.PABCSystem.Val(sx,ref x1,ref err);
                 if (z >= 5) x1+=1000;
                 PABCSystem.PABCSystem.Str(x1,ref z_zn);

                break;
                }
             // Kind 15 rounds to ten-thousands, using a whole part of five or six digits.
             case 15:
                {

                 do
                 {
                  // x has at least five digits so the thousands digit exists.
                  x=PABCSystem.PABCSystem.Random(10000,999999);  PABCSystem.PABCSystem.Str(x,ref sx);
                  y=PABCSystem.PABCSystem.Random(10001,99999);  PABCSystem.PABCSystem.Str(y,ref sy);
                 }
                 while (y%10==0);
                 prim=((sx+",")+sy);prim=("Округлите  "+prim)+"  до десятков тысяч";
                 // The thousands digit decides rounding to ten-thousands, and the last four digits
                 // are set to '0'. For 237810, z is 7 and 230000 becomes 240000.
                 cc= new String(sx[(((PABCSystem.PABCSystem.Length(sx)-1)-1)-1)-1], 1);PABCSystem.PABCSystem.Val(cc,ref z,ref err);PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx,(PABCSystem.PABCSystem.Length(sx)-1)+1-1,'0');
 // The tens digit is zeroed, the second of four writes.
 PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx,((PABCSystem.PABCSystem.Length(sx)-1)-1)+1-1,'0');
 // The hundreds digit is zeroed.
 PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx,(((PABCSystem.PABCSystem.Length(sx)-1)-1)-1)+1-1,'0');
 // The thousands digit is zeroed. Its value was already captured in z before any write.
 PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx,((((PABCSystem.PABCSystem.Length(sx)-1)-1)-1)-1)+1-1,'0');
                 // For 237810 the text is now "230000".
                 PABCSystem.PABCSystem.Val(sx,ref x1,ref err);
                 if (z >= 5) x1+=10000;
                 PABCSystem.PABCSystem.Str(x1,ref z_zn);
                break;
                }
             // Kind 16 rounds to hundred-thousands, using a whole part of six or seven digits.
             case 16:
                {

                 do
                 {
                  // x has at least six digits so the ten-thousands digit exists.
                  x=PABCSystem.PABCSystem.Random(100000,9999999);  PABCSystem.PABCSystem.Str(x,ref sx);
                  y=PABCSystem.PABCSystem.Random(100001,999999);  PABCSystem.PABCSystem.Str(y,ref sy);
                 }
                 while (y%10==0);
                 prim=((sx+",")+sy);prim=("Округлите  "+prim)+"  до сотен тысяч";

                 // The ten-thousands digit decides rounding to hundred-thousands, and the last
                 // five digits are zeroed. For 1362000, z is 6 and 1300000 becomes 1400000.
                 cc= new String(sx[((((PABCSystem.PABCSystem.Length(sx)-1)-1)-1)-1)-1], 1);PABCSystem.PABCSystem.Val(cc,ref z,ref err);PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx,(PABCSystem.PABCSystem.Length(sx)-1)+1-1,'0');
 // The tens digit is zeroed, the second of five writes.
 PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx,((PABCSystem.PABCSystem.Length(sx)-1)-1)+1-1,'0');
 // The hundreds digit is zeroed.
 PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx,(((PABCSystem.PABCSystem.Length(sx)-1)-1)-1)+1-1,'0');
 // The thousands digit is zeroed.
 PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx,((((PABCSystem.PABCSystem.Length(sx)-1)-1)-1)-1)+1-1,'0');
 // The ten-thousands digit is zeroed. This is the digit that decided the rounding.
 PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx,(((((PABCSystem.PABCSystem.Length(sx)-1)-1)-1)-1)-1)+1-1,'0');
                 // For 1362000 the text is now "1300000".
                 PABCSystem.PABCSystem.Val(sx,ref x1,ref err);
                 // 99999+1 is 100000, the unit being rounded to.
                 if (z >= 5) x1+=99999+1;
                 PABCSystem.PABCSystem.Str(x1,ref z_zn);

                break;
                }
             }

             // Every rounding task is stored in order. This topic does not check for repeats.
             prim1.NullBasedArray[j-1]=PABCSystem.PABCSystem.ClipShortString(prim,80);
             // j advances after each store, so it always points at the next free slot. After 25
             // tasks it is 26.
             j=j+1;

             // The header is redrawn for every task, because the area cleared between tasks starts
             // at y=150 and does not reach it. The circles are refilled so that old numbers are
             // covered.
             GraphABC.GraphABC.Font().Size=20;
             GraphABC.GraphABC.Font().Color = Color.Red;
             // cc is the task number text written into the left circle. For the ninth task it is
             // "9".
             PABCSystem.PABCSystem.Str(ii,ref cc);
		     GraphABC.GraphABC.SetPenColor(Color.Green);
		     GraphABC.GraphABC.SetPenWidth(3);
		     // Left circle shows the task number, the middle circle at 250 shows the task count,
		     // and the right circle at 745 holds the running mark.
		     GraphABC.GraphABC.DrawCircle(55,55,30);
		     // Filling the left circle covers the previous task number before the new one is
		     // written.
		     GraphABC.GraphABC.FillCircle(55,55,30);
		     GraphABC.GraphABC.TextOut(38,37,cc);
		     // The right circle is only outlined here. Its fill and the mark text are drawn after
		     // each answer.
		     GraphABC.GraphABC.DrawCircle(745,55,30);

		     GraphABC.GraphABC.DrawCircle(250,55,30);
		     GraphABC.GraphABC.FillCircle(250,55,30);
		     // The count is a literal. Changing the loop bound also needs this text changed.
		     GraphABC.GraphABC.TextOut(235,37,"25");
             GraphABC.GraphABC.Font().Size=11;
		     GraphABC.GraphABC.TextOut(93,45,"<- Вопрос из ->");
		     GraphABC.GraphABC.TextOut(555,45,"Текущая отметка ->");
             GraphABC.GraphABC.Font().Size=14;
		     // The "ТЕМА:" label sits above the framed title box drawn just after it.
		     GraphABC.GraphABC.TextOut(380,25,"ТЕМА:");
			 GraphABC.GraphABC.Font().Color=Color.Black;
             GraphABC.GraphABC.Font().Size=11;
		     // The title is split over two header lines: the first 21 characters, then the last 6.
		     GraphABC.GraphABC.TextOut(330,50,PABCSystem.PABCSystem.LeftStr(tema.NullBasedArray[schet-1], 21));
		     GraphABC.GraphABC.TextOut(330,70,PABCSystem.PABCSystem.RightStr(tema.NullBasedArray[schet-1], 6));
             GraphABC.GraphABC.SetPenColor(Color.Blue);
             GraphABC.GraphABC.SetPenWidth(3);
		     // This frames the two title lines drawn just above it.
		     GraphABC.GraphABC.DrawRectangle(320,48,520,95);
             GraphABC.GraphABC.Font().Size=25;
			 GraphABC.GraphABC.Font().Color = Color.Blue;
 		     // The task panel is filled from y=100. The clear between tasks starts at y=150, so
 		     // the top band of the panel stays in place.
 		     GraphABC.GraphABC.FillRoundRect(20,100,780,390,10,10);
		     GraphABC.GraphABC.SetPenColor(Color.Red);
		     GraphABC.GraphABC.SetPenWidth(3);
		     // The red frame starts at y=110, slightly lower than the fill.
		     GraphABC.GraphABC.DrawRectangle(20,110,780,390);
		     // The rounding prompt is a full sentence, drawn at size 25, which is half the size
		     // used for the arithmetic tasks.
		     GraphABC.GraphABC.TextOut(50,180,prim);
             // zn starts empty and ch starts at 248, a code that no case matches. The input loop
             // is entered and does nothing until a key arrives.
             zn="";ch=(char)248;
             GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
			 GraphABC.GraphABC.Font().Color = Color.DarkGreen;
             GraphABC.GraphABC.Font().Size=35;
 		     // The prompt label sits on the left at y=395, and the typed text is drawn to its
 		     // right from x=460.
 		     GraphABC.GraphABC.TextOut(20,395,"Введите  ответ:");
             GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
		     // The brush set here is the one the Backspace branch uses to repaint the answer
		     // field.
		     GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
		     GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
             GraphABC.GraphABC.SetPenWidth(3);
             // The loop keeps reading until Enter is pressed with at least one character typed, so
             // an empty answer cannot be submitted.
             while ((PABCSystem.PABCSystem.Ord(ch)!=13)||(PABCSystem.PABCSystem.Length(zn)==0))
			 {
              GraphABC.GraphABC.Font().Color = Color.DarkBlue;
              GraphABC.GraphABC.Font().Size=30;
               // The switch acts on ch's code on each pass. After a handled key, ch is reset, so a
               // key left in ch by the handler is processed only once.
               switch(PABCSystem.PABCSystem.Ord(ch))
               {
                // Codes 44 and 46 are comma and period, so both separators can be typed. The typed
                // text goes to otvet unchanged.
                case 44: case 46:
				  {

                    // The length is checked before appending, so the field can hold up to
                    // Length(z_zn)+3 characters in the rounding topic. That is two more than the
                    // other topics allow, to leave room beyond the computed answer's text.
                    if ((PABCSystem.PABCSystem.Length(zn)>=0)&&(PABCSystem.PABCSystem.Length(zn)<=PABCSystem.PABCSystem.Length(z_zn)+2)) zn=((String)zn+(ch));
                    GraphABC.GraphABC.TextOut(460,395,zn);
                    // ch is reset to a code outside every case after each handled key, so the same
                    // key is not processed again on the next pass.
                    ch=(char)249;
                   break;
                  }
                // Code 8 is Backspace.
                case 8:{
                  // Delete is 1-based, so Length(zn) removes the last character. On an empty field
                  // nothing is removed.
                  if (PABCSystem.PABCSystem.Length(zn)>0) PABCSystem.PABCSystem.Delete(ref zn, PABCSystem.PABCSystem.Length(zn), 1);
                 // Clears the input area before redrawing, otherwise the removed character would
                 // stay visible.
                 GraphABC.GraphABC.FillRoundRect(455,394,780,500,10,10);

                  GraphABC.GraphABC.TextOut(460,395,zn);
                  ch=(char)249;
                  break;
                  }
				// Code 27 is Esc.
				case 27:
                    {														  // выход
                     // ii is set to 100 to end the task loop on Esc. ch is set to 13 to leave the
                     // input loop, and k is set to 0 so the score line adds nothing for this task.
                     ii=100;
                     // This string marks an Esc exit. The check after the input loop skips otvet
                     // when zn equals it.
                     zn="-1234567890000000";
                     ch=(char)13;
                     k=0;
				     break;
				    }
               // Accepts digits 0–9 and the three characters with codes 60–62 ('<', '=', '>').
               // Every other key is ignored and only resets ch.
               default :   if ((PABCSystem.PABCSystem.Ord(ch)>=48)&&(PABCSystem.PABCSystem.Ord(ch)<=57)||(PABCSystem.PABCSystem.Ord(ch)>=60 && PABCSystem.PABCSystem.Ord(ch)<=62))
				  {
                    // Digits and the comparison signs share the same length cap as the separators.
                    if ((PABCSystem.PABCSystem.Length(zn)>=0)&&(PABCSystem.PABCSystem.Length(zn)<=PABCSystem.PABCSystem.Length(z_zn)+2)) zn=((String)zn+(ch));
                    // Only the new text is drawn, directly over the old. Appending never makes the
                    // text shorter, so nothing is left showing.
                    GraphABC.GraphABC.TextOut(460,395,zn);
                    ch=(char)249;
				  }
				 break;
			  }
              // Short random pause between polls of ch. The key handlers fill ch asynchronously.
              Thread.Sleep(PABCSystem.PABCSystem.Random(10));

            }
            // Skipped after Esc, so k keeps the 0 set there. In the normal case k is whatever
            // otvet returns for the typed answer.
            if (zn!="-1234567890000000") k=otvet(z_zn,zn,prim);
            // otm is indexed by schet while tema uses schet-1, so a topic's mark is stored one
            // slot above its title. Each correct answer adds ball/25. With ball 10, 25 right
            // answers give 10, and one right answer adds 0.4.
            otm.NullBasedArray[schet-1+1]=otm.NullBasedArray[schet-1+1]+(double)(k)/25*ball;
            // Shows the mark with one decimal. For example, 3.6000000001 times 10 rounds to 36,
            // which is then shown as 3.6.
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet-1+1]*10)/(double)10,ref otmetka);
            // The mark circle is refilled before the new mark is drawn, so the previous number
            // does not show through.
            GraphABC.GraphABC.FillCircle(745,55,30);
            // The mark text is red at size 20 and is written inside the right circle.
            GraphABC.GraphABC.Font().Color = Color.Red;
            GraphABC.GraphABC.Font().Size=20;
		    GraphABC.GraphABC.TextOut(725,37,otmetka);
            // ii rises only after the answer has been scored. After Esc it goes from 100 to 101,
            // well past the loop bound.
            ii++;
            // Clears the task and answer area between tasks. The header with the counters stays.
            GraphABC.GraphABC.FillRoundRect(20,150,780,580,10,10);
            // ch is reset so the Enter that submitted this answer does not submit the next one.
            ch=(char)249;
           }
            // After the last task, or after Esc, the window is reset for the finish menu.
            InitWindow();
            // The brush returns to solid for the menu, because the task screen left it hatched.
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
            // The finish menu starts with its first row highlighted.
            men=1;
            // menu_per(3) is the end-of-topic menu. Item 1 returns to the topic menu, item 2 shows
            // results and then returns, and item 3 ends the program.
            t1=menu_per(3);
             // This waits for Enter the same way as the topic menu loop, polling every 100 ms.
             while (ch!=13)
             {
             Thread.Sleep(100);
             // Arrow codes 40 and 38 redraw the three-item menu to move its highlight.
             if ((key_old==40)||(key_old==38)) t1=menu_per(3);
             key_old=20;
             // Finish-menu rows are 35 pixels tall and start every 50 pixels from y=255, spanning
             // x 280–550.
             if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>255+ysrwindow)&&(my<290+ysrwindow)&&(men!=1))
	            {

	              men=1;
	              mmd=5;
	              t1=menu_per(3);
	            }
              // Row 2, at y 305–340, is the results item.
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>305+ysrwindow)&&(my<340+ysrwindow)&&(men!=2))
	            {

	              men=2;
	              mmd=5;
	              t1=menu_per(3);
	            }
              // Row 3, at y 355–390, ends the program.
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>355+ysrwindow)&&(my<390+ysrwindow)&&(men!=3))
	           {

	             men=3;
	             mmd=5;
	             t1=menu_per(3);
	           }

             }

             // t1 now holds the finish-menu choice, not a topic number. The outer switch was
             // entered earlier, so reusing t1 does not run a topic again.
             switch(t1)
             {
	          // Item 1 does nothing here. The break after this switch leaves the topic's case, and
	          // the session loop shows the topic menu again.
	          case 1:{ break;}
	          // ShowResults receives schet, the number of topic runs so far. Control then returns
	          // to the topic menu the same way as for item 1.
	          case 2:ShowResults(schet);break;
	          // Jumps out of both loops to the closing screen. No further topic is run.
	          case 3:goto case4;
             }

            // This leaves the outer switch, and the enclosing while(true) redraws the topic menu.
            break;
    // Addition raises schet and sets its title like every topic. The mixed topic enters the same
    // task loop through the label one, which skips these setup lines.
    case 2: schet++;
            tema.NullBasedArray[schet-1]=PABCSystem.PABCSystem.ClipShortString("Сложение десятичных дробей",80);
            ch=(char)249;

            InitWindow();

            // ClearAnswerArray runs before j is set to 1, because the duplicate scan compares prim
            // with prim1 entries up to index j-1.
            ClearAnswerArray();
            flag=0;
            j=1;
            ii=1;
            // sam must be 0 here. A leftover 1 from the mixed topic would jump to tri after the
            // first addition task.
            sam=0;
// The mixed topic jumps to label one directly, so ii, j and prim1 come from that topic's setup and
// not from the lines above.
one:
            while (ii<=20)
            {
             // The do-while draws operand pairs until the task text has not yet appeared in this
             // run.
             do
             {
              // flag starts at 1 on each attempt, and only the duplicate scan can clear it.
              flag=1;
              // Random(6) yields 0..5, so x is a four-digit integer (1000–9999) divided by 1 up to
              // 100000. For example, 4567 divided by 100 is 45.67.
              x1=PABCSystem.PABCSystem.Power(10d,PABCSystem.PABCSystem.Random(7-1));
              // The extra +1 makes y divide by 10 up to 1000000, so y always has a fractional
              // part, at least tenths.
              y1=PABCSystem.PABCSystem.Power(10d,(PABCSystem.PABCSystem.Random(7-1))+1);
              // x1 and y1 now hold the operands. For 4567 over 100 and 1234 over 1000 they are
              // 45.67 and 1.234.
              x1=(double)PABCSystem.PABCSystem.Random(1000,10000)/x1;
              y1=(double)PABCSystem.PABCSystem.Random(1000,10000)/y1;
              // Str gives operand text with a period, for example "45.67".
              PABCSystem.PABCSystem.Str(x1,ref strx);
              PABCSystem.PABCSystem.Str(y1,ref stry);
              // Str writes a period. It is replaced by a comma at the same zero-based position so
              // the task shows the decimal comma. The answer text z_zn keeps the period.
              if (PABCSystem.PABCSystem.Pos(".",strx,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref strx,PABCSystem.PABCSystem.Pos(".",strx,1)-1,',');
              if (PABCSystem.PABCSystem.Pos(".",stry,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref stry,PABCSystem.PABCSystem.Pos(".",stry,1)-1,',');
              // The example above gives the task "45,67+1,234=?". This same text is stored in
              // prim1 and compared for repeats.
              prim=((strx+"+")+stry)+"=?";
              // The sum is a double, so z_zn is its Str text, which is what otvet compares the
              // answer against.
              z1=x1+y1;
              PABCSystem.PABCSystem.Str(z1,ref z_zn);
              // flag falls to 0 when prim equals a task already asked in this run, and the do-loop
              // then draws a new one. prim1[j-1], the slot about to be filled, is still empty.
              for (int i1=1   , loopto = j; i1<=loopto; i1++)
                  if (prim==prim1.NullBasedArray[i1-1]) flag=0;
             } while (!(flag==1));

             // The accepted task is stored at the slot j points to, and the following line moves j
             // on.
             prim1.NullBasedArray[j-1]=PABCSystem.PABCSystem.ClipShortString(prim,80);
             j=j+1;

             GraphABC.GraphABC.Font().Size=20;
             GraphABC.GraphABC.Font().Color = Color.Red;
             // The left circle shows ii, which in the mixed topic counts tasks of both kinds
             // together.
             PABCSystem.PABCSystem.Str(ii,ref cc);
		     GraphABC.GraphABC.SetPenColor(Color.Green);
		     GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawCircle(55,55,30);
		     GraphABC.GraphABC.FillCircle(55,55,30);
		     GraphABC.GraphABC.TextOut(38,37,cc);
		     GraphABC.GraphABC.DrawCircle(745,55,30);

		     GraphABC.GraphABC.DrawCircle(250,55,30);
		     GraphABC.GraphABC.FillCircle(250,55,30);
		     // The count 20 matches the loop bound and the divisor 20 in the mark line.
		     GraphABC.GraphABC.TextOut(235,37,"20");
             GraphABC.GraphABC.Font().Size=11;
		     GraphABC.GraphABC.TextOut(93,45,"<- Вопрос из ->");
		     GraphABC.GraphABC.TextOut(555,45,"Текущая отметка ->");
             GraphABC.GraphABC.Font().Size=14;
		     GraphABC.GraphABC.TextOut(380,25,"ТЕМА:");
			 GraphABC.GraphABC.Font().Color=Color.Black;
             GraphABC.GraphABC.Font().Size=11;
		     // The first header line shows 20 characters. For "Сложение десятичных дробей" that is
		     // "Сложение десятичных " with its trailing space.
		     GraphABC.GraphABC.TextOut(330,50,PABCSystem.PABCSystem.LeftStr(tema.NullBasedArray[schet-1], 20));
		     // Copy from position 21 takes the rest of the title. The mixed topic runs this
		     // drawing code too; its 38-character title leaves " десятичных дробей" for this line.
		     GraphABC.GraphABC.TextOut(330,70,PABCSystem.PABCSystem.Copy(tema.NullBasedArray[schet-1], 21, 20));
             GraphABC.GraphABC.SetPenColor(Color.Blue);
             GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawRectangle(320,48,520,95);
             // Arithmetic tasks are drawn at size 50, twice the size of the rounding prompts.
             GraphABC.GraphABC.Font().Size=50;
			 GraphABC.GraphABC.Font().Color = Color.Blue;
 		     // The panel fill covers the previous task's text before the new task is drawn.
 		     GraphABC.GraphABC.FillRoundRect(20,100,780,390,10,10);
		     GraphABC.GraphABC.SetPenColor(Color.Red);
		     GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawRectangle(20,110,780,390);

             GraphABC.GraphABC.TextOut(50,180,prim);
             zn="";ch=(char)248;
             GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
			 GraphABC.GraphABC.Font().Color = Color.DarkGreen;
             GraphABC.GraphABC.Font().Size=35;
 		     GraphABC.GraphABC.TextOut(20,395,"Введите  ответ:");
             GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
		     GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
		     GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
             GraphABC.GraphABC.SetPenWidth(3);

             // This is the same input loop as in rounding, but the length cap here is Length(z_zn)
             // without the extra two characters.
             while ((PABCSystem.PABCSystem.Ord(ch)!=13)||(PABCSystem.PABCSystem.Length(zn)==0))
			 {
              GraphABC.GraphABC.Font().Color = Color.DarkBlue;
              GraphABC.GraphABC.Font().Size=40;
               switch(PABCSystem.PABCSystem.Ord(ch))
               {
                case 44: case 46:
				  {

                    // A character is appended while zn is no longer than z_zn, so the field
                    // accepts one character more than the expected text. For z_zn "46.904" that is
                    // 7 characters.
                    if ((PABCSystem.PABCSystem.Length(zn)>=0)&&(PABCSystem.PABCSystem.Length(zn)<=PABCSystem.PABCSystem.Length(z_zn))) zn=((String)zn+(ch));
                    GraphABC.GraphABC.TextOut(460,395,zn);
                    ch=(char)249;
                   break;
                  }
                case 8:{
                  // Delete removes the last character only when the field is not empty, so
                  // Backspace on an empty field only redraws.
                  if (PABCSystem.PABCSystem.Length(zn)>0) PABCSystem.PABCSystem.Delete(ref zn, PABCSystem.PABCSystem.Length(zn), 1);
                 // The area from x=455 to the right edge is repainted before the shorter zn is
                 // redrawn.
                 GraphABC.GraphABC.FillRoundRect(455,394,780,500,10,10);

                  GraphABC.GraphABC.TextOut(460,395,zn);
                  ch=(char)249;
                  break;
                  }
				case 27:
                    {														  // выход
                     // ii=100 ends the addition loop once ii is incremented after scoring.
                     ii=100;
                     zn="-1234567890000000";
                     ch=(char)13;
                     k=0;
				     break;
				    }
               default :   if ((PABCSystem.PABCSystem.Ord(ch)>=48)&&(PABCSystem.PABCSystem.Ord(ch)<=57)||(PABCSystem.PABCSystem.Ord(ch)>=60 && PABCSystem.PABCSystem.Ord(ch)<=62))
				  {
                    // Digits and the comparison signs obey the same cap as the separators.
                    if ((PABCSystem.PABCSystem.Length(zn)>=0)&&(PABCSystem.PABCSystem.Length(zn)<=PABCSystem.PABCSystem.Length(z_zn))) zn=((String)zn+(ch));
                    GraphABC.GraphABC.TextOut(460,395,zn);
                    ch=(char)249;
				  }
				 break;
			  }
            // Between polls the loop sleeps a random 0–9 ms, as in every inline input loop.
            Thread.Sleep(PABCSystem.PABCSystem.Random(10));
            }


            // The Esc string is never passed to otvet. In that case k keeps the 0 set in the Esc
            // branch.
            if (zn!="-1234567890000000") k=otvet(z_zn,zn,prim);
            // With 20 tasks each correct answer adds ball/20, which is 0.5 when ball is 10. A full
            // run reaches 10.
            otm.NullBasedArray[schet-1+1]=otm.NullBasedArray[schet-1+1]+(double)(k)/20*ball;
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet-1+1]*10)/(double)10,ref otmetka);
            GraphABC.GraphABC.FillCircle(745,55,30);
            GraphABC.GraphABC.Font().Color = Color.Red;
            GraphABC.GraphABC.Font().Size=20;
		    GraphABC.GraphABC.TextOut(725,37,otmetka);
            // The task counter rises before the sam test, so the mixed topic's next task sees the
            // new count.
            ii=ii+1;
            // The task area is cleared from y=150 down, which removes the prompt line and the
            // typed answer.
            GraphABC.GraphABC.FillRoundRect(20,150,780,580,10,10);
 // ch is reset before the sam check, so the jump to tri also starts the next task with a clean ch.
 ch=(char)249;
 // Only the mixed topic sets sam to 1. There, after each single addition task, control returns to
 // tri to pick the next kind. Topics 2 and 3 set sam to 0 and run their full 20 tasks.
 if (sam==1) goto tri;
           }
            // This is reached once the addition loop condition fails, and it shows the finish
            // menu.
            InitWindow();
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
            men=1;
            // The finish menu is drawn with its first item highlighted, as set by men just above.
            t1=menu_per(3);
             while (ch!=13)
             {
             Thread.Sleep(100);
             if ((key_old==40)||(key_old==38)) t1=menu_per(3);
             key_old=20;
             if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>255+ysrwindow)&&(my<290+ysrwindow)&&(men!=1))
	            {

	              men=1;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>305+ysrwindow)&&(my<340+ysrwindow)&&(men!=2))
	            {

	              men=2;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>355+ysrwindow)&&(my<390+ysrwindow)&&(men!=3))
	           {

	             men=3;
	             mmd=5;
	             t1=menu_per(3);
	           }
             }
             // The choice is handled exactly as after rounding: continue, show results, or exit.
             switch(t1)
             {
	          case 1:{ break;}
	          case 2:ShowResults(schet);break;
	          case 3:goto case4;
             }


            // This leaves the outer switch back to the session loop.
            break;
    // Subtraction raises schet and writes its title, then uses the label two that the mixed topic
    // also jumps to.
    case 3: schet++;
            // The title is 27 characters long. The header shows "Вычитание десятичных" and then "
            // дробей".
            tema.NullBasedArray[schet-1]=PABCSystem.PABCSystem.ClipShortString("Вычитание десятичных дробей",80);
            ch=(char)249;

            InitWindow();

            // prim1 is reset through ClearAnswerArray before j restarts at 1.
            ClearAnswerArray();
            flag=0;
            j=1;
            ii=1;
            // A standalone subtraction run sets sam to 0, so the jump to tri after each task is
            // skipped.
            sam=0;
// The mixed topic jumps to label two directly, reusing its own ii, j and prim1 state.
two:
            while (ii<=20)
            {
             // Operand pairs are redrawn until the whole filter below passes.
             do
             {
              flag=1;
              x1=PABCSystem.PABCSystem.Power(10d,PABCSystem.PABCSystem.Random(7-1));
              // y1's exponent is one higher than x1's for the same draw, so y tends to have more
              // fraction digits.
              y1=PABCSystem.PABCSystem.Power(10d,(PABCSystem.PABCSystem.Random(7-1))+1);
              x1=(double)PABCSystem.PABCSystem.Random(1000,10000)/x1;
              y1=(double)PABCSystem.PABCSystem.Random(1000,10000)/y1;
              PABCSystem.PABCSystem.Str(x1,ref strx);
              PABCSystem.PABCSystem.Str(y1,ref stry);
              if (PABCSystem.PABCSystem.Pos(".",strx,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref strx,PABCSystem.PABCSystem.Pos(".",strx,1)-1,',');
              if (PABCSystem.PABCSystem.Pos(".",stry,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref stry,PABCSystem.PABCSystem.Pos(".",stry,1)-1,',');
              // For 456.7 and 12.34 the task reads "456,7-12,34=?".
              prim=((strx+"-")+stry)+"=?";
              // y is divided by at least 10 more than x at the same exponent. Even so, x can still
              // be smaller, which the filter below rejects.
              z1=x1-y1;
              // z_zn is computed before the filter, because the filter tests its length.
              PABCSystem.PABCSystem.Str(z1,ref z_zn);
             // A subtraction task is kept only if the difference is positive, its text is shorter
             // than 10 characters, and the subtrahend shows a comma. Otherwise new numbers are
             // drawn.
             for (int i1=1   , loopto = j; i1<=loopto; i1++)
             if (!(((prim!=prim1.NullBasedArray[i1-1])&&(x1-y1>0))&&(PABCSystem.PABCSystem.Length(z_zn)<10)&&(PABCSystem.PABCSystem.Pos(",",stry,1)!=0))) flag=0;
             } while (!(flag==1));
             // An accepted subtraction task is stored at slot j-1, where later duplicate scans
             // will find it.
             prim1.NullBasedArray[j-1]=PABCSystem.PABCSystem.ClipShortString(prim,80);
             j=j+1;

             GraphABC.GraphABC.Font().Size=20;
             GraphABC.GraphABC.Font().Color = Color.Red;
             PABCSystem.PABCSystem.Str(ii,ref cc);
		     GraphABC.GraphABC.SetPenColor(Color.Green);
		     GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawCircle(55,55,30);
		     GraphABC.GraphABC.FillCircle(55,55,30);
		     GraphABC.GraphABC.TextOut(38,37,cc);
		     GraphABC.GraphABC.DrawCircle(745,55,30);
		     GraphABC.GraphABC.DrawCircle(250,55,30);
		     GraphABC.GraphABC.FillCircle(250,55,30);
		     // The count is a literal that must match the loop bound and the divisor 20.
		     GraphABC.GraphABC.TextOut(235,37,"20");
             GraphABC.GraphABC.Font().Size=11;
		     GraphABC.GraphABC.TextOut(93,45,"<- Вопрос из ->");
		     GraphABC.GraphABC.TextOut(555,45,"Текущая отметка ->");
             GraphABC.GraphABC.Font().Size=14;
		     GraphABC.GraphABC.TextOut(380,25,"ТЕМА:");
			 GraphABC.GraphABC.Font().Color=Color.Black;
             GraphABC.GraphABC.Font().Size=11;
		     // The first 20 characters of "Вычитание десятичных дробей" are exactly "Вычитание
		     // десятичных".
		     GraphABC.GraphABC.TextOut(330,50,PABCSystem.PABCSystem.LeftStr(tema.NullBasedArray[schet-1], 20));
		     // Copy from 21 gives " дробей" for this title, and the tail of the mixed title when
		     // that topic runs here.
		     GraphABC.GraphABC.TextOut(330,70,PABCSystem.PABCSystem.Copy(tema.NullBasedArray[schet-1], 21, 20));
             GraphABC.GraphABC.SetPenColor(Color.Blue);
             GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawRectangle(320,48,520,95);
             // Subtraction tasks use the same size 50 as addition.
             GraphABC.GraphABC.Font().Size=50;
			 GraphABC.GraphABC.Font().Color = Color.Blue;
 		     GraphABC.GraphABC.FillRoundRect(20,100,780,390,10,10);
		     GraphABC.GraphABC.SetPenColor(Color.Red);
		     GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawRectangle(20,110,780,390);

             GraphABC.GraphABC.TextOut(50,180,prim);
             zn="";ch=(char)248;
             GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
			 GraphABC.GraphABC.Font().Color = Color.DarkGreen;
             GraphABC.GraphABC.Font().Size=35;
 		     GraphABC.GraphABC.TextOut(20,395,"Введите  ответ:");
             GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
		     GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
		     GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
             GraphABC.GraphABC.SetPenWidth(3);

             // The input loop leaves only on Enter with at least one character typed, or on Esc,
             // which forces code 13.
             while ((PABCSystem.PABCSystem.Ord(ch)!=13)||(PABCSystem.PABCSystem.Length(zn)==0))
			 {
              GraphABC.GraphABC.Font().Color = Color.DarkBlue;
              GraphABC.GraphABC.Font().Size=40;
               switch(PABCSystem.PABCSystem.Ord(ch))
               {
                case 44: case 46:
				  {

                    // The cap is the length of z_zn, so a 6-character expected answer allows up to
                    // 7 typed characters.
                    if ((PABCSystem.PABCSystem.Length(zn)>=0)&&(PABCSystem.PABCSystem.Length(zn)<=PABCSystem.PABCSystem.Length(z_zn))) zn=((String)zn+(ch));
                    GraphABC.GraphABC.TextOut(460,395,zn);
                    ch=(char)249;
                   break;
                  }
                case 8:{
                  // Backspace removes one character from the end and leaves an empty field
                  // unchanged.
                  if (PABCSystem.PABCSystem.Length(zn)>0) PABCSystem.PABCSystem.Delete(ref zn, PABCSystem.PABCSystem.Length(zn), 1);
                 GraphABC.GraphABC.FillRoundRect(455,394,780,500,10,10);

                  GraphABC.GraphABC.TextOut(460,395,zn);
                  ch=(char)249;
                  break;
                  }
				case 27:
                    {														  // выход
                     // Esc makes this the last pass of the subtraction loop.
                     ii=100;
                     zn="-1234567890000000";
                     ch=(char)13;
                     k=0;
				     break;
				    }
               default :   if ((PABCSystem.PABCSystem.Ord(ch)>=48)&&(PABCSystem.PABCSystem.Ord(ch)<=57)||(PABCSystem.PABCSystem.Ord(ch)>=60 && PABCSystem.PABCSystem.Ord(ch)<=62))
				  {
                    if ((PABCSystem.PABCSystem.Length(zn)>=0)&&(PABCSystem.PABCSystem.Length(zn)<=PABCSystem.PABCSystem.Length(z_zn))) zn=((String)zn+(ch));
                    GraphABC.GraphABC.TextOut(460,395,zn);
                    ch=(char)249;
				  }
				 break;
			  }
            Thread.Sleep(PABCSystem.PABCSystem.Random(10));
            }

            // The typed answer is scored only when it is not the Esc string.
            if (zn!="-1234567890000000") k=otvet(z_zn,zn,prim);
            // Each correct subtraction adds ball/20. In the mixed topic this same line adds to
            // that topic's slot, because schet was raised there.
            otm.NullBasedArray[schet-1+1]=otm.NullBasedArray[schet-1+1]+(double)(k)/20*ball;
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet-1+1]*10)/(double)10,ref otmetka);
            GraphABC.GraphABC.FillCircle(745,55,30);
            GraphABC.GraphABC.Font().Color = Color.Red;
            GraphABC.GraphABC.Font().Size=20;
		    GraphABC.GraphABC.TextOut(725,37,otmetka);
            // The counter is shared with the addition loop when the mixed topic runs.
            ii=ii+1;
            // The task area is cleared before the next task or the finish menu.
            GraphABC.GraphABC.FillRoundRect(20,150,780,580,10,10);
// ch is cleared so the Enter that submitted this answer is not reused.
ch=(char)249;
 // Same return to tri as in addition. Without it the mixed topic would finish the remaining tasks
 // as subtraction only.
 if (sam==1) goto tri;
           }
            // The window is reset for the finish menu after the subtraction loop.
            InitWindow();
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
            men=1;
            // The three-item finish menu appears with row 1 highlighted.
            t1=menu_per(3);
             while (ch!=13)
             {
             Thread.Sleep(100);
             if ((key_old==40)||(key_old==38)) t1=menu_per(3);
             key_old=20;
             if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>255+ysrwindow)&&(my<290+ysrwindow)&&(men!=1))
	            {

	              men=1;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>305+ysrwindow)&&(my<340+ysrwindow)&&(men!=2))
	            {

	              men=2;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>355+ysrwindow)&&(my<390+ysrwindow)&&(men!=3))
	           {

	             men=3;
	             mmd=5;
	             t1=menu_per(3);
	           }
             }

             // The same three choices as after every topic.
             switch(t1)
             {
	          case 1:{ break;}
	          case 2:ShowResults(schet);break;
	          case 3:goto case4;
             }
 // This leaves the outer switch, so the session loop shows the topic menu again.
 break;
    // The mixed topic raises schet and sets its own title, then drives the addition and
    // subtraction loops one task at a time.
    case 4: schet++;
            PABCSystem.PABCSystem.Str((t1+1),ref strx1);
            // The title is 38 characters long. The addition and subtraction headers split it into
            // "Сложение и вычитание" and " десятичных дробей".
            tema.NullBasedArray[schet-1]=PABCSystem.PABCSystem.ClipShortString("Сложение и вычитание десятичных дробей",80);
            ch=(char)249;


            InitWindow();

            // prim1 is prepared once here, so tasks of both kinds share one duplicate list.
            ClearAnswerArray();
            flag=0;
            // j starts at 1 and is advanced by whichever loop stores a task, so both kinds fill
            // one sequence of slots.
            j=1;
            // ii counts tasks across both kinds, since both loops test and raise the same ii.
            ii=1;
            // ii1 counts how many times tri has dispatched a task. It starts at 0 and is raised
            // before each dispatch.
            ii1=0;
            // sam=1 is what makes the addition and subtraction loops jump back to tri after each
            // single task.
            sam=1;
// The mixed topic keeps sam at 1 so the addition and subtraction loops jump back here after each
// single task. Odd ii1 runs one addition task and even ii1 runs one subtraction task, so the kinds
// alternate, starting with addition.
tri:
            while (ii1<=20)
            {
             // ii1 is raised before the parity test, so the first dispatch uses 1 and picks
             // addition.
             ii1=ii1+1;
             // An odd ii1 picks addition and an even ii1 picks subtraction: 1, 3, 5 run addition
             // and 2, 4, 6 run subtraction.
             if (ii1%2==1) cluch=1;
             else cluch=2;

             // cluch only selects the jump target. It is recomputed on every dispatch.
             switch (cluch)
             {
            // goto one enters the addition loop at its label, skipping case 2's setup, so the
            // mixed topic's j, prim1 and ii carry through.
            case 1: goto one;
            // goto two enters the subtraction loop the same way.
            case 2: goto two;
            }

            }

            InitWindow();
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
            men=1;
            // This finish menu is drawn if the dispatch loop ends at tri.
            t1=menu_per(3);
             while (ch!=13)
             {
             Thread.Sleep(100);
             if ((key_old==40)||(key_old==38)) t1=menu_per(3);
             key_old=20;
             if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>255+ysrwindow)&&(my<290+ysrwindow)&&(men!=1))
	            {

	              men=1;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>305+ysrwindow)&&(my<340+ysrwindow)&&(men!=2))
	            {

	              men=2;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>355+ysrwindow)&&(my<390+ysrwindow)&&(men!=3))
	           {

	             men=3;
	             mmd=5;
	             t1=menu_per(3);
	           }

             }


             // The same three choices as after every topic.
             switch(t1)
             {
	          case 1:{ break;}
	          case 2:ShowResults(schet);break;
	          case 3:goto case4;
             }
             // This leaves the outer switch back to the session loop.
             break;
    // Multiplication by powers of ten raises schet and stores its title, as every topic does.
    case 5: schet++;
            // The title is 37 characters long and is split by LeftStr and RightStr in the header.
            tema.NullBasedArray[schet-1]=PABCSystem.PABCSystem.ClipShortString("Умножение на 10 и 0,1, 100 и 0,01 ...",80);
            ch=(char)249;


            // The window is reset before the first of 40 tasks.
            InitWindow();
            // prim1 is prepared before j restarts, since every new task is compared with the
            // stored ones.
            ClearAnswerArray();
            flag=0;
            // j restarts at 1, so the first task is stored in prim1[0].
            j=1;
            // ii restarts at 1 for the task counter shown in the left circle.
            ii=1;
            // There are 40 tasks. The header literal and the mark divisor both use 40.
            while (ii<=40)
            {
             // Tasks are redrawn until the filter accepts one.
             do
             {
              // flag starts at 1 and is cleared only by the filter.
              flag=1;
              // x is a five-digit integer divided by 10 to 10000, and y is 10, 100, 1000 or 10000.
              // For example, 34567 divided by 100 gives 345.67.
              x1=PABCSystem.PABCSystem.Power(10d,(PABCSystem.PABCSystem.Random(4))+1);
              // Before the optional reciprocal, y1 is 10, 100, 1000 or 10000.
              y1=PABCSystem.PABCSystem.Power(10d,(PABCSystem.PABCSystem.Random(4))+1);
              // x1 ranges from 10000 over 10000, which is 1, up to 100000 over 10, which is 10000.
              x1=(double)PABCSystem.PABCSystem.Random(10000,100000)/x1;
              // Half the time the multiplier becomes 0.1, 0.01 and so on, so tasks mix multiplying
              // by 10^n and by 10^-n.
              if (PABCSystem.PABCSystem.Random(2)==1) y1=1/y1;
		      PABCSystem.PABCSystem.Str(x1,ref strx);
              // For y1 = 0.01, Str gives "0.01", which is then shown as "0,01".
              PABCSystem.PABCSystem.Str(y1,ref stry);
              // The comma replacement runs only when Str produced a period. A whole x such as 3456
              // keeps no separator and is rejected by the filter.
              if (PABCSystem.PABCSystem.Pos(".",strx,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref strx,PABCSystem.PABCSystem.Pos(".",strx,1)-1,',');
              if (PABCSystem.PABCSystem.Pos(".",stry,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref stry,PABCSystem.PABCSystem.Pos(".",stry,1)-1,',');
              // The factor order is random. The product is the same either way.
              if (PABCSystem.PABCSystem.Random(2)==1) prim=((strx+"∙")+stry)+"=?";
              else prim=((stry+"∙")+strx)+"=?";
              // For 345.67 and 0.01 the product is about 3.4567, whose text fits the 10-character
              // limit.
              z1=x1*y1;
              // The expected answer is the product's Str text with a period.
              PABCSystem.PABCSystem.Str(z1,ref z_zn);
              // A task is kept only if x shows a comma, x > 1, and the product text is at most 10
              // characters. Long results from 0.0001 factors are therefore redrawn.
              for (int i1=1   , loopto = j; i1<=loopto; i1++)
              if (!((prim!=prim1.NullBasedArray[i1-1])&&(PABCSystem.PABCSystem.Pos(",",strx,1)!=0)&&(x1>1)&&(PABCSystem.PABCSystem.Length(z_zn)<=10))) flag=0;
             } while (!(flag==1));

             // The accepted task is stored for the duplicate scans of later tasks.
             prim1.NullBasedArray[j-1]=PABCSystem.PABCSystem.ClipShortString(prim,80);
             j=j+1;

             GraphABC.GraphABC.Font().Size=20;
             GraphABC.GraphABC.Font().Color = Color.Red;
             PABCSystem.PABCSystem.Str(ii,ref cc);
		     GraphABC.GraphABC.SetPenColor(Color.Green);
		     GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawCircle(55,55,30);
		     GraphABC.GraphABC.FillCircle(55,55,30);
		     GraphABC.GraphABC.TextOut(38,37,cc);
		     GraphABC.GraphABC.DrawCircle(745,55,30);
		     GraphABC.GraphABC.DrawCircle(250,55,30);
		     GraphABC.GraphABC.FillCircle(250,55,30);
		     // The count 40 matches the loop bound and the mark divisor.
		     GraphABC.GraphABC.TextOut(235,37,"40");
             GraphABC.GraphABC.Font().Size=11;
		     GraphABC.GraphABC.TextOut(93,45,"<- Вопрос из ->");
		     GraphABC.GraphABC.TextOut(555,45,"Текущая отметка ->");
             GraphABC.GraphABC.Font().Size=14;
		     GraphABC.GraphABC.TextOut(380,25,"ТЕМА:");
			 GraphABC.GraphABC.Font().Color=Color.Black;
             GraphABC.GraphABC.Font().Size=11;
		     // LeftStr with 22 gives "Умножение на 10 и 0,1," on the first header line.
		     GraphABC.GraphABC.TextOut(330,50,PABCSystem.PABCSystem.LeftStr(tema.NullBasedArray[schet-1], 22));
		     // RightStr with 14 gives "100 и 0,01 ...", which drops the space that follows the
		     // first part.
		     GraphABC.GraphABC.TextOut(330,70,PABCSystem.PABCSystem.RightStr(tema.NullBasedArray[schet-1], 14));
             GraphABC.GraphABC.SetPenColor(Color.Blue);
             GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawRectangle(320,48,520,95);
             GraphABC.GraphABC.Font().Size=50;
			 GraphABC.GraphABC.Font().Color = Color.Blue;
 		     GraphABC.GraphABC.FillRoundRect(20,100,780,390,10,10);
		     GraphABC.GraphABC.SetPenColor(Color.Red);
		     GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawRectangle(20,110,780,390);

             GraphABC.GraphABC.TextOut(50,180,prim);
             zn="";ch=(char)248;
             GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
  			 GraphABC.GraphABC.Font().Color = Color.DarkGreen;
             GraphABC.GraphABC.Font().Size=35;
 		     GraphABC.GraphABC.TextOut(20,395,"Введите  ответ:");
             GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
		     GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
		     GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
             GraphABC.GraphABC.SetPenWidth(3);
             // This is the standard input loop with a cap of Length(z_zn).
             while ((PABCSystem.PABCSystem.Ord(ch)!=13)||(PABCSystem.PABCSystem.Length(zn)==0))
			 {
              GraphABC.GraphABC.Font().Color = Color.DarkBlue;
              GraphABC.GraphABC.Font().Size=40;
               switch(PABCSystem.PABCSystem.Ord(ch))
               {
                case 44: case 46:
				  {

                    // At most Length(z_zn)+1 characters can be typed.
                    if ((PABCSystem.PABCSystem.Length(zn)>=0)&&(PABCSystem.PABCSystem.Length(zn)<=PABCSystem.PABCSystem.Length(z_zn))) zn=((String)zn+(ch));
                    GraphABC.GraphABC.TextOut(460,395,zn);
                    ch=(char)249;
                   break;
                  }
                case 8:{
                  // Backspace removes the last character when one exists.
                  if (PABCSystem.PABCSystem.Length(zn)>0) PABCSystem.PABCSystem.Delete(ref zn, PABCSystem.PABCSystem.Length(zn), 1);
                  GraphABC.GraphABC.FillRoundRect(455,394,780,500,10,10);

                  GraphABC.GraphABC.TextOut(460,395,zn);
                  ch=(char)249;
                  break;
                  }
				case 27:
                    {														  // выход
                     // Esc ends the 40-task loop early.
                     ii=100;
                     zn="-1234567890000000";
                     ch=(char)13;
                     k=0;
				     break;
				    }
               default :   if ((PABCSystem.PABCSystem.Ord(ch)>=48)&&(PABCSystem.PABCSystem.Ord(ch)<=57)||(PABCSystem.PABCSystem.Ord(ch)>=60 && PABCSystem.PABCSystem.Ord(ch)<=62))
				  {
                    if ((PABCSystem.PABCSystem.Length(zn)>=0)&&(PABCSystem.PABCSystem.Length(zn)<=PABCSystem.PABCSystem.Length(z_zn))) zn=((String)zn+(ch));
                    GraphABC.GraphABC.TextOut(460,395,zn);
                    ch=(char)249;
				  }
				 break;
			  }
            Thread.Sleep(PABCSystem.PABCSystem.Random(10));
            }

            // Only a real answer is scored. After Esc, k is 0.
            if (zn!="-1234567890000000") k=otvet(z_zn,zn,prim);
            // With 40 tasks each correct answer adds ball/40, which is 0.25 when ball is 10.
            otm.NullBasedArray[schet-1+1]=otm.NullBasedArray[schet-1+1]+(double)(k)/40*ball;
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet-1+1]*10)/(double)10,ref otmetka);
            GraphABC.GraphABC.FillCircle(745,55,30);
            GraphABC.GraphABC.Font().Color = Color.Red;
            GraphABC.GraphABC.Font().Size=20;
		    GraphABC.GraphABC.TextOut(725,37,otmetka);
            // The counter rises after scoring. After Esc it passes the bound of 40.
            ii=ii+1;
            GraphABC.GraphABC.FillRoundRect(20,150,780,580,10,10);
            ch=(char)249;

           }

            InitWindow();
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
            men=1;
            // After the last task, the finish menu is drawn with row 1 highlighted.
            t1=menu_per(3);
             while (ch!=13)
             {
             Thread.Sleep(100);
             if ((key_old==40)||(key_old==38)) t1=menu_per(3);
             key_old=20;
             if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>255+ysrwindow)&&(my<290+ysrwindow)&&(men!=1))
	            {

	              men=1;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>305+ysrwindow)&&(my<340+ysrwindow)&&(men!=2))
	            {

	              men=2;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>355+ysrwindow)&&(my<390+ysrwindow)&&(men!=3))
	           {

	             men=3;
	             mmd=5;
	             t1=menu_per(3);
	           }
             }

             // The same three choices as after every topic.
             switch(t1)
             {
	          case 1:{ break;}
	          case 2:ShowResults(schet);break;
	          case 3:goto case4;
             }
            // This leaves the outer switch back to the session loop.
            break;
    // Division by powers of ten raises schet and stores its title.
    case 6: schet++;
            // The title is 35 characters long and is split in the header into "Деление на 10 и
            // 0,1," and "100 и 0,01 ...".
            tema.NullBasedArray[schet-1]=PABCSystem.PABCSystem.ClipShortString("Деление на 10 и 0,1, 100 и 0,01 ...",80);
            ch=(char)249;

            InitWindow();
            ClearAnswerArray();
            flag=0;
            j=1;
            ii=1;
            // There are 40 division tasks, matching the header literal and the divisor 40.
            while (ii<=40)
            {
             do
             {
              flag=1;
              // For division, x is divided by only 10 to 1000. This leaves at least two integer
              // digits, and dividing by 0.0001 still keeps the quotient short enough to pass the
              // length check.
              x1=PABCSystem.PABCSystem.Power(10d,(PABCSystem.PABCSystem.Random(3))+1);
              // Before the optional reciprocal, the divisor is 10, 100, 1000 or 10000.
              y1=PABCSystem.PABCSystem.Power(10d,(PABCSystem.PABCSystem.Random(4))+1);
              // x1 ranges from 10000 over 1000, which is 10, up to 100000 over 10, which is 10000.
              x1=(double)PABCSystem.PABCSystem.Random(10000,100000)/x1;
              // When the reciprocal is taken, the task divides by 0.1, 0.01, 0.001 or 0.0001.
              if (PABCSystem.PABCSystem.Random(2)==1) y1=1/y1;
 		      PABCSystem.PABCSystem.Str(x1,ref strx);
              PABCSystem.PABCSystem.Str(y1,ref stry);
              if (PABCSystem.PABCSystem.Pos(".",strx,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref strx,PABCSystem.PABCSystem.Pos(".",strx,1)-1,',');
              if (PABCSystem.PABCSystem.Pos(".",stry,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref stry,PABCSystem.PABCSystem.Pos(".",stry,1)-1,',');
              // The division sign is a colon with a space on each side.
              prim=((strx+" : ")+stry)+"=?";
              // Dividing by 0.1 multiplies by 10. For example, 45,67 divided by 0,1 gives 456.7.
              z1=x1/y1;
              // The expected quotient text keeps the period form that Str produces.
              PABCSystem.PABCSystem.Str(z1,ref z_zn);
              for (int i1=1   , loopto = j; i1<=loopto; i1++)
              if (!((prim!=prim1.NullBasedArray[i1-1])&&(PABCSystem.PABCSystem.Pos(",",strx,1)!=0)&&(x1>1)&&(PABCSystem.PABCSystem.Length(z_zn)<=10))) flag=0;
             } while (!(flag==1));

             prim1.NullBasedArray[j-1]=PABCSystem.PABCSystem.ClipShortString(prim,80);
             j=j+1;

             GraphABC.GraphABC.Font().Size=20;
             GraphABC.GraphABC.Font().Color = Color.Red;
             PABCSystem.PABCSystem.Str(ii,ref cc);
		     GraphABC.GraphABC.SetPenColor(Color.Green);
		     GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawCircle(55,55,30);
		     GraphABC.GraphABC.FillCircle(55,55,30);
		     GraphABC.GraphABC.TextOut(38,37,cc);
		     GraphABC.GraphABC.DrawCircle(745,55,30);
		     GraphABC.GraphABC.DrawCircle(250,55,30);
		     GraphABC.GraphABC.FillCircle(250,55,30);
		     // The count literal 40 matches the loop bound.
		     GraphABC.GraphABC.TextOut(235,37,"40");
             GraphABC.GraphABC.Font().Size=11;
		     GraphABC.GraphABC.TextOut(93,45,"<- Вопрос из ->");
		     GraphABC.GraphABC.TextOut(555,45,"Текущая отметка ->");
             GraphABC.GraphABC.Font().Size=14;
		     GraphABC.GraphABC.TextOut(380,25,"ТЕМА:");
			 GraphABC.GraphABC.Font().Color=Color.Black;
             GraphABC.GraphABC.Font().Size=11;
		     // LeftStr with 20 gives "Деление на 10 и 0,1,".
		     GraphABC.GraphABC.TextOut(330,50,PABCSystem.PABCSystem.LeftStr(tema.NullBasedArray[schet-1], 20));
		     // RightStr with 14 gives "100 и 0,01 ...".
		     GraphABC.GraphABC.TextOut(330,70,PABCSystem.PABCSystem.RightStr(tema.NullBasedArray[schet-1], 14));
             GraphABC.GraphABC.SetPenColor(Color.Blue);
             GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawRectangle(320,48,520,95);
             GraphABC.GraphABC.Font().Size=50;
			 GraphABC.GraphABC.Font().Color = Color.Blue;
 		     GraphABC.GraphABC.FillRoundRect(20,100,780,390,10,10);
		     GraphABC.GraphABC.SetPenColor(Color.Red);
		     GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawRectangle(20,110,780,390);

             GraphABC.GraphABC.TextOut(50,180,prim);
             zn="";ch=(char)248;
             GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
			 GraphABC.GraphABC.Font().Color = Color.DarkGreen;
             GraphABC.GraphABC.Font().Size=35;
 		     GraphABC.GraphABC.TextOut(20,395,"Введите  ответ:");
             GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
		     GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
		     GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
             GraphABC.GraphABC.SetPenWidth(3);
             // This is the standard input loop. Enter on an empty field is ignored.
             while ((PABCSystem.PABCSystem.Ord(ch)!=13)||(PABCSystem.PABCSystem.Length(zn)==0))
			 {
              GraphABC.GraphABC.Font().Color = Color.DarkBlue;
              GraphABC.GraphABC.Font().Size=40;
               switch(PABCSystem.PABCSystem.Ord(ch))
               {
                case 44: case 46:
				  {

                    // The cap is one character more than the expected quotient text.
                    if ((PABCSystem.PABCSystem.Length(zn)>=0)&&(PABCSystem.PABCSystem.Length(zn)<=PABCSystem.PABCSystem.Length(z_zn))) zn=((String)zn+(ch));
                    GraphABC.GraphABC.TextOut(460,395,zn);
                    ch=(char)249;
                   break;
                  }
                case 8:{
                  // Backspace shortens the field by one character, if it has any.
                  if (PABCSystem.PABCSystem.Length(zn)>0) PABCSystem.PABCSystem.Delete(ref zn, PABCSystem.PABCSystem.Length(zn), 1);
                 GraphABC.GraphABC.FillRoundRect(455,394,780,500,10,10);

                  GraphABC.GraphABC.TextOut(460,395,zn);
                  ch=(char)249;
                  break;
                  }
				case 27:
                    {														  // выход
                     // Esc ends the division loop.
                     ii=100;
                     zn="-1234567890000000";
                     ch=(char)13;
                     k=0;
				     break;
				    }
               default :   if ((PABCSystem.PABCSystem.Ord(ch)>=48)&&(PABCSystem.PABCSystem.Ord(ch)<=57)||(PABCSystem.PABCSystem.Ord(ch)>=60 && PABCSystem.PABCSystem.Ord(ch)<=62))
				  {
                    if ((PABCSystem.PABCSystem.Length(zn)>=0)&&(PABCSystem.PABCSystem.Length(zn)<=PABCSystem.PABCSystem.Length(z_zn))) zn=((String)zn+(ch));
                    GraphABC.GraphABC.TextOut(460,395,zn);
                    ch=(char)249;
				  }
				 break;
			  }
            Thread.Sleep(PABCSystem.PABCSystem.Random(10));
            }
            // The answer is scored only when Esc was not pressed.
            if (zn!="-1234567890000000") k=otvet(z_zn,zn,prim);
            // Each correct division adds ball/40, so 14 correct answers give 3.5 when ball is 10.
            otm.NullBasedArray[schet-1+1]=otm.NullBasedArray[schet-1+1]+(double)(k)/40*ball;
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet-1+1]*10)/(double)10,ref otmetka);
            GraphABC.GraphABC.FillCircle(745,55,30);
            GraphABC.GraphABC.Font().Color = Color.Red;
            GraphABC.GraphABC.Font().Size=20;
		    GraphABC.GraphABC.TextOut(725,37,otmetka);
            // The counter rises after scoring.
            ii=ii+1;

            GraphABC.GraphABC.FillRoundRect(20,150,780,580,10,10);
            ch=(char)249;

           }

            InitWindow();
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
            men=1;
            // The finish menu opens with row 1 highlighted.
            t1=menu_per(3);
             while (ch!=13)
             {
             Thread.Sleep(100);
             if ((key_old==40)||(key_old==38)) t1=menu_per(3);
             key_old=20;
             if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>255+ysrwindow)&&(my<290+ysrwindow)&&(men!=1))
	            {

	              men=1;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>305+ysrwindow)&&(my<340+ysrwindow)&&(men!=2))
	            {

	              men=2;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>355+ysrwindow)&&(my<390+ysrwindow)&&(men!=3))
	           {

	             men=3;
	             mmd=5;
	             t1=menu_per(3);
	           }
             }

             // The same three choices as after every topic.
             switch(t1)
             {
	          case 1:{ break;}
	          case 2:ShowResults(schet);break;
	          case 3:goto case4;
             }
             // This leaves the outer switch back to the session loop.
             break;
    // The mixed multiply-and-divide topic raises schet and stores its own title.
    case 7: schet++;
            // The title is 34 characters long. The header splits it into "Умножение и деление "
            // and "на 10 и 0,1...".
            tema.NullBasedArray[schet-1]=PABCSystem.PABCSystem.ClipShortString("Умножение и деление на 10 и 0,1...",80);
            ch=(char)249;


            InitWindow();
            ClearAnswerArray();
            flag=0;
            j=1;
            ii=1;
            // There are 40 tasks, drawn from both operations at random rather than in alternation.
            while (ii<=40)
            {
             do
             {

              // This picks division or multiplication with equal chance. Both branches reset flag
              // and leave prim and z_zn for the shared filter below.
              if (PABCSystem.PABCSystem.Random(2)==1)
              {
               // flag starts at 1 in this branch, and only the shared filter can clear it.
               flag=1;

               // These are the division ranges from topic 6.
               x1=PABCSystem.PABCSystem.Power(10d,(PABCSystem.PABCSystem.Random(3))+1);
               y1=PABCSystem.PABCSystem.Power(10d,(PABCSystem.PABCSystem.Random(4))+1);
               x1=(double)PABCSystem.PABCSystem.Random(10000,100000)/x1;
               // The divisor may become 0.1 through 0.0001, exactly as in topic 6.
               if (PABCSystem.PABCSystem.Random(2)==1) y1=1/y1;
               PABCSystem.PABCSystem.Str(x1,ref strx);
               PABCSystem.PABCSystem.Str(y1,ref stry);
               if (PABCSystem.PABCSystem.Pos(".",strx,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref strx,PABCSystem.PABCSystem.Pos(".",strx,1)-1,',');
               if (PABCSystem.PABCSystem.Pos(".",stry,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref stry,PABCSystem.PABCSystem.Pos(".",stry,1)-1,',');
               // The division task uses the spaced colon sign.
               prim=((strx+" : ")+stry)+"=?";
               z1=x1/y1;
               // z_zn holds the quotient text for this branch.
               PABCSystem.PABCSystem.Str(z1,ref z_zn);
              }

              else
              {
               // flag starts at 1 in this branch too.
               flag=1;
               // These are the multiplication ranges from topic 5.
               x1=PABCSystem.PABCSystem.Power(10d,(PABCSystem.PABCSystem.Random(4))+1);
               y1=PABCSystem.PABCSystem.Power(10d,(PABCSystem.PABCSystem.Random(4))+1);
               x1=(double)PABCSystem.PABCSystem.Random(10000,100000)/x1;
               // The multiplier may become 0.1 through 0.0001.
               if (PABCSystem.PABCSystem.Random(2)==1) y1=1/y1;
               PABCSystem.PABCSystem.Str(x1,ref strx);
               PABCSystem.PABCSystem.Str(y1,ref stry);
               if (PABCSystem.PABCSystem.Pos(".",strx,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref strx,PABCSystem.PABCSystem.Pos(".",strx,1)-1,',');
               if (PABCSystem.PABCSystem.Pos(".",stry,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref stry,PABCSystem.PABCSystem.Pos(".",stry,1)-1,',');
               // The factor order is chosen at random, as in topic 5.
               if (PABCSystem.PABCSystem.Random(2)==1) prim=((strx+"∙")+stry)+"=?";
  	           else prim=((stry+"∙")+strx)+"=?";
               // z_zn holds the product text for this branch.
               z1=x1*y1;
               PABCSystem.PABCSystem.Str(z1,ref z_zn);
              }
              // The shared filter applies to whichever branch ran. It reads the strx, x1 and z_zn
              // that branch left behind.
              for (int i1=1   , loopto = j; i1<=loopto; i1++)
              if (!((prim!=prim1.NullBasedArray[i1-1])&&(PABCSystem.PABCSystem.Pos(",",strx,1)!=0)&&(x1>1)&&(PABCSystem.PABCSystem.Length(z_zn)<=10))) flag=0;
             } while (!(flag==1));

             prim1.NullBasedArray[j-1]=PABCSystem.PABCSystem.ClipShortString(prim,80);
             j=j+1;

             GraphABC.GraphABC.Font().Size=20;
             GraphABC.GraphABC.Font().Color = Color.Red;
             PABCSystem.PABCSystem.Str(ii,ref cc);
		     GraphABC.GraphABC.SetPenColor(Color.Green);
		     GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawCircle(55,55,30);
		     GraphABC.GraphABC.FillCircle(55,55,30);
		     GraphABC.GraphABC.TextOut(38,37,cc);
		     GraphABC.GraphABC.DrawCircle(745,55,30);
		     GraphABC.GraphABC.DrawCircle(250,55,30);
		     GraphABC.GraphABC.FillCircle(250,55,30);
		     // The count 40 matches the loop bound and the divisor.
		     GraphABC.GraphABC.TextOut(235,37,"40");
             GraphABC.GraphABC.Font().Size=11;
		     GraphABC.GraphABC.TextOut(93,45,"<- Вопрос из ->");
		     GraphABC.GraphABC.TextOut(555,45,"Текущая отметка ->");
             GraphABC.GraphABC.Font().Size=14;
		     GraphABC.GraphABC.TextOut(380,25,"ТЕМА:");
			 GraphABC.GraphABC.Font().Color=Color.Black;
             GraphABC.GraphABC.Font().Size=11;
		     // LeftStr with 20 gives "Умножение и деление " with its trailing space.
		     GraphABC.GraphABC.TextOut(330,50,PABCSystem.PABCSystem.LeftStr(tema.NullBasedArray[schet-1], 20));
		     // RightStr with 14 gives "на 10 и 0,1...".
		     GraphABC.GraphABC.TextOut(330,70,PABCSystem.PABCSystem.RightStr(tema.NullBasedArray[schet-1], 14));
             GraphABC.GraphABC.SetPenColor(Color.Blue);
             GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawRectangle(320,48,520,95);
             GraphABC.GraphABC.Font().Size=50;
			 GraphABC.GraphABC.Font().Color = Color.Blue;
 		     GraphABC.GraphABC.FillRoundRect(20,100,780,390,10,10);
		     GraphABC.GraphABC.SetPenColor(Color.Red);
		     GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawRectangle(20,110,780,390);

             GraphABC.GraphABC.TextOut(50,180,prim);
             zn="";ch=(char)248;
             GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
			 GraphABC.GraphABC.Font().Color = Color.DarkGreen;
             GraphABC.GraphABC.Font().Size=35;
 		     GraphABC.GraphABC.TextOut(20,395,"Введите  ответ:");
             GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
		     GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
		     GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
             GraphABC.GraphABC.SetPenWidth(3);
             // This is the standard input loop for this topic.
             while ((PABCSystem.PABCSystem.Ord(ch)!=13)||(PABCSystem.PABCSystem.Length(zn)==0))
			 {
              GraphABC.GraphABC.Font().Color = Color.DarkBlue;
              GraphABC.GraphABC.Font().Size=40;
               switch(PABCSystem.PABCSystem.Ord(ch))
               {
                case 44: case 46:
				  {

                    // The cap is one character beyond the length of z_zn.
                    if ((PABCSystem.PABCSystem.Length(zn)>=0)&&(PABCSystem.PABCSystem.Length(zn)<=PABCSystem.PABCSystem.Length(z_zn))) zn=((String)zn+(ch));
                    GraphABC.GraphABC.TextOut(460,395,zn);
                    ch=(char)249;
                   break;
                  }
                case 8:{
                  // Backspace removes the last character when the field is not empty.
                  if (PABCSystem.PABCSystem.Length(zn)>0) PABCSystem.PABCSystem.Delete(ref zn, PABCSystem.PABCSystem.Length(zn), 1);
              GraphABC.GraphABC.FillRoundRect(455,394,780,500,10,10);

                  GraphABC.GraphABC.TextOut(460,395,zn);
                  ch=(char)249;
                  break;
                  }
				case 27:
                    {														  // выход
                     // Esc ends this topic's task loop.
                     ii=100;
                     zn="-1234567890000000";
                     ch=(char)13;
                     k=0;
				     break;
				    }
               default :   if ((PABCSystem.PABCSystem.Ord(ch)>=48)&&(PABCSystem.PABCSystem.Ord(ch)<=57)||(PABCSystem.PABCSystem.Ord(ch)>=60 && PABCSystem.PABCSystem.Ord(ch)<=62))
				  {
                    if ((PABCSystem.PABCSystem.Length(zn)>=0)&&(PABCSystem.PABCSystem.Length(zn)<=PABCSystem.PABCSystem.Length(z_zn))) zn=((String)zn+(ch));
                    GraphABC.GraphABC.TextOut(460,395,zn);
                    ch=(char)249;
				  }
				 break;
			  }
            Thread.Sleep(PABCSystem.PABCSystem.Random(10));
            }
            // The typed answer is scored unless Esc was pressed.
            if (zn!="-1234567890000000") k=otvet(z_zn,zn,prim);
            // Each correct answer adds ball/40, the same weight as in topics 5 and 6.
            otm.NullBasedArray[schet-1+1]=otm.NullBasedArray[schet-1+1]+(double)(k)/40*ball;
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet-1+1]*10)/(double)10,ref otmetka);
            GraphABC.GraphABC.FillCircle(745,55,30);
            GraphABC.GraphABC.Font().Color = Color.Red;
            GraphABC.GraphABC.Font().Size=20;
		    GraphABC.GraphABC.TextOut(725,37,otmetka);
            // The counter rises after scoring.
            ii=ii+1;

            GraphABC.GraphABC.FillRoundRect(20,150,780,580,10,10);
            ch=(char)249;

           }

            InitWindow();
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
            men=1;
            // The finish menu opens with row 1 highlighted.
            t1=menu_per(3);
             while (ch!=13)
             {
             Thread.Sleep(100);
             if ((key_old==40)||(key_old==38)) t1=menu_per(3);
             key_old=20;
             if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>255+ysrwindow)&&(my<290+ysrwindow)&&(men!=1))
	            {

	              men=1;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>305+ysrwindow)&&(my<340+ysrwindow)&&(men!=2))
	            {

	              men=2;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>355+ysrwindow)&&(my<390+ysrwindow)&&(men!=3))
	           {

	             men=3;
	             mmd=5;
	             t1=menu_per(3);
	           }
             }

             // The same three choices as after every topic.
             switch(t1)
             {
	          case 1:{ break;}
	          case 2:ShowResults(schet);break;
	          case 3:goto case4;
             }
            // This leaves the outer switch back to the session loop.
            break;
    // Multiplication of decimals raises schet and stores its title.
    case 8: schet++;
            // The title is 27 characters long. The header shows "Умножение десятичных" and then
            // "дробей".
            tema.NullBasedArray[schet-1]=PABCSystem.PABCSystem.ClipShortString("Умножение десятичных дробей",80);
            ch=(char)249;

            InitWindow();

            ClearAnswerArray();
            flag=0;
            j=1;
            ii=1;
            // Only 10 tasks are asked. The header literal and the divisor 10 must match this
            // bound.
            while (ii<=10)
            {
             do
             {
              // flag starts at 1 for each attempt.
              flag=1;
              // x has one to three decimal places: 100–9999 or 10–999, divided by 10–1000.
              x1=PABCSystem.PABCSystem.Power(10d,(PABCSystem.PABCSystem.Random(3))+1);
              // y1 is the divisor 10 or 100 used to build the second factor.
              y1=PABCSystem.PABCSystem.Power(10d,PABCSystem.PABCSystem.Random(2)+1);
              // Half the time x is 100–10000 divided by the power of ten, otherwise 10–1000. For
              // example, 4567 over 100 gives 45.67, and 87 over 10 gives 8.7.
              if (PABCSystem.PABCSystem.Random(2)==1) x1=(double)PABCSystem.PABCSystem.Random(100,10000)/x1;
              else x1=(double)PABCSystem.PABCSystem.Random(10,1000)/x1;
              // In the second choice, 0.0001 to 0.0009 is added, giving y four decimal places. For
              // example, 35 over 10 plus 0.0003 gives 3.5003.
              if (PABCSystem.PABCSystem.Random(2)==1) y1=(double)PABCSystem.PABCSystem.Random(100,1000)/y1;
              else y1=(double)PABCSystem.PABCSystem.Random(10,100)/y1+(PABCSystem.PABCSystem.Random(9)+1)*0.0001;
              // Str gives both factors with periods, which are then turned into commas.
              PABCSystem.PABCSystem.Str(x1,ref strx);
              PABCSystem.PABCSystem.Str(y1,ref stry);
              if (PABCSystem.PABCSystem.Pos(".",strx,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref strx,PABCSystem.PABCSystem.Pos(".",strx,1)-1,',');
              if (PABCSystem.PABCSystem.Pos(".",stry,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref stry,PABCSystem.PABCSystem.Pos(".",stry,1)-1,',');
              // The factor order is random, so the longer factor can appear first or second.
              if (PABCSystem.PABCSystem.Random(2)==1) prim=((strx+"∙")+stry)+"=?";
              else prim=((stry+"∙")+strx)+"=?";
              // The product is computed from the numeric factors, not from their shown text.
              z1=x1*y1;
              // The product's Str text becomes the expected answer and the base of the length
              // filter.
              PABCSystem.PABCSystem.Str(z1,ref z_zn);
              // The product's text must be shorter than 10 characters. Tasks whose results are
              // long or carry float noise are redrawn.
              for (int i1=1   , loopto = j; i1<=loopto; i1++)
                 if (!((prim!=prim1.NullBasedArray[i1-1])&&(PABCSystem.PABCSystem.Length(z_zn)<10))) flag=0;
             } while (!(flag==1));

             // The accepted task is stored for later duplicate scans.
             prim1.NullBasedArray[j-1]=PABCSystem.PABCSystem.ClipShortString(prim,80);
             j=j+1;

             GraphABC.GraphABC.Font().Size=20;
             GraphABC.GraphABC.Font().Color = Color.Red;
             PABCSystem.PABCSystem.Str(ii,ref cc);
		     GraphABC.GraphABC.SetPenColor(Color.Green);
		     GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawCircle(55,55,30);
		     GraphABC.GraphABC.FillCircle(55,55,30);
		     GraphABC.GraphABC.TextOut(38,37,cc);
		     GraphABC.GraphABC.DrawCircle(745,55,30);
		     GraphABC.GraphABC.DrawCircle(250,55,30);
		     GraphABC.GraphABC.FillCircle(250,55,30);
		     // The count 10 matches the loop bound.
		     GraphABC.GraphABC.TextOut(235,37,"10");
             GraphABC.GraphABC.Font().Size=11;
		     GraphABC.GraphABC.TextOut(93,45,"<- Вопрос из ->");
		     GraphABC.GraphABC.TextOut(555,45,"Текущая отметка ->");
             GraphABC.GraphABC.Font().Size=14;
		     GraphABC.GraphABC.TextOut(380,25,"ТЕМА:");
			 GraphABC.GraphABC.Font().Color=Color.Black;
             GraphABC.GraphABC.Font().Size=11;
		     // The first 20 characters, "Умножение десятичных", go on the first header line.
		     GraphABC.GraphABC.TextOut(330,50,PABCSystem.PABCSystem.LeftStr(tema.NullBasedArray[schet-1], 20));
		     // RightStr with 6 gives "дробей" on the second line.
		     GraphABC.GraphABC.TextOut(330,70,PABCSystem.PABCSystem.RightStr(tema.NullBasedArray[schet-1], 6));
             GraphABC.GraphABC.SetPenColor(Color.Blue);
             GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawRectangle(320,48,520,95);
             GraphABC.GraphABC.Font().Size=50;
			 GraphABC.GraphABC.Font().Color = Color.Blue;
 		     GraphABC.GraphABC.FillRoundRect(20,100,780,390,10,10);
		     GraphABC.GraphABC.SetPenColor(Color.Red);
		     GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawRectangle(20,110,780,390);

             GraphABC.GraphABC.TextOut(50,180,prim);
             zn="";ch=(char)248;
             GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
			 GraphABC.GraphABC.Font().Color = Color.DarkGreen;
             GraphABC.GraphABC.Font().Size=35;
 		     GraphABC.GraphABC.TextOut(20,395,"Введите  ответ:");
             GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
		     GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
		     GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
             GraphABC.GraphABC.SetPenWidth(3);
             // This is the standard input loop for this topic.
             while ((PABCSystem.PABCSystem.Ord(ch)!=13)||(PABCSystem.PABCSystem.Length(zn)==0))
			 {
              GraphABC.GraphABC.Font().Color = Color.DarkBlue;
              GraphABC.GraphABC.Font().Size=40;
               switch(PABCSystem.PABCSystem.Ord(ch))
               {
                case 44: case 46:
				  {

                    // The cap allows one character more than the product text.
                    if ((PABCSystem.PABCSystem.Length(zn)>=0)&&(PABCSystem.PABCSystem.Length(zn)<=PABCSystem.PABCSystem.Length(z_zn))) zn=((String)zn+(ch));
                    GraphABC.GraphABC.TextOut(460,395,zn);
                    ch=(char)249;
                   break;
                  }
                case 8:{
                  // Backspace removes the last character when one exists.
                  if (PABCSystem.PABCSystem.Length(zn)>0) PABCSystem.PABCSystem.Delete(ref zn, PABCSystem.PABCSystem.Length(zn), 1);
                 GraphABC.GraphABC.FillRoundRect(455,394,780,500,10,10);
                  GraphABC.GraphABC.TextOut(460,395,zn);
                  ch=(char)249;
                  break;
                  }
				case 27:
                    {														  // выход
                     // Esc ends the 10-task loop.
                     ii=100;
                     zn="-1234567890000000";
                     ch=(char)13;
                     k=0;
				     break;
				    }
               default :   if ((PABCSystem.PABCSystem.Ord(ch)>=48)&&(PABCSystem.PABCSystem.Ord(ch)<=57)||(PABCSystem.PABCSystem.Ord(ch)>=60 && PABCSystem.PABCSystem.Ord(ch)<=62))
				  {
                    if ((PABCSystem.PABCSystem.Length(zn)>=0)&&(PABCSystem.PABCSystem.Length(zn)<=PABCSystem.PABCSystem.Length(z_zn))) zn=((String)zn+(ch));
                    GraphABC.GraphABC.TextOut(460,395,zn);
                    ch=(char)249;
				  }
				 break;
			  }
            Thread.Sleep(PABCSystem.PABCSystem.Random(10));
            }

            // The answer is scored unless Esc was pressed.
            if (zn!="-1234567890000000") k=otvet(z_zn,zn,prim);
            // With 10 tasks each correct answer adds ball/10, which is 1 when ball is 10.
            otm.NullBasedArray[schet-1+1]=otm.NullBasedArray[schet-1+1]+(double)(k)/10*ball;
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet-1+1]*10)/(double)10,ref otmetka);
            GraphABC.GraphABC.FillCircle(745,55,30);
            GraphABC.GraphABC.Font().Color = Color.Red;
            GraphABC.GraphABC.Font().Size=20;
		    GraphABC.GraphABC.TextOut(725,37,otmetka);
            // The counter rises after scoring.
            ii++;
            GraphABC.GraphABC.FillRoundRect(20,150,780,580,10,10);
            ch=(char)249;
           }

            InitWindow();
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
            men=1;
            // The finish menu opens with row 1 highlighted.
            t1=menu_per(3);
             while (ch!=13)
             {
             Thread.Sleep(100);
             if ((key_old==40)||(key_old==38)) t1=menu_per(3);
             key_old=20;
             if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>255+ysrwindow)&&(my<290+ysrwindow)&&(men!=1))
	            {

	              men=1;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>305+ysrwindow)&&(my<340+ysrwindow)&&(men!=2))
	            {

	              men=2;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>355+ysrwindow)&&(my<390+ysrwindow)&&(men!=3))
	           {

	             men=3;
	             mmd=5;
	             t1=menu_per(3);
	           }
             }
             // The same three choices as after every topic.
             switch(t1)
             {
	          case 1:{ break;}
	          case 2:ShowResults(schet);break;
	          case 3:goto case4;
             }
            // This leaves the outer switch back to the session loop.
            break;
    // Division of a decimal by a whole number raises schet and stores its title.
    case 9: schet++;
            // The title is 34 characters long. LeftStr with 19 and RightStr with 16 together cover
            // all of it.
            tema.NullBasedArray[schet-1]=PABCSystem.PABCSystem.ClipShortString("Деление десятичных дробей на целое",80);
            ch=(char)249;

            InitWindow();

            ClearAnswerArray();
            flag=0;
            j=1;
            ii=1;
            // Ten tasks are asked, matching the header literal and the divisor 10.
            while (ii<=10)
            {
             do
             {
              // flag starts at 1 for each attempt.
              flag=1;
              // The power of ten is 10, 100 or 1000, so the quotient gets one to three decimal
              // places.
              y1=PABCSystem.PABCSystem.Power(10d,PABCSystem.PABCSystem.Random(3)+1);
              // y is 10–1009 divided by 10–1000, so it has at most three decimals. This is the
              // quotient the pupil must find.
              y1=(double)((PABCSystem.PABCSystem.Random(1000)+10))/y1;
              // The divisor is a whole number from 2 to 101.
              x1=PABCSystem.PABCSystem.Random(100)+2;
              // The dividend is built as divisor times quotient so the division comes out exactly.
              // For example, 7 times 1.23 gives 8.61, and the task 8,61 : 7 has the answer 1.23.
              z2=x1*y1;
              // strx is the divisor's text. x1 holds a whole number, so strx gets no comma
              // conversion.
              PABCSystem.PABCSystem.Str(x1,ref strx);
              PABCSystem.PABCSystem.Str(y1,ref stry);
              // strz2 is the dividend, which the task shows first.
              PABCSystem.PABCSystem.Str(z2,ref strz2);
              // The quotient's text is converted too, although the task line shows only the
              // dividend and the divisor.
              if (PABCSystem.PABCSystem.Pos(".",stry,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref stry,PABCSystem.PABCSystem.Pos(".",stry,1)-1,',');
              if (PABCSystem.PABCSystem.Pos(".",strz2,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref strz2,PABCSystem.PABCSystem.Pos(".",strz2,1)-1,',');
              // The task reads dividend, colon, divisor, for example "8,61 : 7=?".
              prim=((strz2+" : ")+strx)+"=?";
              // The expected answer is y1 itself, the quotient that was used to build the
              // dividend.
              z1=y1;
              // z_zn keeps the period form of that quotient.
              PABCSystem.PABCSystem.Str(z1,ref z_zn);
             // The dividend text is kept only if it has a comma and at most 10 characters, and the
             // answer text also stays within 10. Float noise in z2 is redrawn this way.
             for (int i1=1   , loopto = j; i1<=loopto; i1++)
             if (!(((prim!=prim1.NullBasedArray[i1-1])&&(PABCSystem.PABCSystem.Length(z_zn)<=10)&&(PABCSystem.PABCSystem.Length(strz2)<=10)&&(PABCSystem.PABCSystem.Pos(",",strz2,1)!=0)))) flag=0;
             } while (!(flag==1));

             prim1.NullBasedArray[j-1]=PABCSystem.PABCSystem.ClipShortString(prim,80);
             j=j+1;

             GraphABC.GraphABC.Font().Size=20;
             GraphABC.GraphABC.Font().Color = Color.Red;
             PABCSystem.PABCSystem.Str(ii,ref cc);
		     GraphABC.GraphABC.SetPenColor(Color.Green);
		     GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawCircle(55,55,30);
		     GraphABC.GraphABC.FillCircle(55,55,30);
		     GraphABC.GraphABC.TextOut(38,37,cc);
		     GraphABC.GraphABC.DrawCircle(745,55,30);
		     GraphABC.GraphABC.DrawCircle(250,55,30);
		     GraphABC.GraphABC.FillCircle(250,55,30);
		     // The count 10 matches the loop bound.
		     GraphABC.GraphABC.TextOut(235,37,"10");
             GraphABC.GraphABC.Font().Size=11;
		     GraphABC.GraphABC.TextOut(93,45,"<- Вопрос из ->");
		     GraphABC.GraphABC.TextOut(555,45,"Текущая отметка ->");
             GraphABC.GraphABC.Font().Size=14;
		     GraphABC.GraphABC.TextOut(380,25,"ТЕМА:");
			 GraphABC.GraphABC.Font().Color=Color.Black;
             GraphABC.GraphABC.Font().Size=11;
		     // LeftStr with 19 gives "Деление десятичных " with its trailing space.
		     GraphABC.GraphABC.TextOut(330,50,PABCSystem.PABCSystem.LeftStr(tema.NullBasedArray[schet-1], 19));
		     // RightStr with 16 gives " дробей на целое" with a leading space.
		     GraphABC.GraphABC.TextOut(330,70,PABCSystem.PABCSystem.RightStr(tema.NullBasedArray[schet-1], 16));
             GraphABC.GraphABC.SetPenColor(Color.Blue);
             GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawRectangle(320,48,520,95);
             GraphABC.GraphABC.Font().Size=50;
			 GraphABC.GraphABC.Font().Color = Color.Blue;
 		     GraphABC.GraphABC.FillRoundRect(20,100,780,390,10,10);
		     GraphABC.GraphABC.SetPenColor(Color.Red);
		     GraphABC.GraphABC.SetPenWidth(3);
		     GraphABC.GraphABC.DrawRectangle(20,110,780,390);

             GraphABC.GraphABC.TextOut(50,180,prim);
             zn="";ch=(char)248;
             GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
			 GraphABC.GraphABC.Font().Color = Color.DarkGreen;
             GraphABC.GraphABC.Font().Size=35;
 		     GraphABC.GraphABC.TextOut(20,395,"Введите  ответ:");
             GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
		     GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
		     GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
             GraphABC.GraphABC.SetPenWidth(3);
             // This is the standard input loop for this topic.
             while ((PABCSystem.PABCSystem.Ord(ch)!=13)||(PABCSystem.PABCSystem.Length(zn)==0))
			 {
              GraphABC.GraphABC.Font().Color = Color.DarkBlue;
              GraphABC.GraphABC.Font().Size=40;
               switch(PABCSystem.PABCSystem.Ord(ch))
               {
                case 44: case 46:
				  {

                    // The cap allows one character more than the quotient text.
                    if ((PABCSystem.PABCSystem.Length(zn)>=0)&&(PABCSystem.PABCSystem.Length(zn)<=PABCSystem.PABCSystem.Length(z_zn))) zn=((String)zn+(ch));
                    GraphABC.GraphABC.TextOut(460,395,zn);
                    ch=(char)249;
                   break;
                  }
                case 8:{
                  // Backspace removes the last character when one exists.
                  if (PABCSystem.PABCSystem.Length(zn)>0) PABCSystem.PABCSystem.Delete(ref zn, PABCSystem.PABCSystem.Length(zn), 1);
                GraphABC.GraphABC.FillRoundRect(455,394,780,500,10,10);

                  GraphABC.GraphABC.TextOut(460,395,zn);
                  ch=(char)249;
                  break;
                  }
				case 27:
                    {														  // выход
                     // Esc ends this topic's loop.
                     ii=100;
                     zn="-1234567890000000";
                     ch=(char)13;
                     k=0;
				     break;
				    }
               default :   if ((PABCSystem.PABCSystem.Ord(ch)>=48)&&(PABCSystem.PABCSystem.Ord(ch)<=57)||(PABCSystem.PABCSystem.Ord(ch)>=60 && PABCSystem.PABCSystem.Ord(ch)<=62))
				  {
                    if ((PABCSystem.PABCSystem.Length(zn)>=0)&&(PABCSystem.PABCSystem.Length(zn)<=PABCSystem.PABCSystem.Length(z_zn))) zn=((String)zn+(ch));
                    GraphABC.GraphABC.TextOut(460,395,zn);
                    ch=(char)249;
				  }
				 break;
			  }
            Thread.Sleep(PABCSystem.PABCSystem.Random(10));
            }

            // The answer is scored unless Esc was pressed.
            if (zn!="-1234567890000000") k=otvet(z_zn,zn,prim);
            // Each correct answer adds ball/10, or 1 when ball is 10.
            otm.NullBasedArray[schet-1+1]=otm.NullBasedArray[schet-1+1]+(double)(k)/10*ball;
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet-1+1]*10)/(double)10,ref otmetka);
            GraphABC.GraphABC.FillCircle(745,55,30);
            GraphABC.GraphABC.Font().Color = Color.Red;
            GraphABC.GraphABC.Font().Size=20;
		    GraphABC.GraphABC.TextOut(725,37,otmetka);
            // The counter rises after scoring.
            ii=ii+1;

            GraphABC.GraphABC.FillRoundRect(20,150,780,580,10,10);
ch=(char)249;

           }

            InitWindow();
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
            men=1;
            // The finish menu opens with row 1 highlighted.
            t1=menu_per(3);
             while (ch!=13)
             {
             Thread.Sleep(100);
             if ((key_old==40)||(key_old==38)) t1=menu_per(3);
             key_old=20;
             if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>255+ysrwindow)&&(my<290+ysrwindow)&&(men!=1))
	            {

	              men=1;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>305+ysrwindow)&&(my<340+ysrwindow)&&(men!=2))
	            {

	              men=2;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>355+ysrwindow)&&(my<390+ysrwindow)&&(men!=3))
	           {

	             men=3;
	             mmd=5;
	             t1=menu_per(3);
	           }
             }

             // The same three choices as after every topic.
             switch(t1)
             {
	          case 1:{ break;}
	          case 2:ShowResults(schet);break;
	          case 3:goto case4;
             }
             // This leaves the outer switch back to the session loop.
             break;
    // Decimal division by decimals raises schet and stores its title.
    case 10:schet++;
            // The title is exactly 25 characters long, which matters for how the header splits it.
            tema.NullBasedArray[schet-1]=PABCSystem.PABCSystem.ClipShortString("Деление десятичных дробей",80);
            ch=(char)249;

            InitWindow();

            ClearAnswerArray();
            flag=0;
            // Topics 10 and 11 count used task numbers in j starting from 0. j is raised only
            // after a number is accepted, so the duplicate check below compares against exactly
            // the numbers already drawn. Here 10 numbers feed 10 tasks, so each task kind appears
            // exactly once per run.
            j=0;
            // ii counts tasks from 1 to 10.
            ii=1;
            // Ten tasks use the ten kinds, one each.
            while (ii<=10)
            {
             // pr1..pr7 are the seven display lines of the task. Only pr3 is filled by the kinds
             // below, and the rest are drawn empty.
             pr1="";pr2="";pr3="";pr4="";pr5="";pr6="";pr7="";
             do
             {
              // The display lines are cleared again on every redraw attempt.
              pr1="";
              pr2="";
              pr3="";
              pr4="";
              pr5="";
              pr6="";pr7="";
              // nom_pr picks one of the 10 kinds. Both ends of the range are included.
              nom_pr=PABCSystem.PABCSystem.Random(1,10);
              // In topics 10 and 11, prim holds the task kind number as text, not the task itself.
              // prim1 therefore stores the kinds already used, and otvet receives this number
              // string as prim.
              PABCSystem.PABCSystem.Str(nom_pr,ref prim);
              // flag at 0 means the kind has not been used yet. A match in the scan sets it to 1
              // and repeats the draw.
              flag=0;
              // Redraws nom_pr while it matches a kind already stored in prim1[0..j-1]. This
              // terminates only because the number of tasks does not exceed the number of kinds.
              for (int i1=1   , loopto = j; i1<=loopto; i1++)
             if (prim==prim1.NullBasedArray[i1-1]) flag=1;
             }
             while (flag!=0);
             // j is raised before storing, so the new kind goes to prim1[j-1] and the next
             // duplicate check covers it.
             j=j+1;
             // The kind number is stored at slot j-1, which covers it in every later duplicate
             // scan.
             prim1.NullBasedArray[j-1]=PABCSystem.PABCSystem.ClipShortString(prim,80);
                   // Each kind repeats its own draw until its acceptance test passes, then writes
                   // pr3 and z_zn.
                   switch (nom_pr)
                   {
                    // Kind 1 divides two tenths. For 0.3 and 0.6 the quotient is 0.5, which is
                    // short and has a fraction, so it is accepted.
                    case 1:  {
                              do
                              {
                               // The dividend is 0.1 to 0.9.
                               x1=(double)(PABCSystem.PABCSystem.Random(1,9))/10;
                               y1=(double)(PABCSystem.PABCSystem.Random(1,9))/10;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               // x1!=y1 rules out a quotient of exactly 1.
                               z1=x1/y1;
			                   PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while ((((((PABCSystem.PABCSystem.Length(sz1)<=4)&&(PABCSystem.PABCSystem.Frac(z1)>0))&&(x1<1))&&(x1!=y1)))==false);

                              // Only a period found by Pos is replaced. Both operands here always
                              // have one.
                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              // pr3 starts with 11 spaces, which pushes the task to the right in
                              // the frame.
                              pr3="           "+sx1+" : "+sy1+" =?";
                              // z_zn is taken from the numeric quotient, in period form.
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 2 divides a tenth by a whole number from 2 to 99. For 0.8 and 4 the
                    // quotient is 0.2.
                    case 2:  {
                              do
                              {
                               x1=(double)(PABCSystem.PABCSystem.Random(1,9))/10;
                               // y1 is a whole number, so sy1 has no separator to convert.
                               y1=PABCSystem.PABCSystem.Random(2,99);
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1/y1;
			                   PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while ((((((PABCSystem.PABCSystem.Length(sz1)<=4)&&(PABCSystem.PABCSystem.Frac(z1)>0))&&(x1<1)))==false));

                              // sx1 always has a period to convert. The Pos test on sy1 finds
                              // none, so sy1 stays as it is.
                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="           "+sx1+" : "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 3 divides a number such as 4.08 by a tenth. The quotient may have at
                    // most three characters, for example 5.1.
                    case 3:  {
                              do
                              {
                               // The dividend has a units digit and hundredths with a 0 tenth, for
                               // example 4.07.
                               x1=(double)(PABCSystem.PABCSystem.Random(1,9))/100+PABCSystem.PABCSystem.Random(1,9);
                               // The divisor is 0.1 to 0.9.
                               y1=(double)(PABCSystem.PABCSystem.Random(1,9))/10;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               // Drawing repeats until the quotient text has at most three
                               // characters and the quotient has a fraction.
                               z1=x1/y1;
			                   PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while ((((PABCSystem.PABCSystem.Length(sz1)<=3)&&(PABCSystem.PABCSystem.Frac(z1)>0)))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="           "+sx1+" : "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 4 divides a number such as 6.003 by a tenth. Up to four answer
                    // characters are allowed.
                    case 4:  {
                              do
                              {
                               // The dividend has a units digit and thousandths, for example
                               // 6.003.
                               x1=(double)(PABCSystem.PABCSystem.Random(1,9))/1000+PABCSystem.PABCSystem.Random(1,9);
                               y1=(double)(PABCSystem.PABCSystem.Random(1,9))/10;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1/y1;
			                   PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while ((((PABCSystem.PABCSystem.Length(sz1)<=4)&&(PABCSystem.PABCSystem.Frac(z1)>0)))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="           "+sx1+" : "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 5 divides a number such as 40.008 by a tenth.
                    case 5:  {
                              do
                              {
                               // The dividend is tens plus thousandths, for example 40.008, and up
                               // to 5 answer characters are allowed.
                               x1=(double)(PABCSystem.PABCSystem.Random(1,9))/1000+PABCSystem.PABCSystem.Random(1,9)*10;
                               y1=(double)(PABCSystem.PABCSystem.Random(1,9))/10;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1/y1;
			                   PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while ((((PABCSystem.PABCSystem.Length(sz1)<=5)&&(PABCSystem.PABCSystem.Frac(z1)>0)))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="           "+sx1+" : "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 6 divides a number from 0.1 to 99.9 by a tenth. The quotient text must
                    // contain a period and have at most four characters.
                    case 6:  {
                              do
                              {
                               // Frac(x1)>0 in the test rejects whole values such as 4.0, whose
                               // text would show no comma.
                               x1=(double)PABCSystem.PABCSystem.Random(1,999)/10;
                               // The divisor is 0.1 to 0.9.
                               y1=(double)PABCSystem.PABCSystem.Random(1,9)/10;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1/y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while ((((((PABCSystem.PABCSystem.Length(sz1)<=4)&&(PABCSystem.PABCSystem.Pos(".",sz1,1)>0))&&(PABCSystem.PABCSystem.Frac(x1)>0))))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="           "+sx1+" : "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 7 divides 10.0–99.9 by 0.1–9.9. Both operands must show a separator,
                    // for example 12.6 divided by 3.6 gives 3.5.
                    case 7:  {
                              do
                              {
                               // x1 has one decimal place and at least two integer digits.
                               x1=(double)PABCSystem.PABCSystem.Random(100,999)/10;
                               // y1 ranges over 0.1 to 9.9, and a whole value such as 3.0 is
                               // rejected by the separator test.
                               y1=(double)(PABCSystem.PABCSystem.Random(1,99))/10;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1/y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while (((((PABCSystem.PABCSystem.Length(sz1)<=4)&&(PABCSystem.PABCSystem.Pos(".",sz1,1)>0))&&(PABCSystem.PABCSystem.Pos(".",sx1,1)>0))&&(PABCSystem.PABCSystem.Pos(".",sy1,1)>0))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="           "+sx1+" : "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 8 divides a two-decimal number from 10.00 to 99.99 by a tenths number.
                    case 8:  {
                              do
                              {
                               // The dividend has two decimal places.
                               x1=(double)PABCSystem.PABCSystem.Random(1000,9999)/100;
                               y1=(double)PABCSystem.PABCSystem.Random(1,99)/10;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1/y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while (((((PABCSystem.PABCSystem.Length(sz1)<=4)&&(PABCSystem.PABCSystem.Pos(".",sz1,1)>0))&&(PABCSystem.PABCSystem.Pos(".",sx1,1)>0))&&(PABCSystem.PABCSystem.Pos(".",sy1,1)>0))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="           "+sx1+" : "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 9 divides a number such as 12.045 by a tenths number.
                    case 9:  {
                              do
                              {
                               // The fraction is 0.001 to 0.099, so the tenths digit is always 0
                               // and the hundredths digit may also be 0.
                               x1=(double)PABCSystem.PABCSystem.Random(1,99)/1000+PABCSystem.PABCSystem.Random(1,99);
                               y1=(double)PABCSystem.PABCSystem.Random(1,99)/10;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1/y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while (((((PABCSystem.PABCSystem.Length(sz1)<=4)&&(PABCSystem.PABCSystem.Pos(".",sz1,1)>0))&&(PABCSystem.PABCSystem.Pos(".",sx1,1)>0))&&(PABCSystem.PABCSystem.Pos(".",sy1,1)>0))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="           "+sx1+" : "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 10 divides a thousandths dividend by a divisor with a 0 in its tenths
                    // place.
                    case 10: {
                              do
                              {
                               // The dividend has the same form as in kind 9.
                               x1=(double)PABCSystem.PABCSystem.Random(1,99)/1000+PABCSystem.PABCSystem.Random(1,99);
                               // The divisor is units plus hundredths with a 0 tenth, for example
                               // 3.05. The answer must be at most 3 characters, so a short
                               // quotient such as 2.5 is needed.
                               y1=(double)PABCSystem.PABCSystem.Random(1,9)/100+PABCSystem.PABCSystem.Random(1,9);
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1/y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while (((((PABCSystem.PABCSystem.Length(sz1)<=3)&&(PABCSystem.PABCSystem.Pos(".",sz1,1)>0))&&(PABCSystem.PABCSystem.Pos(".",sx1,1)>0))&&(PABCSystem.PABCSystem.Pos(".",sy1,1)>0))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="           "+sx1+" : "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                   }


            // The header drawing starts here. The task lines are already built in pr1 to pr7.
            GraphABC.GraphABC.Font().Size=20;
            GraphABC.GraphABC.Font().Color = Color.Red;
            PABCSystem.PABCSystem.Str(ii,ref cc);
		    GraphABC.GraphABC.SetPenColor(Color.Green);
		    GraphABC.GraphABC.SetPenWidth(3);
		    GraphABC.GraphABC.DrawCircle(55,55,30);
		    GraphABC.GraphABC.FillCircle(55,55,30);
		    GraphABC.GraphABC.TextOut(38,37,cc);
		    GraphABC.GraphABC.DrawCircle(745,55,30);
		    GraphABC.GraphABC.DrawCircle(250,55,30);
		    GraphABC.GraphABC.FillCircle(250,55,30);
		    // The count 10 matches the loop bound.
		    GraphABC.GraphABC.TextOut(235,37,"10");
            GraphABC.GraphABC.Font().Size=11;
		    GraphABC.GraphABC.TextOut(93,45,"<- Вопрос из ->");
		    GraphABC.GraphABC.TextOut(555,45,"Текущая отметка ->");
            GraphABC.GraphABC.Font().Size=14;
		    GraphABC.GraphABC.TextOut(380,25,"ТЕМА:");
			GraphABC.GraphABC.Font().Color=Color.Black;
            GraphABC.GraphABC.Font().Size=11;
		    // This title is longer, so it is split by fixed positions: characters 1–25, then from
		    // 26 on.
		    GraphABC.GraphABC.TextOut(325,50,PABCSystem.PABCSystem.Copy(tema.NullBasedArray[schet-1], 1, 25)+"");
		    // The title is 25 characters long, so Copy from position 26 returns an empty string
		    // and the second header line stays blank.
		    GraphABC.GraphABC.TextOut(325,70,PABCSystem.PABCSystem.Copy(tema.NullBasedArray[schet-1], 26, 24));
            GraphABC.GraphABC.SetPenColor(Color.Blue);
            GraphABC.GraphABC.SetPenWidth(3);
		    GraphABC.GraphABC.DrawRectangle(320,48,520,95);
            GraphABC.GraphABC.Font().Size=50;
			GraphABC.GraphABC.Font().Color = Color.Blue;
 		    // The task panel ends at y=388 here, two pixels higher than in the earlier topics.
 		    GraphABC.GraphABC.FillRoundRect(20,100,780,388,10,10);
		    GraphABC.GraphABC.SetPenColor(Color.Red);
		    GraphABC.GraphABC.SetPenWidth(3);
		    GraphABC.GraphABC.DrawRectangle(20,110,780,388);
            GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
            GraphABC.GraphABC.Font().Size=22;
		    // pr1 and pr2 are drawn at size 22 above the main task line.
		    GraphABC.GraphABC.TextOut(25,115, pr1);
		    GraphABC.GraphABC.TextOut(25,150, pr2);
            GraphABC.GraphABC.Font().Size=50;
		    // pr3 is drawn at size 50 and is the only line the kinds fill.
		    GraphABC.GraphABC.TextOut(25,190, pr3);
		    GraphABC.GraphABC.TextOut(25,230, pr4);
		    GraphABC.GraphABC.TextOut(25,270, pr5);
            GraphABC.GraphABC.Font().Size=22;
		    // pr6 and pr7 go below the task at size 22.
		    GraphABC.GraphABC.TextOut(25,310, pr6);
		    GraphABC.GraphABC.TextOut(25,345, pr7);
            GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsNormal);
            // ch is set to 248, a code that no key branch handles, before the answer is read.
            ch=(char)(248);
            GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
			GraphABC.GraphABC.Font().Color = Color.DarkGreen;
            GraphABC.GraphABC.Font().Size=32;
 		    // The prompt uses size 32 and y=390 here, slightly up from the other topics, because
 		    // the task frame ends at 388.
 		    GraphABC.GraphABC.TextOut(20,390,"Введите  ответ:");
            GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
		    GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
		    GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
		    // The answer text is drawn in black at size 35, set just before input starts.
		    GraphABC.GraphABC.Font().Color = Color.Black;
             GraphABC.GraphABC.Font().Size=35;
             GraphABC.GraphABC.SetPenWidth(3);
            // Here the answer is read by vvod_otvet1 with the expected text. The Esc check below
            // assumes it returns the same exit string as the inline input loops.
            zn=vvod_otvet1(z_zn);
            // The typed text is scored unless it is the Esc string.
            if (zn!="-1234567890000000") k=otvet(z_zn,zn,prim);
            // Each correct answer adds ball/10.
            otm.NullBasedArray[schet-1+1]=otm.NullBasedArray[schet-1+1]+(double)(k)/10*ball;
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet-1+1]*10)/(double)10,ref otmetka);
            GraphABC.GraphABC.FillCircle(745,55,30);
            GraphABC.GraphABC.Font().Color = Color.Red;
            GraphABC.GraphABC.Font().Size=20;
		    GraphABC.GraphABC.TextOut(725,37,otmetka);
            // The counter rises after scoring.
            ii=ii+1;

            // The task area is cleared before the next task.
            GraphABC.GraphABC.FillRoundRect(20,150,780,580,10,10);
ch=(char)249;
           }

            InitWindow();
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
            men=1;
            // The finish menu opens with row 1 highlighted.
            t1=menu_per(3);
             while (ch!=13)
             {
             Thread.Sleep(100);
             if ((key_old==40)||(key_old==38)) t1=menu_per(3);
             key_old=20;
             if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>255+ysrwindow)&&(my<290+ysrwindow)&&(men!=1))
	            {

	              men=1;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>305+ysrwindow)&&(my<340+ysrwindow)&&(men!=2))
	            {

	              men=2;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>355+ysrwindow)&&(my<390+ysrwindow)&&(men!=3))
	           {

	             men=3;
	             mmd=5;
	             t1=menu_per(3);
	           }
             }
             // The same three choices as after every topic.
             switch(t1)
             {
	          case 1:{ break;}
	          case 2:ShowResults(schet);break;
	          case 3:goto case4;
             }
            // This leaves the outer switch back to the session loop.
            break;
    // The all-operations topic raises schet and stores its title.
    case 11:schet++;
            // The title is 34 characters long. The header shows "Все действия с десятичными" and
            // then " дробями".
            tema.NullBasedArray[schet-1]=PABCSystem.PABCSystem.ClipShortString("Все действия с десятичными дробями",80);
            ch=(char)249;

            InitWindow();
            ClearAnswerArray();
            flag=0;
            // As in topic 10, j starts at 0 and counts task numbers already used. There are 12
            // kinds for 12 tasks, so every kind appears once and the last draw can take only the
            // one number left.
            j=0;
            // ii counts tasks from 1 to 12.
            ii=1;
            // Twelve tasks use the twelve kinds, each exactly once.
            while (ii<=12)
            {
             pr1="";pr2="";pr3="";pr4="";pr5="";pr6="";pr7="";
             do
             {
              pr1="";
              pr2="";
              pr3="";
              pr4="";
              pr5="";
              pr6="";
              pr7="";
              // Random(1,12) matches the 12 kinds below and the 12 tasks of this topic.
              nom_pr=PABCSystem.PABCSystem.Random(1,12);
              // prim holds the kind number as text, the value stored and compared in prim1.
              PABCSystem.PABCSystem.Str(nom_pr,ref prim);
              // flag is reset before each scan. A match sets it to 1 and repeats the draw.
              flag=0;
              for (int i1=1   , loopto = j; i1<=loopto; i1++)
              if (prim==prim1.NullBasedArray[i1-1]) flag=1;
             }
             while (flag!=0);
             // j counts the kinds used so far and is raised before the store.
             j=j+1;
             // The new kind number is stored at slot j-1.
             prim1.NullBasedArray[j-1]=PABCSystem.PABCSystem.ClipShortString(prim,80);
                   // Kinds 1–3 divide, 4–6 multiply, 7–9 subtract and 10–12 add.
                   switch (nom_pr)
                   {
                    // Kind 1 divides a number such as 1.002 by a tenth. 1.002 divided by 0.2 is
                    // 5.01, which fits the four-character limit.
                    case 1:  {
                              do
                              {
                               // The dividend is 1 to 99 plus 0.001 to 0.009.
                               x1=(double)PABCSystem.PABCSystem.Random(1,9)/1000+PABCSystem.PABCSystem.Random(1,99);
                               y1=(double)PABCSystem.PABCSystem.Random(1,9)/10;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1/y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while ((((PABCSystem.PABCSystem.Length(sz1)<=4)&&(PABCSystem.PABCSystem.Frac(z1)>0)))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="           "+sx1+" : "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 2 divides 10.0–99.9 by a divisor above 1 that shows a separator. For
                    // example, 12.6 divided by 3.6 gives 3.5.
                    case 2:  {
                              do
                              {
                               // The dividend has one decimal place.
                               x1=(double)PABCSystem.PABCSystem.Random(100,999)/10;
                               y1=(double)PABCSystem.PABCSystem.Random(1,99)/10;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1/y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while ((((((PABCSystem.PABCSystem.Length(sz1)<=3)&&(PABCSystem.PABCSystem.Pos(".",sz1,1)>0))&&(PABCSystem.PABCSystem.Pos(".",sx1,1)>0))&&(PABCSystem.PABCSystem.Pos(".",sy1,1)>0))&&(y1>1))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="           "+sx1+" : "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 3 divides a two-decimal number from 10.00 to 99.99 by a tenths number.
                    case 3:  {
                              do
                              {
                               x1=(double)PABCSystem.PABCSystem.Random(1000,9999)/100;
                               y1=(double)PABCSystem.PABCSystem.Random(1,99)/10;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1/y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while (((((PABCSystem.PABCSystem.Length(sz1)<=4)&&(PABCSystem.PABCSystem.Pos(".",sz1,1)>0))&&(PABCSystem.PABCSystem.Pos(".",sx1,1)>0))&&(PABCSystem.PABCSystem.Pos(".",sy1,1)>0))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="           "+sx1+" : "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 4 multiplies a number such as 1.025 by a tenths number. For example,
                    // 1.025 times 0.4 gives 0.41.
                    case 4:  {
                              do
                              {
                               // The first factor is 1 to 9 plus 0.001 to 0.099.
                               x1=(double)PABCSystem.PABCSystem.Random(1,99)/1000+PABCSystem.PABCSystem.Random(1,9);
                               y1=(double)PABCSystem.PABCSystem.Random(1,99)/10;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               // Kinds 4–6 are multiplication tasks, and the operator shown on the
                               // task line changes to match.
                               z1=x1*y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while ((((PABCSystem.PABCSystem.Length(sz1)<=4)&&((PABCSystem.PABCSystem.Frac(z1)>0))))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="           "+sx1+" ∙ "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;

                             }
                    // Kind 5 has the same first factor as kind 4. The second factor must be above
                    // 1 and show a separator, and the product must contain a period.
                    case 5:  {
                              do
                              {
                               x1=(double)PABCSystem.PABCSystem.Random(1,99)/1000+PABCSystem.PABCSystem.Random(1,9);
                               y1=(double)PABCSystem.PABCSystem.Random(1,99)/10;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1*y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                               }
                              while ((((((PABCSystem.PABCSystem.Length(sz1)<=4)&&(PABCSystem.PABCSystem.Pos(".",sz1,1)>0))&&(y1>1))&&(PABCSystem.PABCSystem.Pos(".",sy1,1)>0)))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="           "+sx1+" ∙ "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 6 multiplies a two-decimal number such as 12.05 by a tenths number
                    // above 1.
                    case 6:  {
                              do
                              {
                               // The first factor is 1 to 99 plus 0.01 to 0.99.
                               x1=(double)PABCSystem.PABCSystem.Random(1,99)/100+PABCSystem.PABCSystem.Random(1,99);
                               y1=(double)PABCSystem.PABCSystem.Random(1,99)/10;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1*y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                               }
                              while ((((((PABCSystem.PABCSystem.Length(sz1)<=4)&&(PABCSystem.PABCSystem.Pos(".",sz1,1)>0))&&(y1>1))&&(PABCSystem.PABCSystem.Pos(".",sy1,1)>0)))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="           "+sx1+" ∙ "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 7 subtracts a tenths number above 1 from a thousandths number. The
                    // difference may have up to five characters.
                    case 7:  {
                              do
                              {
                               // The minuend is 1 to 99 plus 0.001 to 0.099.
                               x1=(double)PABCSystem.PABCSystem.Random(1,99)/1000+PABCSystem.PABCSystem.Random(1,99);
                               // The subtrahend is 0.1 to 99.9, and the test keeps only values
                               // above 1 that show a separator.
                               y1=(double)PABCSystem.PABCSystem.Random(1,999)/10;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               // Kinds 7–9 are subtraction tasks. z1 > 0 keeps the difference
                               // positive.
                               z1=x1-y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while ((((((PABCSystem.PABCSystem.Length(sz1)<=5)&&(PABCSystem.PABCSystem.Pos(".",sz1,1)>0))&&(y1>1))&&(PABCSystem.PABCSystem.Pos(".",sy1,1)>0))&&(z1>0))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="           "+sx1+" - "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 8 allows up to six answer characters and a subtrahend with two decimal
                    // places.
                    case 8:  {
                              do
                              {
                               // The fraction part of the minuend can reach 9.999, so the minuend
                               // can exceed 99.
                               x1=(double)PABCSystem.PABCSystem.Random(1,9999)/1000+PABCSystem.PABCSystem.Random(1,99);
                               // The subtrahend ranges over 0.01 to 99.99.
                               y1=(double)PABCSystem.PABCSystem.Random(1,9999)/100;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1-y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while ((((((PABCSystem.PABCSystem.Length(sz1)<=6)&&(PABCSystem.PABCSystem.Pos(".",sz1,1)>0))&&(y1>1))&&(PABCSystem.PABCSystem.Pos(".",sy1,1)>0))&&(z1>0))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              // The shorter leading padding leaves room for the longer operands of
                              // kinds 8–12.
                              pr3="        "+sx1+" - "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 9 uses a minuend from 10.001 to 999.009 with a single thousandths
                    // digit.
                    case 9:  {
                              do
                              {
                               // The fraction is 0.001 to 0.009, so the tenths and hundredths
                               // digits of the minuend are 0.
                               x1=(double)PABCSystem.PABCSystem.Random(1,9)/1000+PABCSystem.PABCSystem.Random(10,999);
                               y1=(double)PABCSystem.PABCSystem.Random(1,9999)/100;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1-y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while ((((((PABCSystem.PABCSystem.Length(sz1)<=6)&&(PABCSystem.PABCSystem.Pos(".",sz1,1)>0))&&(y1>1))&&(PABCSystem.PABCSystem.Pos(".",sy1,1)>0))&&(z1>0))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="        "+sx1+" - "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 10 adds the kind 9 minuend form to a two-decimal addend.
                    case 10: {
                              do
                              {
                               // The first addend is 10 to 999 plus 0.001 to 0.009.
                               x1=(double)PABCSystem.PABCSystem.Random(1,9)/1000+PABCSystem.PABCSystem.Random(10,999);
                               y1=(double)PABCSystem.PABCSystem.Random(1,9999)/100;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               // Kinds 10–12 are addition tasks. The answer text may reach 6 or 7
                               // characters.
                               z1=x1+y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while ((((((PABCSystem.PABCSystem.Length(sz1)<=6)&&(PABCSystem.PABCSystem.Pos(".",sz1,1)>0))&&(y1>1))&&(PABCSystem.PABCSystem.Pos(".",sy1,1)>0)))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="        "+sx1+" + "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 11 widens the first addend's fraction to 0.001–0.999 and allows seven
                    // answer characters.
                    case 11: {
                              do
                              {
                               // The first addend has up to three decimal places.
                               x1=(double)PABCSystem.PABCSystem.Random(1,999)/1000+PABCSystem.PABCSystem.Random(10,999);
                               y1=(double)PABCSystem.PABCSystem.Random(1,9999)/100;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1+y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while ((((((PABCSystem.PABCSystem.Length(sz1)<=7)&&(PABCSystem.PABCSystem.Pos(".",sz1,1)>0))&&(y1>1))&&(PABCSystem.PABCSystem.Pos(".",sy1,1)>0)))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="        "+sx1+" + "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                    // Kind 12 adds a thousandths number to a two-decimal number of at least 10.
                    case 12: {
                              do
                              {
                               x1=(double)PABCSystem.PABCSystem.Random(1,999)/1000+PABCSystem.PABCSystem.Random(10,999);
                               // This y is at least 10.00, so both addends have two or more
                               // integer digits.
                               y1=(double)PABCSystem.PABCSystem.Random(1000,9999)/100;
                               PABCSystem.PABCSystem.Str(x1,ref sx1);
                               PABCSystem.PABCSystem.Str(y1,ref sy1);
                               z1=x1+y1;
                               PABCSystem.PABCSystem.Str(z1,ref sz1);
                              }
                              while ((((((PABCSystem.PABCSystem.Length(sz1)<=7)&&(PABCSystem.PABCSystem.Pos(".",sz1,1)>0))&&(y1>1))&&(PABCSystem.PABCSystem.Pos(".",sy1,1)>0)))==false);

                              if (PABCSystem.PABCSystem.Pos(".",sx1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sx1,PABCSystem.PABCSystem.Pos(".",sx1,1)-1,',');
                              if (PABCSystem.PABCSystem.Pos(".",sy1,1)!=0) PABCSystem.PABCSystem.StringDefaultPropertySet(ref sy1,PABCSystem.PABCSystem.Pos(".",sy1,1)-1,',');
                              pr3="        "+sx1+" + "+sy1+" =?";
                              PABCSystem.PABCSystem.Str(z1,ref z_zn);
                              break;
                             }
                   }
            // The header drawing starts here, after the task text is built.
            GraphABC.GraphABC.Font().Size=20;
            GraphABC.GraphABC.Font().Color = Color.Red;
            PABCSystem.PABCSystem.Str(ii,ref cc);
		    GraphABC.GraphABC.SetPenColor(Color.Green);
		    GraphABC.GraphABC.SetPenWidth(3);
		    GraphABC.GraphABC.DrawCircle(55,55,30);
		    GraphABC.GraphABC.FillCircle(55,55,30);
		    GraphABC.GraphABC.TextOut(38,37,cc);
		    GraphABC.GraphABC.DrawCircle(745,55,30);
		    GraphABC.GraphABC.DrawCircle(250,55,30);
		    GraphABC.GraphABC.FillCircle(250,55,30);
		    // The count literal 12 matches the loop bound and the divisor.
		    GraphABC.GraphABC.TextOut(235,37,"12");
            GraphABC.GraphABC.Font().Size=11;
		    GraphABC.GraphABC.TextOut(93,45,"<- Вопрос из ->");
		    GraphABC.GraphABC.TextOut(555,45,"Текущая отметка ->");
            GraphABC.GraphABC.Font().Size=14;
		    GraphABC.GraphABC.TextOut(380,25,"ТЕМА:");
			GraphABC.GraphABC.Font().Color=Color.Black;
            GraphABC.GraphABC.Font().Size=11;
		    // Copy from 1 with length 26 gives "Все действия с десятичными".
		    GraphABC.GraphABC.TextOut(325,50,PABCSystem.PABCSystem.Copy(tema.NullBasedArray[schet-1], 1, 26)+"");
		    // Copy from 27 gives " дробями", the rest of the 34-character title.
		    GraphABC.GraphABC.TextOut(325,70,PABCSystem.PABCSystem.Copy(tema.NullBasedArray[schet-1], 27, 24));
            GraphABC.GraphABC.SetPenColor(Color.Blue);
            GraphABC.GraphABC.SetPenWidth(3);
		    GraphABC.GraphABC.DrawRectangle(320,48,520,95);
            GraphABC.GraphABC.Font().Size=50;
			GraphABC.GraphABC.Font().Color = Color.Blue;
 		    // The task panel ends at y=388, as in topic 10.
 		    GraphABC.GraphABC.FillRoundRect(20,100,780,388,10,10);
		    GraphABC.GraphABC.SetPenColor(Color.Red);
		    GraphABC.GraphABC.SetPenWidth(3);
		    GraphABC.GraphABC.DrawRectangle(20,110,780,388);
            GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
            GraphABC.GraphABC.Font().Size=22;
		    GraphABC.GraphABC.TextOut(25,115, pr1);
		    GraphABC.GraphABC.TextOut(25,150, pr2);
            GraphABC.GraphABC.Font().Size=50;
		    // pr3 carries the task at size 50. The other lines stay empty.
		    GraphABC.GraphABC.TextOut(25,190, pr3);
		    GraphABC.GraphABC.TextOut(25,230, pr4);
		    GraphABC.GraphABC.TextOut(25,270, pr5);
            GraphABC.GraphABC.Font().Size=22;
		    GraphABC.GraphABC.TextOut(25,310, pr6);
		    GraphABC.GraphABC.TextOut(25,345, pr7);
            GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsNormal);
            // ch is set to 248 before the answer is read, so a leftover 13 cannot end input at
            // once.
            ch=(char)(248);
            GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
			GraphABC.GraphABC.Font().Color = Color.DarkGreen;
            GraphABC.GraphABC.Font().Size=32;
 		    GraphABC.GraphABC.TextOut(20,390,"Введите  ответ:");
            GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
		    GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
		    GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
		    GraphABC.GraphABC.Font().Color = Color.Black;
             GraphABC.GraphABC.Font().Size=35;
             GraphABC.GraphABC.SetPenWidth(3);
            // The answer is read through vvod_otvet1 with the expected text, as in topic 10.
            zn=vvod_otvet1(z_zn);
            // Scoring is skipped for the Esc string, so k stays at its last value from the Esc
            // path.
            if (zn!="-1234567890000000") k=otvet(z_zn,zn,prim);
            // With 12 tasks each correct answer adds ball/12, about 0.83 when ball is 10. Seven
            // right answers show as 5.8.
            otm.NullBasedArray[schet-1+1]=otm.NullBasedArray[schet-1+1]+(double)(k)/12*ball;
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet-1+1]*10)/(double)10,ref otmetka);
            GraphABC.GraphABC.FillCircle(745,55,30);
            GraphABC.GraphABC.Font().Color = Color.Red;
            GraphABC.GraphABC.Font().Size=20;
		    GraphABC.GraphABC.TextOut(725,37,otmetka);
            // The counter rises after scoring.
            ii=ii+1;

            GraphABC.GraphABC.FillRoundRect(20,150,780,580,10,10);
ch=(char)249;
           }

            InitWindow();
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
            men=1;
            // The finish menu opens with row 1 highlighted.
            t1=menu_per(3);
             while (ch!=13)
             {
             Thread.Sleep(100);
             if ((key_old==40)||(key_old==38)) t1=menu_per(3);
             key_old=20;
             if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>255+ysrwindow)&&(my<290+ysrwindow)&&(men!=1))
	            {

	              men=1;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>305+ysrwindow)&&(my<340+ysrwindow)&&(men!=2))
	            {

	              men=2;
	              mmd=5;
	              t1=menu_per(3);
	            }
              if ((mx>280+xsrwindow)&&(mx<550+xsrwindow)&&(my>355+ysrwindow)&&(my<390+ysrwindow)&&(men!=3))
	           {

	             men=3;
	             mmd=5;
	             t1=menu_per(3);
	           }
             }
             // The same three choices as after every topic.
             switch(t1)
             {
	          case 1:{ break;}
	          case 2:ShowResults(schet);break;
	          case 3:goto case4;
             }
             // This leaves the outer switch back to the session loop.
             break;
    // Item 12 shows results without starting a topic, and schet stays unchanged.
    case 12:ShowResults(schet);
             // Breaking here returns to the topic menu on the next pass of the session loop.
             break;
    // Item 13 exits without showing a finish menu.
    case 13:goto case4;
   }
 }

// Shared exit point for item 13 and for item 3 of every finish menu.
case4: InitWindow();
       // The closing screen shows large red bold text on the reset window.
       GraphABC.GraphABC.Font().Color = Color.Red;
       GraphABC.GraphABC.Font().Style= GraphABC.FontStyleType.fsBold;
       // Size 70 is set before TextOut, so the text is drawn at that size.
       GraphABC.GraphABC.Font().Size=70; 
       GraphABC.GraphABC.TextOut(200,220,"К О Н Е Ц");

       // Short pause so the closing text is drawn before the next program starts.
       Thread.Sleep(200);

       // The next program is started before this window closes, so the two overlap only briefly.
       PABCSystem.PABCSystem.Exec("mat-6.exe");
       // Both exit routes end here. The method returns after the window is closed.
       GraphABC.GraphABC.CloseWindow();

 }//конец main
}//конец класса
}//конец пространства имен
