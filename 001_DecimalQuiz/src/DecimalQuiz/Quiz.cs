/*
 * A GraphABC quiz on decimal fractions: it draws menus, collects typed answers, checks them and
 * shows a table of marks. Key and mouse routines only store input in shared static fields
 * (LastChar, MenuSelection, MouseX/MouseY). Drawing and waiting routines poll those fields, so a
 * screen that waits for Enter spins until LastChar becomes 13. menusl and menu_per set max, which
 * KeyDown uses as the wrap-around bound for MenuSelection. vvod_otvet1 builds an answer string
 * from keys and otvet compares it with the expected one. zebra compares a key stored in "mat.key"
 * with a value derived from the processor ID.
 */
using System.Linq;
using System.Numerics;
using Color = System.Drawing.Color;
 using GraphABC;
 using PABCSystem;
using static GraphABC.GraphABC;
using static PABCSystem.PABCSystem;

namespace DecimalQuiz
{
    	[Program]
	public partial class Quiz
	{
        public static int EqualSign;
        public static int ScratchA;
        public static int ScratchB;
        public static int ScratchC;
        public static int ScratchF;
        public static int ball;
        public static int schet;
        public static int x;
        public static int y;
        public static int z;
        public static int j;
        public static int TaskScore;
        public static int ii1;
        public static int key_old;
        public static int MenuSelection;
        public static int max;
        public static int sam;
        public static int t1;
        public static int TaskNumber;
        public static int SecondaryCode;
        public static int cluch;
        public static int nom_pr;
        public static int MouseButtonMode;
        public static int MouseX;
        public static int MouseY;
        public static int xsrwindow;
        public static int ysrwindow;
        public static int flag1;
        public static int err;
        public static double x1;
        public static double RealX2;
        public static double y1;
        public static double RealY2;
        public static double z1;
        public static double z2;
        public static string pr1;
        public static string pr2;
        public static string pr3;
        public static string pr4;
        public static string pr5;
        public static string pr6;
        public static string pr7;
        public static string Output;
        public static string otmetka;
        public static string StringX2;
        public static string sy;
        public static string StringZ;
        public static string StringX12;
        public static string StringX22;
        public static string sy1;
        public static string StringY2;
        public static string sz1;
        public static string StringZ22;
        public static string sx;
        public static string stry;
        public static string strz2;
        public static string sx1;
        public static string zn;
        public static string z_zn;
        public static string prim;
        public static string cc;
        public static string strx;
        public static string strx1;
        public static OneBasedStringArray tema;
        public static OneBasedStringArray prim1;
        public static ZeroBasedDoubleArray otm;
        public static PABCSystem.Text FileHandle;
        /// <summary>
        /// Holds the last key, or '\r' from a click when MouseButtonMode is 5; Chr(249) is written
        /// back as the "nothing pending" value after each key is used.
        /// </summary>
        public static char LastChar;
        public static GraphABC.Picture Pict3;
        public static byte flag;
        public static double sum;
        // RunQuiz reads these globals under their short names.
        public static char ch { get { return LastChar; } set { LastChar = value; } }
        public static int mx { get { return MouseX; } set { MouseX = value; } }
        public static int my { get { return MouseY; } set { MouseY = value; } }
        public static int men { get { return MenuSelection; } set { MenuSelection = value; } }
        public static int mmd { get { return MouseButtonMode; } set { MouseButtonMode = value; } }
        public static int ii { get { return TaskNumber; } set { TaskNumber = value; } }
        public static int k { get { return TaskScore; } set { TaskScore = value; } }
        /// <summary>
        /// Stores the click position; a button-1 click while MouseButtonMode is 5 counts as Enter
        /// for the loops that wait on LastChar.
        /// </summary>
        public static bool Initialized;public static void MouseDown(int x1, int y1, int mb)
{
    MoveTo(x1,y1);
    MouseX = x1;
    MouseY = y1;
    if (mb == 1 && MouseButtonMode == 5) LastChar = '\r';
    // MouseButtonMode becomes 0 after every click, so click-as-Enter has to be set to 5 again
    // before the next click.
    mb = 0;
    MouseButtonMode = mb;
}public static void MouseMove(int x1, int y1, int mb)
{
    // Only records the pointer position; unlike MouseDown it never touches LastChar or
    // MouseButtonMode.
    MoveTo(x1,y1);
    MouseX = x1;
    MouseY = y1;
}public static string ser_nomer()
{
    // Sums, for each character of the ProcessorID, the square of its code times its 1-based
    // position, and returns the sum as decimal digits.
    string Result = "";
    {
        System.Management.ManagementObjectCollection searcher;
        System.Management.ManagementObjectSearcher mos;
        string str = "";
        string str1 = "";
        long i;
        long q = 0;
        searcher = null;
        mos = new System.Management.ManagementObjectSearcher("Select * From Win32_processor");
        searcher = mos.Get();
        str = "";
        // If WMI reports more than one processor, each pass overwrites str, so the last
        // processor's ID is used; with none, str stays empty and the result is "0".
        foreach (System.Management.ManagementObject searcher_Item in searcher)
        {
            {
                str = searcher_Item["ProcessorID"].ToString();
            }
        }
        var _to29 = Length(str);
        for (i = 1; i <= _to29; i += 1)
        {
            // Example: for the ID "AB", q = 65²·1 + 66²·2 = 4225 + 8712 = 12937.
            q += Sqr(Ord(str[(int)i - 1])) * i;
        }
        Str(q, ref str1);
        Result = str1;
    }
    return Result;
}public static string purgen()
{
    // Turns the digit string from ser_nomer into a second number; zebra compares this with the key
    // stored in "mat.key".
    string Result = "";
    {
        long i;
        long j;
        long h = 0;
        int k = 0;
        string l = "";
        string l1 = "";
        l1 = ser_nomer();
        j = 0;
        var _to30 = Length(l1);
        for (i = 1; i <= _to30; i += 1)
        {
            // Each character is one digit, so h gets that digit's value and k is the Val error
            // code.
            Val(l1[(int)i - 1].ToString(), ref h, ref k);
            // Example with ser_nomer "12": i=1, h=1 is odd, so h = 2²·2 + 7 = 15 and j = 225; i=2,
            // h=2 is even, so h = (4²)²·8 = 2048 and j += 2048².
            if (h % 2 == 0)
            {
                h = Sqr(Sqr(h + i)) * (i + 6);
            }
            else
            {
                h = Sqr(h + i) * (h + i) + (i + 6);
            }
            j += Sqr(h);
        }
        Str(j, ref l);
        Result = l;
    }
    return Result;
}public static void ClearAnswerArray()
{
    byte i;
    // Clears all 100 entries. A byte counter is enough because the bound stays below 255.
    for (i = 1; i <= OneBasedStringArray.UpperIndex; i += 1)
    {
        prim1.NullBasedArray[i - 1] = ClipShortString("", 80);
    }
}public static void InitWindow()
{
    SetWindowTitle("Операции с десятичными дробями. Авторы: Петров Иван Сергеевич, Петрова Мария Николаевна, 2024 год");
    CenterWindow();
    // Each screen starts by calling this method. It leaves a hatched brush, a green pen and pen
    // width 10, so callers that need solid fills or thin lines set them again.
    SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
    SetBrushColor(Color.LightBlue);
    SetPenColor(Color.Red);
    SetPenWidth(10);
    Rectangle(1, 1, 799, 599);
    SetPenColor(Color.Green);
    Rectangle(10, 10, 790, 590);
    SetWindowIsFixedSize(true);
}public static void KeyDown(int Key1)
{
    // Only the Up (38) and Down (40) codes move the selection; every key code is still stored in
    // key_old.
    switch (Key1)
    {
        case 38://UpArrow
            MenuSelection -= 1;
            break;
        case 40://DownArrow
            MenuSelection += 1;
            break;
    }
    key_old = Key1;
    // Wraps within 1..max. With max 13, Down from 13 gives 14, which becomes 1; Up from 1 gives 0,
    // which becomes 13.
    if (MenuSelection > max) MenuSelection = 1;
    if (MenuSelection == 0) MenuSelection = max;
}public static void Keypress(char Key)
{
    // Only records the character; the waiting loops elsewhere pick it up and reset LastChar.
    LastChar = Key;
}public static void ShowResults(int rezult)
{
    // Draws one row per result (number, tema entry, mark from otm rounded to one decimal), then
    // the average. The screen pauses for Enter when a page is full and again at the end.
    sum = 0;
    InitWindow();
    int i = 1;
    SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
    SetBrushColor(Color.Yellow);
    Font().Color = Color.Black;
    Font().Size = 11;
    Font().Style = GraphABC.FontStyleType.fsBold;
    TextOut(335, 19, " Таблица   результатов ");
    int j;
    int xx = rezult;
    {
        var _to32 = xx;
        for (j = 1; j <= _to32; j += 1)
        {
            // Every 13th entry fills the last row (i = 13, y = 520) and then starts a new page.
            // Entries 1–13 go on page one and 14–26 on page two. If rezult is a multiple of 13,
            // the average appears alone on a fresh page.
            if (j % 13 != 0)
            {
                Font().Size = 14;
                SetBrushColor(Color.Blue);
                Font().Color = Color.Yellow;
                Str(j, ref Output);
                FillRoundRect(150, i * 40, 190, 30 + i * 40, 10, 10);
                TextOut(160, 4 + i * 40, Output);
                FillRoundRect(200, i * 40, 650, 30 + i * 40, 10, 10);
                TextOut(210, 4 + i * 40, tema.NullBasedArray[j - 1]);
                // Round(x*10)/10 keeps one decimal, e.g. a mark of 4.67 shows as 4.7.
                Str(Round(otm.NullBasedArray[j - 0] * 10) / 10.0, ref Output);
                FillRoundRect(660, i * 40, 720, 30 + i * 40, 10, 10);
                TextOut(670, 4 + i * 40, Output);
                i += 1;
                sum += otm.NullBasedArray[j - 0];
            }
            else
            {
                Font().Size = 14;
                SetBrushColor(Color.Blue);
                Font().Color = Color.Yellow;
                Str(j, ref Output);
                FillRoundRect(150, i * 40, 190, 30 + i * 40, 10, 10);
                TextOut(160, 4 + i * 40, Output);
                FillRoundRect(200, i * 40, 650, 30 + i * 40, 10, 10);
                TextOut(210, 4 + i * 40, tema.NullBasedArray[j - 1]);
                Str(Round(otm.NullBasedArray[j - 0] * 10) / 10.0, ref Output);
                FillRoundRect(660, i * 40, 720, 30 + i * 40, 10, 10);
                TextOut(670, 4 + i * 40, Output);
                sum += otm.NullBasedArray[j - 0];
                LastChar = Chr(249);
                Font().Size = 13;
                Font().Style = GraphABC.FontStyleType.fsBold;
                TextOut(220, 555, " Для продолжения нажмите клавишу ENTER ");
                while (!(Ord(LastChar) == 13)) ;
                LastChar = Chr(249);
                i = 1;
                InitWindow();
                SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
                SetBrushColor(Color.DarkGreen);
                Font().Color = Color.Yellow;
                Font().Size = 12;
                Font().Style = GraphABC.FontStyleType.fsBold;
                TextOut(345, 19, " Таблица   результатов ");
            }
        }
    }
    Font().Size = 14;
    SetBrushColor(Color.DarkGreen);
    Font().Color = Color.Yellow;
    FillRoundRect(200, i * 40, 620, 30 + i * 40, 10, 10);
    TextOut(210, 4 + i * 40, "Средняя отметка за урок:");
    // The average is rounded to one decimal, e.g. a sum of 23 over 5 results gives 4.6. Max(xx, 1)
    // avoids dividing by zero; with no results the average is 0.
    sum = Round(sum / System.Math.Max(xx, 1) * 10) / 10.0;
    Str(sum, ref Output);
    FillRoundRect(630, i * 40, 680, 30 + i * 40, 10, 10);
    TextOut(640, 4 + i * 40, Output);
    LastChar = Chr(249);
    Font().Size = 13;
    Font().Style = GraphABC.FontStyleType.fsBold;
    TextOut(220, 560, " Для продолжения нажмите клавишу ENTER ");
    while (!(Ord(LastChar) == 13)) ;
    LastChar = Chr(249);
    InitWindow();
}public static string vvod_otvet1(string z_zn8)
{
    // Collects an answer from keys polled through LastChar and redraws it at (400, 395). It
    // returns only after Enter with at least one character, or after Escape.
    string Result = "";
    string zn = "";
    zn = "";
    // Enter is ignored while the answer is empty, so the loop always returns a non-empty string.
    while (Ord(LastChar) != 13 || Length(zn) == 0)
    {
        Font().Color = Color.DarkBlue;
        Font().Size = 30;
        switch (Ord(LastChar))
        {
            // Accepted keys are brackets and braces, + , - . ; < = >, the digits, and the letters
            // U, X and Z in either case; any other key stays in LastChar and is ignored.
            case 40:
            case 41:
            case 43:
            case 44:
            case 45:
            case 46:
            case 48:
            case 49:
            case 50:
            case 51:
            case 52:
            case 53:
            case 54:
            case 55:
            case 56:
            case 57:
            case 59:
            case 60:
            case 61:
            case 62:
            case 85:
            case 88:
            case 90:
            case 91:
            case 93:
            case 117:
            case 120:
            case 122:
            case 123:
            case 125:
                // Letters are mapped before they are appended: u/U to 'U', z/Z to '∞' and x/X to
                // 'Ø'.
                if (Ord(LastChar) == 85 || Ord(LastChar) == 117) LastChar = 'U';
                if (Ord(LastChar) == 122 || Ord(LastChar) == 90) LastChar = '∞';
                if (Ord(LastChar) == 120 || Ord(LastChar) == 88) LastChar = 'Ø';
                // A character is appended only while the answer has at most 18 characters, so it
                // can reach 19 characters.
                if (Length(zn) >= 0 && Length(zn) <= 18) zn += LastChar;
                TextOut(400, 395, zn);
                // Resetting LastChar consumes the key, so one press adds exactly one character.
                LastChar = Chr(249);
                break;

            case 8:
                if (Length(zn) > 0) Delete(ref zn, Length(zn), 1);
                // The round rect, drawn with the current brush, covers the old text before the
                // shorter answer is redrawn.
                FillRoundRect(395, 394, 780, 440, 10, 10);
                TextOut(400, 395, zn);
                LastChar = Chr(249);
                break;

            // Escape sets TaskNumber to 100, past the last task, puts a fixed non-empty value in the
            // answer and fakes Enter, so the loop exits at once.
            case 27:
                TaskNumber = 100;
                zn = "-1234567890000000";
                LastChar = '\r';
                TaskScore = 0;
                break;
        }
        // A short pause of 0–9 ms between polls of LastChar.
        Sleep(Random(10));
    }
    LastChar = Chr(249);
    Result = zn;
    return Result;
}public static void zebra()
{
    // Reads the stored key from "mat.key" and loops until it equals purgen's value. ss is computed
    // once before the loop.
    string kk = "";
    string ss = "";
    Assign(FileHandle, "mat.key");
    Reset(FileHandle);
    Readln(FileHandle, ref kk);
    Close(FileHandle);
    ss = purgen();
    // Each pass shows the ser_nomer code, reads a key from text input, saves it to "mat.key" and
    // checks it again, so the loop ends only when a matching key is entered.
    while (kk != ss)
    {
        CenterWindow();
        InitWindow();
        CenterWindow();
        SetWindowSize(800, 490);
        Pict3 = new GraphABC.Picture("3");
        Pict3.Draw(50, 20, 300, 240);
        Font().Color = Color.Red;
        Font().Style = GraphABC.FontStyleType.fsBold;
        Font().Size = 30;
        TextOut(375, 20, "Математика");
        TextOut(395, 60, "6 класс");
        Font().Size = 18;
        TextOut(60, 280, "Введите серийный номер Программы!!!");
        TextOut(60, 310, "Если у вас его нет, вышлите следующий код");
        Font().Size = 25;
        Font().Color = Color.Blue;
        TextOut(260, 340, ser_nomer());
        Font().Size = 18;
        Font().Color = Color.Red;
        TextOut(60, 370, "по адресу:  author@quiz-authors.example");
        TextOut(60, 410, "или телефону: +000 00 0000000");
        TextOut(60, 450, "для его приобретения");
        Read(ref kk);
        Readln();
        Assign(FileHandle, "mat.key");
        Rewrite(FileHandle);
        Writeln(FileHandle, kk);
        Close(FileHandle);
        ClearWindow(Color.Green);
        InitWindow();
        Font().Color = Color.Red;
        Font().Style = GraphABC.FontStyleType.fsBold;
        Font().Size = 30;
        TextOut(160, 220, "ФАЙЛ СОЗДАН");
        Sleep(2000);
        // Leaves a non-Enter value in LastChar so no later wait loop sees a stale Enter.
        LastChar = Chr(255);
    }
}public static int menusl(int mm)
{
    // Draws the first mm of the 13 topic labels as rows at y = i*40 and highlights the row equal
    // to MenuSelection. Labels exist only for 1 to 13.
    int Result = 0;
    OneBasedStringBuffer pr11 = new OneBasedStringBuffer();
    pr11.NullBasedArray[0] = "Округление десятичных дробей";
    pr11.NullBasedArray[1] = "Сложение десятичных дробей";
    pr11.NullBasedArray[2] = "Вычитание десятичных дробей";
    pr11.NullBasedArray[3] = "Сложение и вычитание десятичных дробей";
    pr11.NullBasedArray[4] = "Умножение на 10 и 0,1, 100 и 0,01 ...";
    pr11.NullBasedArray[5] = "Деление на 10 и 0,1, 100 и 0,01 ...";
    pr11.NullBasedArray[6] = "Умножение и деление на 10 и 0,1...";
    pr11.NullBasedArray[7] = "Умножение десятичных дробей";
    pr11.NullBasedArray[8] = "Деление десятичных дробей на целое";
    pr11.NullBasedArray[9] = "Деление десятичных дробей";
    pr11.NullBasedArray[10] = "Все действия с десятичными дробями";
    pr11.NullBasedArray[11] = "Результаты";
    pr11.NullBasedArray[12] = "Выход";
    // Setting max here makes KeyDown wrap the selection within the menu just drawn.
    max = mm;
    Font().Size = 15;
    Font().Style = GraphABC.FontStyleType.fsBold;
    int i;
    int s = max;
    {
        var _to33 = s;
        for (i = 1; i <= _to33; i += 1)
        {
            if (MenuSelection == i)
            {
                SetBrushColor(Color.Blue);
                Font().Color = Color.Yellow;
                FillRoundRect(200, i * 40, 620, 30 + i * 40, 10, 10);
                TextOut(210, 4 + i * 40, pr11.NullBasedArray[i - 1]);
            }
            else
            {
                SetBrushColor(Color.SpringGreen);
                Font().Color = Color.Red;
                FillRoundRect(200, i * 40, 620, 30 + i * 40, 10, 10);
                TextOut(210, 4 + i * 40, pr11.NullBasedArray[i - 1]);
            }
        }
    }
    // Returns the current selection without waiting; callers redraw and call again as KeyDown
    // changes MenuSelection.
    Result = MenuSelection;
    return Result;
}public static int menu_per(int mm)
{
    // Same pattern as menusl for the three-item menu (repeat test, results, exit), with rows at y
    // = 205 + i*50. It also sets max for KeyDown.
    int Result = 0;
    OneBasedStringTable pr10 = new OneBasedStringTable();
    pr10.NullBasedArray[0] = "Повторить тест";
    pr10.NullBasedArray[1] = "Результат";
    pr10.NullBasedArray[2] = "Выход";
    max = mm;
    SetBrushColor(Color.LightBlue);
    Font().Size = 15;
    Font().Style = GraphABC.FontStyleType.fsBold;
    int i;
    int s = max;
    {
        var _to34 = s;
        for (i = 1; i <= _to34; i += 1)
        {
            if (MenuSelection == i)
            {
                SetBrushColor(Color.Yellow);
                Font().Color = Color.Red;
                FillRoundRect(280, 205 + i * 50, 550, 240 + i * 50, 10, 10);
                TextOut(300, 210 + i * 50, pr10.NullBasedArray[i - 1]);
            }
            else
            {
                SetBrushColor(Color.Blue);
                Font().Color = Color.Yellow;
                FillRoundRect(280, 205 + i * 50, 550, 240 + i * 50, 10, 10);
                TextOut(300, 210 + i * 50, pr10.NullBasedArray[i - 1]);
            }
        }
    }
    Result = MenuSelection;
    return Result;
}public static int otvet(string aa, string bb, string cc)
{
    // Compares the expected answer aa with the entered answer bb and returns 1 on a match or 0
    // otherwise. A match gets a random word of praise; a mismatch shows the correct answer and
    // waits for Enter.
    int Result = 0;
    int nn = 0;
    int kk = 0;
    int j = 0;
    // Only the first comma becomes a dot. Pos is 1-based and the setter index is 0-based, hence
    // the −1.
    if (Pos(",", aa, 1) != 0) StringDefaultPropertySet(ref aa, Pos(",", aa, 1) - 1, '.');
    if (Pos(",", bb, 1) != 0) StringDefaultPropertySet(ref bb, Pos(",", bb, 1) - 1, '.');
    // All spaces are removed, so "3, 5" and "3.5" end up the same.
    while (Pos(" ", aa, 1) != 0)
    {
        Delete(ref aa, Pos(" ", aa, 1), 1);
    }
    while (Pos(" ", bb, 1) != 0)
    {
        Delete(ref bb, Pos(" ", bb, 1), 1);
    }
    Val(aa, ref nn, ref kk);
    Val(bb, ref j, ref kk);
    // The check compares text, not numbers. "3,5" and "3.5" match, but "3.50" and "3.5" do not.
    if (aa == bb)
    {
        Result = 1;
        Font().Color = Color.DarkBlue;
        FillRoundRect(20, 500, 780, 580, 10, 10);
        Font().Size = 40;
        if (Random(2) == 1) TextOut(190, 460, "Правильно!");
        else TextOut(190, 460, "Молодец!!!");
        Sleep(1000);
    }
    else
    {
        Result = 0;
        FillRoundRect(20, 500, 780, 580, 10, 10);
        Font().Size = 32;
        Font().Color = Color.Red;
        // For display the first dot is turned back into a comma, e.g. "3.5" shows as "3,5".
        if (Pos(".", aa, 1) != 0) StringDefaultPropertySet(ref aa, Pos(".", aa, 1) - 1, ',');
        TextOut(20, 450, "Правильный ответ:  " + aa);
        LastChar = Chr(249);
        Font().Size = 20;
        Font().Color = Color.DarkBlue;
        SetBrushColor(Color.Yellow);
        SetPenColor(Color.Blue);
        SetPenWidth(3);
        Rectangle(85, 517, 720, 560);
        TextOut(95, 520, "Для продолжения нажмите клавишу ENTER");
        SetBrushColor(Color.LightBlue);
        while (!(Ord(LastChar) == 13)) ;
        LastChar = Chr(249);
    }
    return Result;
}
}

}
