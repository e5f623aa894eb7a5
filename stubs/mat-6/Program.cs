// Stand-in for mat-6.exe, the package's menu program, which is not part of this code. The quiz
// starts it as it ends; it only says that it was started.
public static class Program
{
	public static void Main()
	{
		System.Console.WriteLine("mat-6.exe started");
	}
}
