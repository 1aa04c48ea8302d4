// using declarations

internal struct HINSTANCE__
{
}

internal unsafe class  Module
{
    [System.STAThread]
    public static int Main()
    {
        return WinMain(null, null, null, 0);
    }

    /// <summary>
    /// The handle, command-line and show arguments are never read; Main only passes nulls and zero.
    /// </summary>
    public static int WinMain(HINSTANCE__* hInstance, HINSTANCE__* hPrevInstance, sbyte* lpCmdLine, int nCmdShow)
    {
        if (System.Threading.Thread.CurrentThread.GetApartmentState() != System.Threading.ApartmentState.STA)
            System.Threading.Thread.CurrentThread.ApartmentState = System.Threading.ApartmentState.STA;
        // Blocks in the message loop until the new Form1 closes, after which WinMain returns 0.
        System.Windows.Forms.Application.Run(new Pollock.Form1());
        int result = 0;
        return result;
    }
}
